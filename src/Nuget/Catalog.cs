/*
 * Models NuGet catalog JSON. Catalog is the root index, and its items list the pages; Page holds
 * one page with its entries; Item serves both levels. Json.NET JsonProperty attributes map keys
 * such as @id, @type and nuget:lastCreated, which cannot be C# identifiers. Context and
 * ContextBase describe the @context block, where each term is an object that carries only its own
 * @type.
 */
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.Nuget
{
    public class Catalog
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("@type")]
        public List<string> type { get; set; }
        public string commitId { get; set; }
        /// <summary>
        /// The DateTime properties are not nullable, so when their key is absent they keep
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime commitTimeStamp { get; set; }
        public int count { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastCreated")]
        public DateTime nugetlastCreated { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastDeleted")]
        public DateTime nugetlastDeleted { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastEdited")]
        public DateTime nugetlastEdited { get; set; }
        public List<Item> items { get; set; }

        [Newtonsoft.Json.JsonProperty("@context")]
        public Context context { get; set; }
    }

    public class CommitTimeStamp
    {
        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
    }

    /// <summary>
    /// Differs from Context in two ways: items is a list rather than one Item, and it adds a
    /// comment string.
    /// </summary>
    public class ContextBase
    {
        public CommitTimeStamp commitTimeStamp { get; set; }
        public List<Item> items { get; set; }
        public string nuget { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastCreated")]
        public NugetLastCreated nugetlastCreated { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastDeleted")]
        public NugetLastDeleted nugetlastDeleted { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastEdited")]
        public NugetLastEdited nugetlastEdited { get; set; }
        public Parent parent { get; set; }

        [Newtonsoft.Json.JsonProperty("@vocab")]
        public string vocab { get; set; }
        public string comment { get; set; }
    }

    /// <summary>
    /// Shared by index entries and page entries. Which fields are filled depends on the level, and
    /// absent ones stay null, zero or DateTime.MinValue.
    /// </summary>
    public class Item
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
        public string commitId { get; set; }
        public DateTime commitTimeStamp { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:id")]
        public string nugetid { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:version")]
        public string nugetversion { get; set; }

        [Newtonsoft.Json.JsonProperty("@container")]
        public string container { get; set; }
        public int count { get; set; }
    }

    public class NugetLastCreated
    {
        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
    }

    public class NugetLastDeleted
    {
        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
    }

    public class NugetLastEdited
    {
        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
    }

    /// <summary>
    /// Here items is a single Item because the context block gives this term as one object, not as
    /// a list of entries.
    /// </summary>
    public class Context
    {
        [Newtonsoft.Json.JsonProperty("@vocab")]
        public string vocab { get; set; }
        public string nuget { get; set; }
        public Item items { get; set; }
        public Parent parent { get; set; }
        public CommitTimeStamp commitTimeStamp { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastCreated")]
        public NugetLastCreated nugetlastCreated { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastEdited")]
        public NugetLastEdited nugetlastEdited { get; set; }

        [Newtonsoft.Json.JsonProperty("nuget:lastDeleted")]
        public NugetLastDeleted nugetlastDeleted { get; set; }
    }

    /// <summary>
    /// On a page, parent is a plain string, while the same key inside Context binds to a Parent
    /// object.
    /// </summary>
    public class Page
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
        public string commitId { get; set; }
        public DateTime commitTimeStamp { get; set; }
        public int count { get; set; }
        public string parent { get; set; }
        public List<Item> items { get; set; }

        [Newtonsoft.Json.JsonProperty("@context")]
        public Context context { get; set; }
    }

    public class Parent
    {
        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
    }
}
