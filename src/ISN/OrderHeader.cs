/*
 * Holds a status, an order count, an optional after string and an optional list of Order records.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.ISN
{
    public class OrderHeader
    {
       public string status { get; set; }
        public int count { get; set; }

        public string? after { get; set; }

        public List<Order>? orders { get; set; }
    }
}
