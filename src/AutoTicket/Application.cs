/*
 * Holds one application's ID, name, status, subscription, license keys and DevOps connection
 * settings. The DevOps project and organization names are stored as given but always read back
 * lower-cased, while the password is returned unchanged.
 */
namespace TelteFen.Tools.AutoTicket
{
    public class Application
    {
        public string ID { get; set; } = "";
        public string Name { get; set; } = "";
        private string _devOpsProjectName = "";
        private string _devOpsOrganization = "";
        private string _devOpsPassword = "";
        public string Status { get; set; } = "";
        public string SubscriptionID { get; set; } = "";
        public string UserLicenseKey { get; set; } = "";
        public string AppLicenseKey { get; set; } = "";
        public string DevOpsProjectName
        {
            // ToLower runs on every read, so assigning null here makes this getter throw.
            get { return _devOpsProjectName.ToLower(); }
            set { _devOpsProjectName = value; }
        }
        public string DevOpsOrganization
        {
            get { return _devOpsOrganization.ToLower(); }
            set { _devOpsOrganization = value; }
        }
        public string DevOpsPassword
        {
            get { return _devOpsPassword; }
            set { _devOpsPassword = value; }
        }
    }
}
