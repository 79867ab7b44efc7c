/*
 * Checks that Azure DevOps replies saved as JSON bind to the DevOps models through Json.NET, and
 * that the AutoTicket settings normalize what is assigned to them. Each test deserializes one
 * literal reply and asserts values at each nesting level: query result columns and references,
 * work item fields and identities, builds with their links and plans, projects, and build
 * work-item lists.
 */
using Newtonsoft.Json;
using TelteFen.Tools.DevOps;

namespace TelteFen.Tools.Models.Tests
{
    public class DevOpsTests
    {
        [Fact]
        public void WiqlResultBindsColumnsAndWorkItemReferences()
        {
            // In a WIQL query result the columns keep their order, and the work item references
            // carry only id and url, with id read as an int.
            var wiql = JsonConvert.DeserializeObject<WIQL>("""
                {"queryType":"flat","queryResultType":"workItem","asOf":"2026-12-01T10:00:00Z",
                 "columns":[{"referenceName":"System.Id","name":"ID","url":"https://dev.example/_apis/wit/fields/System.Id"},
                            {"referenceName":"System.Title","name":"Title","url":"https://dev.example/_apis/wit/fields/System.Title"}],
                 "workItems":[{"id":12,"url":"https://dev.example/_apis/wit/workItems/12"},{"id":15,"url":"https://dev.example/_apis/wit/workItems/15"}]}
                """)!;

            Assert.Equal(new[] { "System.Id", "System.Title" }, wiql.columns.Select(c => c.referenceName));
            Assert.Equal("Title", wiql.columns[1].name);
            // Here the ids arrive as JSON numbers and WorkItem.id is an int; compare the build
            // work-item list, where ids are strings.
            Assert.Equal(new[] { 12, 15 }, wiql.workItems.Select(w => w.id));
            Assert.Equal("https://dev.example/_apis/wit/workItems/15", wiql.workItems[1].url);
        }

        [Fact]
        public void WorkItemBindsFieldsIdentitiesAndLinks()
        {
            // Field keys are dotted reference names such as System.Title, and the test reads them
            // through dotless properties such as SystemTitle. Json.NET does not strip dots when it
            // matches names, so each dotted key reaches its property only through an explicit name
            // mapping.
            var item = JsonConvert.DeserializeObject<WorkItem>("""
                {"id":12,"rev":4,
                 "fields":{"System.Title":"Fix the login","System.State":"Closed",
                   "System.AssignedTo":{"displayName":"Ann Lee","uniqueName":"ann@example.com","id":"a-1",
                     "_links":{"avatar":{"href":"https://dev.example/avatar/a-1"}}},
                   "Microsoft.VSTS.Common.ClosedBy":{"displayName":"Bo Park","id":"b-2"},
                   "Microsoft.VSTS.Common.ClosedDate":"2026-11-20T08:30:00Z"},
                 "_links":{"html":{"href":"https://dev.example/web/12"},"fields":{"href":"https://dev.example/_apis/wit/fields"}},
                 "url":"https://dev.example/_apis/wit/workItems/12"}
                """)!;

            Assert.Equal(4, item.rev);
            Assert.Equal("Fix the login", item.fields.SystemTitle);
            Assert.Equal("Ann Lee", item.fields.SystemAssignedTo.displayName);
            Assert.Equal("https://dev.example/avatar/a-1", item.fields.SystemAssignedTo._links.avatar.href);
            // ClosedBy has the same shape as AssignedTo, so displayName binds the same way, even
            // though this identity carries no _links.
            Assert.Equal("Bo Park", item.fields.MicrosoftVSTSCommonClosedBy.displayName);
            // The Z-suffixed text becomes a UTC DateTime. DateTime equality compares ticks and
            // ignores Kind, so it equals this plain value with the same clock time.
            Assert.Equal(new DateTime(2026, 11, 20, 8, 30, 0), item.fields.MicrosoftVSTSCommonClosedDate);
            Assert.Equal("https://dev.example/web/12", item._links.html.href);
            Assert.Equal("https://dev.example/_apis/wit/fields", item._links.fields.href);
        }

        [Fact]
        public void BuildsListBindsLinksPlansAndProject()
        {
            // A builds list is a count plus a value array of builds, each with links, plans and
            // its project.
            var builds = JsonConvert.DeserializeObject<BuildsHeader>("""
                {"count":1,"value":[{"id":301,"buildNumber":"20261201.3","status":"completed","result":"succeeded",
                  "queueTime":"2026-12-01T09:00:00Z","startTime":"2026-12-01T09:01:00Z","finishTime":"2026-12-01T09:06:00Z",
                  "sourceBranch":"refs/heads/main","sourceVersion":"9f2c",
                  "_links":{"self":{"href":"https://dev.example/builds/301"},"web":{"href":"https://dev.example/web/301"},
                    "badge":{"href":"https://dev.example/badge/301"},"timeline":{"href":"https://dev.example/timeline/301"}},
                  "plans":[{"planId":"p-1"}],"orchestrationPlan":{"planId":"p-1"},
                  "project":{"id":"pr-1","name":"Collector","state":"wellFormed","revision":9}}]}
                """)!;

            var build = Assert.Single(builds.value);
            Assert.Equal(1, builds.count);
            Assert.Equal("20261201.3", build.buildNumber);
            // The 09:06 UTC finish time equals a plain 09:06 DateTime for the same reason as the
            // work item's closed date.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 6, 0), build.finishTime);
            Assert.Equal("https://dev.example/web/301", build._links.web.href);
            // Build links set self, web, badge and timeline; the other _Links members stay null.
            Assert.Equal("https://dev.example/badge/301", build._links.badge.href);
            Assert.Equal("p-1", Assert.Single(build.plans).planId);
            Assert.Equal("p-1", build.orchestrationPlan.planId);
            Assert.Equal("Collector", build.project.name);
        }

        [Fact]
        public void ProjectsListBindsEachProject()
        {
            // The second project omits description and url, so those properties are left null.
            var projects = JsonConvert.DeserializeObject<ProjectsHeader>("""
                {"count":2,"value":[{"id":"pr-1","name":"Collector","description":"Perf data","url":"https://dev.example/projects/pr-1",
                  "state":"wellFormed","revision":9,"visibility":"private","lastUpdateTime":"2026-10-02T12:00:00Z"},
                  {"id":"pr-2","name":"Tickets","state":"wellFormed","revision":3,"visibility":"private","lastUpdateTime":"2026-09-01T00:00:00Z"}]}
                """)!;

            Assert.Equal(2, projects.count);
            Assert.Equal(new[] { "Collector", "Tickets" }, projects.value.Select(p => p.name));
            Assert.Equal(9, projects.value[0].revision);
            Assert.Equal("private", projects.value[0].visibility);
            Assert.Equal(new DateTime(2026, 10, 2, 12, 0, 0), projects.value[0].lastUpdateTime);
        }

        [Fact]
        public void BuildWorkItemListBindsIdsAsText()
        {
            // In a build's work-item list the ids come as JSON strings, and BuildWorkItem.id is a
            // string, so the test compares text rather than numbers.
            var tickets = JsonConvert.DeserializeObject<BuildTicketsHeader>("""
                {"count":2,"value":[{"id":"12","url":"https://dev.example/_apis/wit/workItems/12"},{"id":"15","url":"https://dev.example/_apis/wit/workItems/15"}]}
                """)!;

            Assert.Equal(2, tickets.count);
            Assert.Equal(new[] { "12", "15" }, tickets.value.Select(t => t.id));
        }

        [Fact]
        public void AutoTicketApplicationKeepsTheTokenCaseAndLowerCasesProjectAndOrganization()
        {
            // Read back after assignment, the organization and project name come out lower-cased,
            // so Acme reads as acme and Web as web. The token keeps its exact case.
            var app = new TelteFen.Tools.AutoTicket.Application { DevOpsOrganization = "Acme", DevOpsProjectName = "Web", DevOpsPassword = "Pat9XyZ" };

            Assert.Equal(("acme", "web", "Pat9XyZ"), (app.DevOpsOrganization, app.DevOpsProjectName, app.DevOpsPassword));
        }
    }
}
