/*
 * Checks that NuGet v3 feed documents bind to the Nuget models: the service index, the catalog
 * index and one catalog page. JSON-LD keys such as @id, @type and @context, and prefixed keys such
 * as nuget:id, are read into plain properties named id, type, context and nugetid. The catalog
 * tests share one @context fragment that is spliced into each payload.
 */
using Newtonsoft.Json;
using TelteFen.Tools.Nuget;

namespace TelteFen.Tools.Models.Tests
{
    public class NugetTests
    {
        [Fact]
        public void ServiceIndexBindsResources()
        {
            // In the service index, each resource's @type names a service and its version, and its
            // @id is that service's address.
            var index = JsonConvert.DeserializeObject<BaseIndex>("""
                {"version":"3.0.0",
                 "resources":[{"@id":"https://feed.example/v3/catalog0/index.json","@type":"Catalog/3.0.0","comment":"Index of NuGet package events."},
                              {"@id":"https://feed.example/v3-flatcontainer/","@type":"PackageBaseAddress/3.0.0","comment":"Base URL of where NuGet packages are stored."}],
                 "@context":{"@vocab":"http://schema.nuget.org/services#","comment":"http://www.w3.org/2000/01/rdf-schema#comment"}}
                """)!;

            Assert.Equal("3.0.0", index.version);
            // On a resource, type is a single string, while the catalog index's @type is an array.
            Assert.Equal(new[] { "Catalog/3.0.0", "PackageBaseAddress/3.0.0" }, index.resources.Select(r => r.type));
            Assert.Equal("https://feed.example/v3/catalog0/index.json", index.resources[0].id);
            Assert.Equal("Index of NuGet package events.", index.resources[0].comment);
        }

        /// <summary>
        /// This is a property fragment, not a whole object. Each catalog payload ends with a
        /// trailing comma before the fragment is appended, and a closing brace is added after it.
        /// </summary>
        private const string CatalogContext = """
            "@context":{"@vocab":"http://schema.nuget.org/catalog#","nuget":"http://schema.nuget.org/schema#",
              "items":{"@id":"item","@container":"@set"},"parent":{"@type":"@id"},
              "commitTimeStamp":{"@type":"http://www.w3.org/2001/XMLSchema#dateTime"},
              "nuget:lastCreated":{"@type":"http://www.w3.org/2001/XMLSchema#dateTime"}}
            """;

        [Fact]
        public void CatalogIndexBindsTypesTimesAndPages()
        {
            // In the catalog index, @type is an array, the timestamps are ISO text, and items
            // lists the pages with their own commit ids, times and counts.
            var catalog = JsonConvert.DeserializeObject<Catalog>("""
                {"@id":"https://feed.example/v3/catalog0/index.json","@type":["CatalogRoot","AppendOnlyCatalog","Permalink"],
                 "commitId":"c-41","commitTimeStamp":"2026-12-12T23:10:05.12Z","count":2,
                 "nuget:lastCreated":"2026-12-12T23:09:58Z",
                 "items":[{"@id":"https://feed.example/v3/catalog0/page0.json","@type":"CatalogPage","commitId":"c-40","commitTimeStamp":"2026-12-11T10:00:00Z","count":550},
                          {"@id":"https://feed.example/v3/catalog0/page1.json","@type":"CatalogPage","commitId":"c-41","commitTimeStamp":"2026-12-12T23:10:05.12Z","count":12}],
                """ + CatalogContext + "}")!;

            Assert.Equal(new[] { "CatalogRoot", "AppendOnlyCatalog", "Permalink" }, catalog.type);
            // The .12-second fraction becomes 120 milliseconds in the expected DateTime.
            Assert.Equal(new DateTime(2026, 12, 12, 23, 10, 5, 120), catalog.commitTimeStamp);
            Assert.Equal(new DateTime(2026, 12, 12, 23, 9, 58), catalog.nugetlastCreated);
            Assert.Equal(2, catalog.count);
            // Each page reference carries its own item count, 550 and 12 here, while the index
            // count of 2 is the number of pages.
            Assert.Equal(new[] { 550, 12 }, catalog.items.Select(i => i.count));
            Assert.Equal("https://feed.example/v3/catalog0/page1.json", catalog.items[1].id);
            // The @context object binds as well, down to items.@container, which is read as
            // container.
            Assert.Equal("@set", catalog.context.items.container);
        }

        [Fact]
        public void CatalogPageBindsPackageItemsAndParent()
        {
            // On a catalog page, parent points back at the index, and the items' @type tells
            // package details from deletes.
            var page = JsonConvert.DeserializeObject<Page>("""
                {"@id":"https://feed.example/v3/catalog0/page1.json","@type":"CatalogPage","commitId":"c-41",
                 "commitTimeStamp":"2026-12-12T23:10:05.12Z","count":2,"parent":"https://feed.example/v3/catalog0/index.json",
                 "items":[{"@id":"https://feed.example/v3/catalog0/data/newtonsoft.json.13.0.4.json","@type":"nuget:PackageDetails","commitTimeStamp":"2026-12-12T23:10:05.12Z","nuget:id":"Newtonsoft.Json","nuget:version":"13.0.4"},
                          {"@id":"https://feed.example/v3/catalog0/data/xunit.2.9.3.json","@type":"nuget:PackageDelete","commitTimeStamp":"2026-12-12T22:00:00Z","nuget:id":"xunit","nuget:version":"2.9.3"}],
                """ + CatalogContext + "}")!;

            Assert.Equal("CatalogPage", page.type);
            Assert.Equal("https://feed.example/v3/catalog0/index.json", page.parent);
            Assert.Equal(new[] { ("Newtonsoft.Json", "13.0.4"), ("xunit", "2.9.3") }, page.items.Select(i => (i.nugetid, i.nugetversion)));
            Assert.Equal("nuget:PackageDelete", page.items[1].type);
        }
    }
}
