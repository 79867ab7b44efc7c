/*
 * Pairs a service's ID, name and subscription with a list of Application records that starts
 * empty.
 */
namespace TelteFen.Tools.AutoTicket
{
    public class SOLMEVIOService
    {
        public string ID { get; set; } = "";
        public string Name { get; set; } = "";
        public string SubscriptionID { get; set; } = "";
        public List<Application> UserApplications { get; set; } = new();
    }
}
