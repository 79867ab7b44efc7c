using System;

namespace TelteFen.Tools.VIPR
{
    /// <summary>
    /// Describes one fee in a schedule: its ID, name, decimal amount, type, formula text, two extra
    /// text fields, active flag and sort order. The constructor stores each argument as given.
    /// </summary>
    public class ScheduleFee
    {
        public ScheduleFee(string iD, string name, decimal amount, string type, string formula_1, string additional_1, string additional_2, bool active, int sortOrder)
        {
            ID = iD;
            Name = name;
            Amount = amount;
            Type = type;
            Formula_1 = formula_1;
            Additional_1 = additional_1;
            Additional_2 = additional_2;
            Active = active;
            SortOrder = sortOrder;
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Kept as text only; nothing here evaluates the formula.
        /// </summary>
        public string Formula_1 { get; set; }
        public string Additional_1 { get; set; }
        public string Additional_2 { get; set; }

        public bool Active { get; set; }

        public int SortOrder { get; set; }

    }
}
