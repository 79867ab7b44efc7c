namespace TelteFen.Tools.ISN
{
    /// <summary>
    /// A user, such as an inspector.
    /// </summary>
    public class User
    {
        public string? id { get; set; }
        public string? firstname { get; set; }
        public string? lastname { get; set; }
        public string? username { get; set; }
    }
}
