/*
 * Describes one control or component entry with its display texts, tab order, header grouping,
 * screen colour, optional sub-header and line/position placement. Every shorter constructor fills
 * in defaults and chains, directly or through another overload, to the last constructor, which
 * alone assigns the properties. The usual defaults are these: report text copies csappdisplay, the
 * colour is black, the sub-header is off with an empty control name, line and position are 0, the
 * extra text is empty and the report header ID equals headerid. ReportHeaderID falls back to
 * HeaderID whenever its own stored value is 0.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public class ComponentSystems
    {
        #region Constructors
        /// <summary>
        /// Reaches the overload that takes report text, colour and extra text, passing csappdisplay
        /// as the report text and black as the colour, so only the extra text differs from the
        /// plain five-argument form.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, string additionalText_01, int cstabindex, int headerid)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, System.Drawing.Color.Black, additionalText_01)
        { }

        /// <summary>
        /// Forwards to the report-text-and-colour overload, which then sets reportheaderid to
        /// headerid and turns off the sub-header.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, System.Drawing.Color.Black)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, System.Drawing.Color screencolor)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, screencolor)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, System.Drawing.Color.Black)
        { }

        /// <summary>
        /// This is the only overload here that lets the report header ID differ from headerid;
        /// passing 0 still makes ReportHeaderID report HeaderID.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, int reportheaderid)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, System.Drawing.Color.Black, false, "", 0, 0, reportheaderid)
        { }

        /// <summary>
        /// The sub-header overloads keep csappdisplay as the report text and black as the colour,
        /// and default the control name to "" and line/position to 0 where they are not given.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, bool subHeader)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, System.Drawing.Color.Black, subHeader, "", 0, 0, headerid)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, bool subHeader, string subHeaderControl)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, System.Drawing.Color.Black, subHeader, subHeaderControl, 0, 0, headerid)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, bool subHeader, string subHeaderControl, int line, int position)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csappdisplay, System.Drawing.Color.Black, subHeader, subHeaderControl, line, position, headerid)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, bool subHeader, string subHeaderControl, int line, int position)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, System.Drawing.Color.Black, subHeader, subHeaderControl, line, position, headerid)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, System.Drawing.Color screencolor)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, screencolor, false, "", 0, 0, headerid)
        { }

        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, System.Drawing.Color screencolor, string additionalText_01)
            : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, screencolor, false, "", 0, 0, headerid, additionalText_01)
        { }

        /// <summary>
        /// Supplies an empty additional text, so every overload except those that take
        /// additionalText_01 stores "" in CS_AdditionalText_01.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, System.Drawing.Color screencolor, bool subHeader, string subHeaderControl, int line, int position, int reportheaderid)
           : this(csguid, cscontrolname, csappdisplay, cstabindex, headerid, csreportdisplay, screencolor, subHeader, subHeaderControl, line, position, reportheaderid, "")
        { }

        /// <summary>
        /// Stores every argument unchanged, apart from the GUID. csguid must not be null, because
        /// the empty check reads its Length.
        /// </summary>
        public ComponentSystems(string csguid, string cscontrolname, string csappdisplay, int cstabindex, int headerid, string csreportdisplay, System.Drawing.Color screencolor, bool subHeader, string subHeaderControl, int line, int position, int reportheaderid, string additionalText_01)
        {
            // If we did not get a GUID, we will create one
            if (csguid.Length == 0)
            {
                // Guid.ToString() with no format gives the 32 hex digits in hyphenated groups, so
                // generated IDs are 36 characters long.
                csguid = System.Guid.NewGuid().ToString();
            }

            this.CS_Guid = csguid;
            this.CS_ControlName = cscontrolname;
            this.CS_AppDisplay = csappdisplay;
            this.CS_ReportDisplay = csreportdisplay;
            this.CS_AdditionalText_01 = additionalText_01;
            this.CS_TabIndex = cstabindex;
            this.HeaderID = headerid;
            this.ReportHeaderID = reportheaderid;
            this.ScreenColor = screencolor;
            this.SubHeader = subHeader;
            this.SubHeaderControl = subHeaderControl;
            this.Line = line;
            this.Position = position;
        }
        #endregion Constructors

        #region Properties
        public string CS_Guid { get; set; }

        public string CS_ControlName { get; set; }

        public string CS_AppDisplay { get; set; }

        public string CS_ReportDisplay { get; set; }

        public string CS_AdditionalText_01 { get; set; }

        public int CS_TabIndex { get; set; }

        public int HeaderID { get; set; }

        private int _reportHeaderID;
        /// <summary>
        /// For example, HeaderID 5 with a stored value of 0 reads as 5, and HeaderID 5 with a
        /// stored value of 9 reads as 9. Setting 0 makes the property follow later changes to
        /// HeaderID again.
        /// </summary>
        public int ReportHeaderID
        {
            get
            {
                if (_reportHeaderID != 0)
                {
                    return _reportHeaderID;
                }
                else
                {
                    return HeaderID;
                }
            }
            set => _reportHeaderID = value;
        }

        public System.Drawing.Color ScreenColor { get; set; }

        public bool SubHeader { get; set; }

        /// <summary>
        /// Declared nullable, yet the constructor chain passes "" when no control is given, so null
        /// appears only if a caller passes or sets it.
        /// </summary>
        public string? SubHeaderControl { get; set; }

        public int Line { get; set; }

        public int Position { get; set; }
        #endregion Properties
    }
}
