/*
 * Models a comment tied to a finding by GUID, with a code, tags, header, description, owner and an
 * active flag that defaults to true.
 */
namespace TelteFen.Tools.VIPR
{
    public class Comment
    {
        public string CommentGuid { get; set; } = "";
        public string FindingGuid { get; set; } = "";
        public string Code { get; set; } = "";
        public string Tags { get; set; } = "";
        public string Header { get; set; } = "";
        public string Description { get; set; } = "";
        public bool Active { get; set; } = true;
        public string Owner { get; set; } = "";

        /// <summary>
        /// Leaves every string empty and Active true.
        /// </summary>
        public Comment() { }

        /// <summary>
        /// Leaves Owner at its empty default; header and tags default to empty when omitted.
        /// </summary>
        public Comment(string commentguid, string findingGuid, string code, string description, bool active, string header = "", string tags = "")
        {
            CommentGuid = commentguid;
            FindingGuid = findingGuid;
            Code = code;
            Description = description;
            Active = active;
            Tags = tags;
            Header = header;
        }

        /// <summary>
        /// The only constructor that sets Owner, and the only one that matches when all eight
        /// arguments are passed.
        /// </summary>
        public Comment(string commentguid, string findingGuid, string code, string description, bool active, string header = "", string tags = "", string owner = "")
        {
            CommentGuid = commentguid;
            FindingGuid = findingGuid;
            Code = code;
            Description = description;
            Active = active;
            Tags = tags;
            Header = header;
            Owner = owner;
        }
    }
}
