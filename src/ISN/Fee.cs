/*
 * Holds a fee's string id, a double amount, an integer outsource amount and an optional name.
 */
namespace TelteFen.Tools.ISN
{
        public class Fee
        {
            public string id { get; set; }
            public double amount { get; set; }
            public int outsource_amount { get; set; }
            public string? name { get; set; }
        }
}
