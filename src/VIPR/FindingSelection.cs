/*
 * Describes a selectable finding entry with its codes, description, flags, grouping and sort
 * order, and builds display strings from them. Code prefers Code_NEW and uses Code_OLD only when
 * Code_NEW is empty. CodeCleaned strips every "|" from that result. Detail prefixes the cleaned
 * code for entry types F1 and F2 and otherwise shows only the description.
 */
using System;
using System.Linq;

namespace TelteFen.Tools.VIPR
{
    public class FindingSelection
    {
        #region Constructors
        public FindingSelection()
        {

        }
        /// <summary>
        /// Sets only Code_OLD, so Code_NEW keeps its empty default and Code returns the old code.
        /// </summary>
        public FindingSelection(string findingGUID, string code, string detail, string typeSwitch, string selectable, string active, int location, int grouping, int sortorder, string entrytype)
        {
            FindingGUID = findingGUID;
            Code_OLD = code;
            Description = detail;
            TypeSwitch = typeSwitch;
            Selectable = selectable;
            Active = active;
            Location = location;
            Grouping = grouping;
            SortOrder = sortorder;
            EntryType = entrytype;
        }

        public FindingSelection(string findingGUID, string code_Old, string code_New, string description, string typeSwitch, string selectable, string active, int location, int grouping, int sortorder, string entrytype)
        {
            FindingGUID = findingGUID;
            Code_OLD = code_Old;
            Code_NEW = code_New;
            Description = description;
            TypeSwitch = typeSwitch;
            Selectable = selectable;
            Active = active;
            Location = location;
            Grouping = grouping;
            SortOrder = sortorder;
            EntryType = entrytype;
        }
        #endregion
        #region Properties
        public string FindingGUID { get; set; }
        public string Code_NEW { get; set; } = string.Empty;
        public string Code_OLD { get; set; } = string.Empty;
        public string Code
        {
            get
            {
                var retVal = string.Empty;
                // Code_NEW must not be null, because this reads its Length, and the two-code
                // constructor stores whatever it is given.
                if (Code_NEW.Length == 0)
                {
                    retVal = Code_OLD;
                }
                else
                {
                    retVal = Code_NEW;
                }

                return retVal;
            }
        }
        public string CodeCleaned
        {
            get
            {
                // Removes every "|" character, for example "12|3" becomes "123".
                if (Code.Contains("|"))
                {
                    return Code.Replace("|", string.Empty);
                }
                else
                {
                    return Code;
                }
            }
        }
        public string Detail
        {
            get
            {
                // EntryType is compared without regard to case but must be set first, since
                // ToUpper on null throws. For example, EntryType "f1" with code "12|3" and
                // description "Roof" gives "123: Roof".
                switch (EntryType.ToUpper())
                {
                    case "F1":
                        return (CodeCleaned + ": " + Description);
                    case "F2":
                        return (CodeCleaned + ": " + Description);
                    default:
                        // Other entry types show only the description, and a null description
                        // becomes "".
                        return Description ?? "";
                        
                }
                
            }
        }
        public string TypeSwitch { get; set; }
        public string Selectable { get; set; }
        public string Active { get; set; }
        public int Location { get; set; }
        public int Grouping { get; set; }
        public int SortOrder { get; set; }
        public string EntryType { get; set; }
        public string Description { get; set; }
        public int ReportSortOrder { get; set; }
        #endregion Properties
    }
}
