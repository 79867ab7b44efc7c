/*
 * Checks that replies from the inspection-order API bind to the ISN models through Json.NET. Each
 * reply is an object with a status and a payload named after what was asked for: a page of orders
 * with a count and an after cursor, a single order, an agency, an agent, a client, a user, or the
 * states list. A failed lookup carries a status and a message and leaves the payload null.
 */
using Newtonsoft.Json;
using TelteFen.Tools.ISN;

namespace TelteFen.Tools.Models.Tests
{
    public class IsnTests
    {
        [Fact]
        public void OrdersPageBindsCountCursorAndOrders()
        {
            // On a page of orders, after holds the cursor text. Each order here carries only its
            // ids, so its other properties stay null or zero.
            var page = JsonConvert.DeserializeObject<OrderHeader>("""
                {"status":"ok","count":2,"after":"c-77","orders":[{"id":"o-1","oid":101},{"id":"o-2","oid":102}]}
                """)!;

            Assert.Equal(2, page.count);
            Assert.Equal("c-77", page.after);
            Assert.Equal(new[] { 101, 102 }, page.orders!.Select(o => o.oid));
        }

        [Fact]
        public void FullOrderBindsPropertyPartiesInspectorsAndFees()
        {
            // The full order sits under order; the null-forgiving operators assume both the
            // wrapper and order are present.
            var order = JsonConvert.DeserializeObject<FullOrderHeader>("""
                {"status":"ok","order":{"id":"o-1","oid":101,"reportnumber":"R-2026-55","squarefeet":2150,"gatecode":"#4411",
                 "yearbuilt":"1987","mapurl":"https://maps.example/?q=1","majorcrossstreets":"Elm & 3rd","totalfee":"425.00",
                 "address1":"12 Elm St","address2":"Unit B","city":"Springfield","stateabbreviation":"IL","zip":"62701",
                 "datetime":"2026-12-14 09:00:00","client":"c-9","buyersagent":"ag-3","sellersagent":"ag-4",
                 "inspectors":["u-1","u-2"],
                 "fees":[{"id":"f-1","amount":375.5,"outsource_amount":0,"name":"Home inspection"},{"id":"f-2","amount":49.5,"outsource_amount":20,"name":"Radon"}]}}
                """)!.order!;

            Assert.Equal("R-2026-55", order.reportnumber);
            Assert.Equal(2150, order.squarefeet);
            Assert.Equal("12 Elm St", order.address1);
            Assert.Equal("IL", order.stateabbreviation);
            // datetime stays as the reply's text, not a parsed DateTime, so its format is whatever
            // the API sends.
            Assert.Equal("2026-12-14 09:00:00", order.datetime);
            // The parties come back as ids; the client and agent lookup replies below hold the
            // matching records.
            Assert.Equal(("c-9", "ag-3", "ag-4"), (order.client, order.buyersagent, order.sellersagent));
            Assert.Equal(new[] { "u-1", "u-2" }, order.inspectors);
            // Fee amounts bind as numbers, 375.5 and 49.5 here, and the second fee has an
            // outsource_amount of 20.
            Assert.Equal(new[] { 375.5, 49.5 }, order.fees!.Select(f => f.amount));
            Assert.Equal("Radon", order.fees![1].name);
            Assert.Equal(20, order.fees[1].outsource_amount);
        }

        [Fact]
        public void LookupWrappersBindTheirObjects()
        {
            var agency = JsonConvert.DeserializeObject<AgencyHeader>("""{"status":"ok","agency":{"id":"ay-1","name":"Prairie Realty","city":"Springfield","phone":"555-0100"}}""")!;
            var agent = JsonConvert.DeserializeObject<AgentHeader>("""{"status":"ok","agent":{"id":"ag-3","firstname":"Kim","lastname":"Wu","email":"kim@example.com","agency":"ay-1"}}""")!;
            var client = JsonConvert.DeserializeObject<ClientHeader>("""{"status":"ok","client":{"id":"c-9","firstname":"Pat","lastname":"Ortiz","zip":"62701"}}""")!;
            var user = JsonConvert.DeserializeObject<UserHeader>("""{"status":"ok","user":{"id":"u-1","firstname":"Lee","lastname":"Grant","username":"lgrant"}}""")!;
            var states = JsonConvert.DeserializeObject<StateHeader>("""{"status":"ok","states":[{"id":"1","name":"Illinois","abbreviation":"IL"},{"id":"2","name":"Iowa","abbreviation":"IA"}]}""")!;

            Assert.Equal("Prairie Realty", agency.agency!.name);
            // An agent's agency field is the agency's id, and it matches the id in the agency
            // reply above.
            Assert.Equal("ay-1", agent.agent!.agency);
            Assert.Equal("Wu", agent.agent.lastname);
            Assert.Equal("Ortiz", client.client!.lastname);
            Assert.Equal("lgrant", user.user!.username);
            Assert.Equal(new[] { "IL", "IA" }, states.states!.Select(s => s.abbreviation));
        }

        [Fact]
        public void FailedLookupCarriesMessageAndNoObject()
        {
            // A failed reply has no payload key at all, so agent stays null and only status and
            // message carry information.
            var agent = JsonConvert.DeserializeObject<AgentHeader>("""{"status":"error","message":"Agent not found"}""")!;

            Assert.Equal("error", agent.status);
            Assert.Equal("Agent not found", agent.message);
            Assert.Null(agent.agent);
        }
    }
}
