/*
 * Models a deadlock event. DeadlockReport adds Fields and Actions to the shared header, and Fields
 * keeps the raw deadlock XML in xml_report. When Json.NET writes a report, it leaves the raw
 * string out and reads the XML_Report getter instead, so the output holds a parsed tree. That
 * tree, from XMLReport down to Owner and Waiter, mirrors the JSON that SerializeXmlNode makes from
 * the XML. Attributes arrive as keys with an @ prefix, element text arrives as #text, and
 * hyphenated element names are bound through JsonProperty.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TelteFen.Tools.PerfCollector.DeadlockReport
{
    public class DeadlockReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }

    public class Fields : _Fields
    {
        /// <summary>
        /// Raw deadlock XML text. XML_Report parses it on each read, and it is never written out
        /// itself.
        /// </summary>
        public string xml_report { get; set; } = "";
        /// <summary>
        /// Re-parses xml_report on every read: it converts the XML to JSON with SerializeXmlNode,
        /// leaving out the deadlock root element, then binds the root's children to XMLReport.
        /// Malformed XML throws from the getter. An empty xml_report returns null even though the
        /// type is declared non-nullable.
        /// </summary>
        public XMLReport XML_Report
        {
            get
            {
                if (!string.IsNullOrEmpty(this.xml_report))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(this.xml_report);
                    // A lone element converts to an object, so json:Array keeps frames and rid locks as lists.
                    foreach (XmlElement listed in doc.SelectNodes("//frame|//ridlock")!)
                        listed.SetAttribute("Array", "http://james.newtonking.com/projects/json", "true");

                    // The third argument drops the root element, so the root's child elements
                    // become the top-level keys that the properties of XMLReport match.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<XMLReport>(Newtonsoft.Json.JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.None, true)!);
                }
                return null!;
            }
        }
#pragma warning disable IDE0051
        /// <summary>
        /// Json.NET calls a ShouldSerialize method named after a property before writing that
        /// property. Returning false keeps the raw XML string out of the output, leaving only the
        /// parsed XML_Report.
        /// </summary>
        public bool ShouldSerializexml_report() => false; 
#pragma warning restore IDE0051
    }

    public class Actions : _Actions
    {

    }

    /// <summary>
    /// Root of the parsed deadlock. A list element that is missing from the XML leaves its property
    /// null.
    /// </summary>
    public class XMLReport
    {
        [Newtonsoft.Json.JsonProperty("victim-list")]
        public VictimList VictimList { get; set; }
        [Newtonsoft.Json.JsonProperty("process-list")]
        public ProcessList ProcessList { get; set; }
        [Newtonsoft.Json.JsonProperty("resource-list")]
        public ResourceList ResourceList { get; set; }
    }

    public class VictimList
    {
        /// <summary>
        /// Binds one victimProcess element. SerializeXmlNode turns repeated elements into an array,
        /// and this single-object property cannot take an array.
        /// </summary>
        public VictimProcess victimProcess { get; set; }
    }

    public class VictimProcess
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string Id { get; set; } = "";
    }
    public class ProcessList
    {
        /// <summary>
        /// Process elements are not marked as an array before conversion. This list therefore
        /// relies on the XML holding two or more process elements, which SerializeXmlNode then
        /// emits as an array.
        /// </summary>
        public List<Process> process { get; set; }
    }

    /// <summary>
    /// Attribute values of one process element. They are kept as strings except the four time
    /// stamps, which Json.NET parses into DateTime. A missing attribute leaves a string empty and a
    /// time at DateTime.MinValue.
    /// </summary>
    public class Process
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string Id { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@taskpriority")]
        public string Taskpriority { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@logused")]
        public string Logused { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@waitresource")]
        public string Waitresource { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@waittime")]
        public string Waittime { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@ownerId")]
        public string OwnerId { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@transactionname")]
        public string Transactionname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@XDES")]
        public string XDES { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@lockMode")]
        public string LockMode { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@schedulerid")]
        public string Schedulerid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@kpid")]
        public string Kpid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@status")]
        public string Status { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@spid")]
        public string Spid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@sbid")]
        public string Sbid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@ecid")]
        public string Ecid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@priority")]
        public string Priority { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@trancount")]
        public string Trancount { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@lasttranstarted")]
        public DateTime Lasttranstarted { get; set; }

        [Newtonsoft.Json.JsonProperty("@clientapp")]
        public string Clientapp { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@hostname")]
        public string Hostname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@hostpid")]
        public string Hostpid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@loginname")]
        public string Loginname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@isolationlevel")]
        public string Isolationlevel { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@xactid")]
        public string Xactid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@currentdb")]
        public string Currentdb { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@currentdbname")]
        public string Currentdbname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@lockTimeout")]
        public string LockTimeout { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@clientoption1")]
        public string Clientoption1 { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@clientoption2")]
        public string Clientoption2 { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@lastbatchstarted")]
        public DateTime Lastbatchstarted { get; set; }

        [Newtonsoft.Json.JsonProperty("@lastbatchcompleted")]
        public DateTime Lastbatchcompleted { get; set; }

        [Newtonsoft.Json.JsonProperty("@lastattention")]
        public DateTime Lastattention { get; set; }

        /// <summary>
        /// Holds the frames as a list. This binds even for a one-frame stack because XML_Report
        /// adds the Array marker to each frame.
        /// </summary>
        public ExecutionStack executionStack { get; set; }
        /// <summary>
        /// Binds as plain text only while the inputbuf element has no attributes. With attributes,
        /// the element would convert to an object.
        /// </summary>
        public string inputbuf { get; set; } = "";
    }

    public class ExecutionStack
    {
        public List<Frame> frame { get; set; } = new List<Frame>();
    }

    public class Frame
    {
        [Newtonsoft.Json.JsonProperty("@procname")]
        public string Procname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@line")]
        public string Line { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@stmtstart")]
        public string Stmtstart { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@stmtend")]
        public string Stmtend { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@sqlhandle")]
        public string Sqlhandle { get; set; } = "";

        /// <summary>
        /// SerializeXmlNode uses #text as the key for an element's text when that element also has
        /// attributes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("#text")]
        public string Text { get; set; } = "";
    }

    public class ResourceList
    {
        /// <summary>
        /// Only ridlock resources are bound. Json.NET ignores unknown members by default, so other
        /// resource element kinds are skipped.
        /// </summary>
        public List<Ridlock> ridlock { get; set; } = new List<Ridlock>();
    }

    /// <summary>
    /// Holds the attributes of one ridlock element plus its owner-list and waiter-list children,
    /// each of which holds a single entry.
    /// </summary>
    public class Ridlock
    {
        [Newtonsoft.Json.JsonProperty("owner-list")]
        public OwnerList OwnerList { get; set; }

        [Newtonsoft.Json.JsonProperty("waiter-list")]
        public WaiterList WaiterList { get; set; }

        [Newtonsoft.Json.JsonProperty("@fileid")]
        public string Fileid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@pageid")]
        public string Pageid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@dbid")]
        public string Dbid { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@objectname")]
        public string Objectname { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@id")]
        public string Id { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@mode")]
        public string Mode { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@associatedObjectId")]
        public string AssociatedObjectId { get; set; } = "";
    }

    public class OwnerList
    {
        /// <summary>
        /// Like victimProcess, this binds a single owner element only.
        /// </summary>
        public Owner owner { get; set; }
    }

    public class Owner
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string Id { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@mode")]
        public string Mode { get; set; } = "";
    }

    public class WaiterList
    {
        /// <summary>
        /// Binds a single waiter element only, in the same way as owner.
        /// </summary>
        public Waiter waiter { get; set; }
    }

    public class Waiter
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string Id { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@mode")]
        public string Mode { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("@requestType")]
        public string RequestType { get; set; } = "";
    }
}
