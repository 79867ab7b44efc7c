namespace TelteFen.Tools.ISN
{
    /// <summary>
    /// A state: name and its abbreviation.
    /// </summary>
    public class State
    {
        public string? id { get; set; }
        public string? name { get; set; }
        public string? abbreviation { get; set; }
    }
}
