/*
 * Holds a client from the lookup API with the same name and address fields as Agent, minus the
 * agency id. All values are nullable text, and missing keys stay null.
 */
namespace TelteFen.Tools.ISN
{
    /// <summary>
    /// A client as the API returns it.
    /// </summary>
    public class Client
    {
        public string? id { get; set; }
        public string? firstname { get; set; }
        public string? lastname { get; set; }
        public string? address1 { get; set; }
        public string? address2 { get; set; }
        public string? city { get; set; }
        public string? stateabbreviation { get; set; }
        public string? zip { get; set; }
        public string? phone { get; set; }
        public string? email { get; set; }
    }
}
