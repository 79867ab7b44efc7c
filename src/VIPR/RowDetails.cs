/*
 * Holds a row's unique ID, hash value and query text, and a hash time set to the UTC time at
 * construction.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public class RowDetails
    {
        public string UniqueID { get; set; } = "";
        public string HashValue { get; set; } = "";

        public DateTime HashDate { get; set; } = DateTime.UtcNow;

        public string Query { get; set; } = "";
        public RowDetails() { }
    }
}
