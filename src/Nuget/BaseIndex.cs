/*
 * Models a service index document made of a version, a list of resources and a context. The @id,
 * @type and @context keys are not legal C# names, so Json.NET JsonProperty attributes map them
 * onto plain properties.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.Nuget
{
    public class BaseIndex
    {
        public string version { get; set; }
        public List<Resource> resources { get; set; }

        [Newtonsoft.Json.JsonProperty("@context")]
        public Context context { get; set; }
    }

    public class Resource
    {
        [Newtonsoft.Json.JsonProperty("@id")]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("@type")]
        public string type { get; set; }
        public string comment { get; set; }
        public string clientVersion { get; set; }
    }
}
