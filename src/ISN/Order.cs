/*
 * Holds one inspection order as its JSON gives it. Only oid and squarefeet are integers, while
 * totalfee, yearbuilt and datetime stay unparsed strings.
 */
namespace TelteFen.Tools.ISN
{
    /// <summary>
    /// One inspection order. client, buyersagent and sellersagent hold ids, as do the inspectors.
    /// </summary>
    public class Order
    {
        public string? id { get; set; }
        public int oid { get; set; }
        public string? reportnumber { get; set; }
        public int squarefeet { get; set; }
        public string? gatecode { get; set; }
        public string? yearbuilt { get; set; }
        public string? mapurl { get; set; }
        public string? majorcrossstreets { get; set; }
        public string? totalfee { get; set; }
        public string? address1 { get; set; }
        public string? address2 { get; set; }
        public string? city { get; set; }
        public string? stateabbreviation { get; set; }
        public string? zip { get; set; }
        public string? datetime { get; set; }
        /// <summary>
        /// These hold ids, not records; in the tests they match the id of a Client or Agent reply.
        /// </summary>
        public string? client { get; set; }
        public string? buyersagent { get; set; }
        public string? sellersagent { get; set; }
        public List<string>? inspectors { get; set; }
        /// <summary>
        /// Each fee has amount and outsource_amount as numbers, unlike the text totalfee.
        /// </summary>
        public List<Fee>? fees { get; set; }
    }
}
