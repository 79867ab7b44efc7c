/*
 * Describes one table by name, with its rows keyed by string.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class TableDetails
    {
        public string TableName { get; set; } = "";
        public Dictionary<string, RowDetails> Rows { get; set; } = new Dictionary<string, RowDetails>();
        /// <summary>
        /// Set independently of Rows rather than derived from Rows.Count, so the two can differ.
        /// </summary>
        public int RowCount { get; set; }   
        public TableDetails()
        {

        }
    }
}
