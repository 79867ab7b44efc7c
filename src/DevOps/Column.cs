namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// A column of a query result, named by its field reference name.
    /// </summary>
    public class Column
    {
        public string referenceName { get; set; }
        public string name { get; set; }
        public string url { get; set; }
    }
}
