/*
 * Declares a second, plain set of classes for deadlock data held as JSON, this time keeping the
 * deadlock root element as DeadlockRptFromXML.deadlock. Each property matches its JSON key by name
 * with no @ prefix, so these classes fit JSON whose attribute keys are bare names. Nothing is
 * initialized, which is why the nullable warning is turned off. Any key absent from the input
 * leaves its property null, or DateTime.MinValue for the four times.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring as nullable.

using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.PerfCollector.DeadlockReport_FromXML
{
    public class DeadlockRptFromXML
    {
        #pragma warning disable IDE1006 // Naming Styles
        public Deadlock deadlock { get; set; }
        #pragma warning restore IDE1006 // Naming Styles
    }

    public class Deadlock
    {
        #pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// Hyphenated keys cannot be C# names, so JsonProperty maps them onto processlist,
        /// resourcelist and victimlist.
        /// </summary>
        [JsonProperty("process-list")]
        public ProcessList processlist { get; set; }

        [JsonProperty("resource-list")]
        public ResourceList resourcelist { get; set; }

        [JsonProperty("victim-list")]
        public VictimList victimlist { get; set; }
        #pragma warning restore IDE1006 // Naming Styles
    }

    public class ProcessList
    {
        /// <summary>
        /// This is a list, so the JSON must give process as an array for it to bind.
        /// </summary>
        public List<Process> process { get; set; }
    }

    /// <summary>
    /// All values are strings apart from the four last* times, which Json.NET converts from date
    /// text.
    /// </summary>
    public class Process
    {
        #pragma warning disable IDE1006 // Naming Styles
        public string clientapp { get; set; }
        public string clientoption1 { get; set; }
        public string clientoption2 { get; set; }
        public string currentdb { get; set; }
        public string currentdbname { get; set; }
        public string ecid { get; set; }
        public string hostname { get; set; }
        public string hostpid { get; set; }
        public string id { get; set; }
        public string inputbuf { get; set; }
        public string isolationlevel { get; set; }
        public string kpid { get; set; }
        public DateTime lastattention { get; set; }
        public DateTime lastbatchcompleted { get; set; }
        public DateTime lastbatchstarted { get; set; }
        public DateTime lasttranstarted { get; set; }
        public string lockMode { get; set; }
        public string lockTimeout { get; set; }
        public string loginname { get; set; }
        public string logused { get; set; }
        public string ownerId { get; set; }
        public string priority { get; set; }
        public string sbid { get; set; }
        public string schedulerid { get; set; }
        public string spid { get; set; }
        public string status { get; set; }
        public string taskpriority { get; set; }
        public string trancount { get; set; }
        public string transactionname { get; set; }
        public string waitresource { get; set; }
        public string waittime { get; set; }
        public string xactid { get; set; }
        public string XDES { get; set; }
        #pragma warning restore IDE1006 // Naming Styles
    }

    /// <summary>
    /// Unlike the other deadlock model, this one binds both ridlock entries and keylock entries,
    /// each as an array. Either list stays null when its kind is absent.
    /// </summary>
    public class ResourceList
    {
        public List<Ridlock> ridlock { get; set; }
        public List<Keylock> keylock { get; set; }
    }

    public class Ridlock
    {
        public string associatedObjectId { get; set; }
        public string dbid { get; set; }
        public string fileid { get; set; }
        public string id { get; set; }
        public string mode { get; set; }
        public string objectname { get; set; }

        [JsonProperty("owner-list")]
        public OwnerList ownerlist { get; set; }

        public string pageid { get; set; }

        [JsonProperty("waiter-list")]
        public WaiterList waiterlist { get; set; }
    }

    /// <summary>
    /// Has the same members and key mapping as Ridlock, but is a separate type so keylock entries
    /// bind on their own.
    /// </summary>
    public class Keylock
    {
        public string associatedObjectId { get; set; }
        public string dbid { get; set; }
        public string fileid { get; set; }
        public string id { get; set; }
        public string mode { get; set; }
        public string objectname { get; set; }

        [JsonProperty("owner-list")]
        public OwnerList ownerlist { get; set; }

        public string pageid { get; set; }

        [JsonProperty("waiter-list")]
        public WaiterList waiterlist { get; set; }
    }

    public class VictimList
    {
        /// <summary>
        /// Holds one victim only, so the JSON must give victimProcess as an object, not an array.
        /// </summary>
        public VictimProcess victimProcess { get; set; }
    }

    public class VictimProcess
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Holds one owner object, so an owner-list given as an array of owners will not bind here.
    /// </summary>
    public class OwnerList
    {
        public Owner owner { get; set; }
    }

    public class Owner
    {
        public string id { get; set; }
        public string mode { get; set; }
    }

    /// <summary>
    /// Holds one waiter object, with the same single-entry shape as OwnerList.
    /// </summary>
    public class WaiterList
    {
        public Waiter waiter { get; set; }
    }

    public class Waiter
    {
        public string id { get; set; }
        public string mode { get; set; }
        public string requestType { get; set; }
    }

}
