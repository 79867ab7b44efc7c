namespace TelteFen.Tools.ISN
{
    /// <summary>
    /// A buyer's or seller's agent; agency holds the agency's id.
    /// </summary>
    public class Agent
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
        public string? agency { get; set; }
    }
}
