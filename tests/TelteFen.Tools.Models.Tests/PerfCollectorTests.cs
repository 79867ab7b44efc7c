/*
 * Checks the performance collector's models. These cover extended-event reports for blocked
 * processes, waits and deadlocks bound from JSON, the collector database connection strings, alert
 * configuration and the outgoing alert payload, stored log dates per server, and schedule windows.
 * The report tests deserialize literal JSON and assert nested values. The deadlock test wraps raw
 * deadlock XML as a JSON string field and checks the parsed tree. The connection-string test
 * writes to the static settings and reads them back through SqlConnectionStringBuilder.
 */
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelteFen.Tools.PerfCollector;
using TelteFen.Tools.PerfCollector.BlockedProcessReport;
using TelteFen.Tools.PerfCollector.WaitInfo;
using Deadlock = TelteFen.Tools.PerfCollector.DeadlockReport;

namespace TelteFen.Tools.Models.Tests
{
    /// <summary>
    /// The only tests that touch the static Configuration_Static.
    /// </summary>
    public class PerfCollectorTests
    {
        [Fact]
        public void BlockReportBindsTheReportAndNeverWritesTheRawString()
        {
            // Fields holds the event's XML twice: as raw text under blocked_process and as a JSON
            // object under blocked-process-report. Blocked_Process binds from the object, since
            // only the object carries the spid and the frames.
            var report = JsonConvert.DeserializeObject<BlockReport>("""
                {"Name":"blocked_process_report","SQLServerName":"HOST\\INST","Timestamp":"2026-12-10T09:20:00Z",
                 "Fields":{"duration":21000000,"database_name":"Sales","lock_mode":"U",
                   "blocked_process":"<blocked-process-report monitorLoop=\"41213\">...</blocked-process-report>",
                   "blocked-process-report":{"monitorLoop":"41213",
                     "blocked-process":{"process":{"id":"process1a2b","spid":"57","waitresource":"KEY: 5:7205 (a1b2)","lasttranstarted":"2026-12-10T09:19:39.120",
                       "executionStack":{"frame":[{"@line":"3","@stmtstart":"64","@stmtend":"170","@sqlhandle":"0x02a1"},{"@line":"1","@sqlhandle":"0x02b2"}]},
                       "inputbuf":"UPDATE dbo.Orders SET Total = 0 WHERE Id = 7"}},
                     "blocking-process":{"process":{"id":"process3c4d","spid":"61","status":"sleeping","inputbuf":"BEGIN TRAN; UPDATE dbo.Orders SET Total = 1"}}}},
                 "Actions":{"session_id":57,"client_app_name":"Billing"}}
                """)!;

            var blocked = report.Fields.Blocked_Process!;
            Assert.Equal("41213", blocked.MonitorLoop);
            Assert.Equal("57", blocked.BlockedProcess!.process!.Spid);
            // lasttranstarted has no zone suffix, so it binds as a plain DateTime and keeps its
            // 120 milliseconds.
            Assert.Equal(new DateTime(2026, 12, 10, 9, 19, 39, 120), blocked.BlockedProcess.process.Lasttranstarted);
            // Frame attributes come as @line, @sqlhandle and so on, the form Json.NET gives XML
            // attributes, and bind to Line, Sqlhandle and the rest. The second frame has no
            // statement offsets.
            Assert.Equal(new[] { "3", "1" }, blocked.BlockedProcess.process.executionStack!.frame!.Select(f => f!.Line));
            Assert.Equal("0x02b2", blocked.BlockedProcess.process.executionStack.frame![1]!.Sqlhandle);
            Assert.Equal("process3c4d", blocked.BlockingProcess!.process!.Id);
            Assert.Equal("BEGIN TRAN; UPDATE dbo.Orders SET Total = 1", blocked.BlockingProcess.process.inputbuf);
            Assert.Equal(57, report.Actions.session_id);

            // Writing the report back out must drop the raw blocked_process text and keep the
            // object under blocked-process-report, so the output carries the report only once.
            var fields = (JObject)JObject.Parse(JsonConvert.SerializeObject(report))["Fields"]!;
            Assert.Null(fields["blocked_process"]);
            Assert.Equal("41213", (string?)fields["blocked-process-report"]!["monitorLoop"]);
        }

        [Fact]
        public void WaitInfoReportBindsFieldsAndActions()
        {
            // In a wait_info event, Fields hold the wait type, opcode, durations and resource, and
            // Actions hold the session, database, user, SQL text and counters.
            var report = JsonConvert.DeserializeObject<WaitInfoReport>("""
                {"Name":"wait_info","UUID":"9b0e","Timestamp":"2026-12-10T09:21:00Z",
                 "Fields":{"wait_type":"PAGEIOLATCH_SH","opcode":"End","duration":1840,"signal_duration":12,"wait_resource":"5:1:9921"},
                 "Actions":{"session_id":64,"database_name":"Sales","sql_text":"SELECT * FROM dbo.Orders","username":"billing",
                   "query_hash":"0x1f2e","collect_cpu_cycle_time":18446744073709551000,"attach_activity_id":{"guid":"x","seq":2}}}
                """)!;

            Assert.Equal("wait_info", report.Name);
            // The UL suffixes make the expected tuple's types match the ulong duration properties.
            Assert.Equal(("PAGEIOLATCH_SH", "End", 1840UL, 12UL), (report.Fields.wait_type, report.Fields.opcode, report.Fields.duration, report.Fields.signal_duration));
            Assert.Equal("5:1:9921", report.Fields.wait_resource);
            Assert.Equal((64, "Sales", "billing"), (report.Actions.session_id, report.Actions.database_name, report.Actions.username));
            Assert.Equal("SELECT * FROM dbo.Orders", report.Actions.sql_text);
            // This value is above long.MaxValue (9223372036854775807) but below ulong.MaxValue
            // (18446744073709551615), so only a ulong property can hold it.
            Assert.Equal(18446744073709551000UL, report.Actions.collect_cpu_cycle_time);
            // attach_activity_id is a nested object, and the test only requires that it binds to
            // something non-null.
            Assert.NotNull(report.Actions.attach_activity_id);
        }

        [Fact]
        public void CollectorDatabaseConnectionStrings()
        {
            // Static settings are shared across the process. xUnit runs the tests of one class one
            // after another, so these writes do not race within this class.
            Configuration_Static.CollectorDBServerName = "collector01";
            Configuration_Static.CollectorDBName = "Collector";
            Configuration_Static.CollectorDBUserName = "perf";
            Configuration_Static.CollectorDBPassword = "s3cret";
            Configuration_Static.CollectorDBWinAuth = false;

            // Parsing with SqlConnectionStringBuilder makes the checks independent of key order,
            // spelling and quoting in the built string.
            var sqlLogin = new SqlConnectionStringBuilder(Configuration_Static.CollectorDBConnectionString);
            Assert.Equal(("collector01", "Collector", "perf", "s3cret"), (sqlLogin.DataSource, sqlLogin.InitialCatalog, sqlLogin.UserID, sqlLogin.Password));
            Assert.False(sqlLogin.IntegratedSecurity);
            Assert.False(sqlLogin.TrustServerCertificate);
            // The _0 variant targets SQLMonitor rather than CollectorDBName. The _X variant
            // appends today's day of the month, so it targets SQLMonitor_14 on the 14th. Passed(n)
            // appends the given number, so Passed(3) targets SQLMonitor_3.
            Assert.Equal("SQLMonitor", new SqlConnectionStringBuilder(Configuration_Static.CollectorDBConnectionString_0).InitialCatalog);
            Assert.Equal($"SQLMonitor_{DateTime.Now.Day}", new SqlConnectionStringBuilder(Configuration_Static.CollectorDBConnectionString_X).InitialCatalog);
            var passed = new SqlConnectionStringBuilder(Configuration_Static.CollectorDBConnectionString_Passed(3));
            Assert.Equal(("SQLMonitor_3", "perf"), (passed.InitialCatalog, passed.UserID));

            // With Windows authentication and blank credentials, all four builders must ask for
            // integrated security and carry no user id while keeping the server name.
            Configuration_Static.CollectorDBUserName = "";
            Configuration_Static.CollectorDBPassword = "";
            Configuration_Static.CollectorDBWinAuth = true;
            foreach (string connectionString in new[] { Configuration_Static.CollectorDBConnectionString, Configuration_Static.CollectorDBConnectionString_0,
                                                        Configuration_Static.CollectorDBConnectionString_X, Configuration_Static.CollectorDBConnectionString_Passed(28) })
            {
                var windows = new SqlConnectionStringBuilder(connectionString);
                Assert.True(windows.IntegratedSecurity);
                Assert.False(windows.TrustServerCertificate);
                Assert.Equal(("collector01", ""), (windows.DataSource, windows.UserID));
            }

            // An instance Configuration does not read the static one. With no database name set it
            // targets master, and with WinAuth left unset it uses the given SQL login.
            var instance = new SqlConnectionStringBuilder(new Configuration { CollectorDBServerName = "collector02", CollectorDBUserName = "perf2", CollectorDBPassword = "pw2" }.CollectorDBConnectionString);
            Assert.Equal(("collector02", "master", "perf2", "pw2", false), (instance.DataSource, instance.InitialCatalog, instance.UserID, instance.Password, instance.IntegratedSecurity));
            Assert.False(instance.TrustServerCertificate);
        }

        [Fact]
        public void AlertConfigurationBuiltWithoutServersTakesServers()
        {
            // The alert is built without a server list, and the test requires ServerConfig to
            // already be a list it can add to.
            var alert = new AlertConfiguration("a1", "g1", "CPU", severity: AlertSeverity.Critical);

            alert.ServerConfig.Add(new ServerConfiguration("sqlprod01", true));

            Assert.Equal("sqlprod01", Assert.Single(alert.ServerConfig).ServerName);
        }

        [Fact]
        public void PagerDutyAlertWritesTheEventsApiPayload()
        {
            // The constructor arguments are, in order: routing key, event action, severity, dedup
            // key, client name, source and summary, as the JSON checks below show.
            var alert = new PagerDuty_Alert("R0UT1NG", PagerDuty_EventAction.trigger, PagerDuty_Severity.critical, "sqlprod01-online",
                                            "Perf Collector", "sqlprod01", "sqlprod01 is offline");
            // The @ prefix is needed because class is a C# keyword; the property still serializes
            // as class.
            alert.payload.@class = "availability";
            // custom_details properties serialize under spaced names: LoadAvg as load avg and
            // PingTime as ping time.
            alert.payload.custom_details.LoadAvg = 0.75;
            alert.payload.custom_details.PingTime = "1500ms";
            // Image takes the source, the link target and the alt text, in that order; Link takes
            // the href and then the text.
            alert.images.Add(new PagerDuty_Alert.Image("https://img.example/cpu.png", "https://dash.example/cpu", "CPU"));
            alert.links.Add(new PagerDuty_Alert.Link("https://dash.example/sqlprod01", "Dashboard"));

            var json = JObject.Parse(JsonConvert.SerializeObject(alert));

            // Enum values serialize as their names, so trigger and critical appear as strings, not
            // numbers.
            Assert.Equal(("R0UT1NG", "sqlprod01-online", "trigger"), ((string?)json["routing_key"], (string?)json["dedup_key"], (string?)json["event_action"]));
            Assert.Equal("Perf Collector", (string?)json["client"]);
            var payload = json["payload"]!;
            Assert.Equal(("critical", "sqlprod01", "sqlprod01 is offline"), ((string?)payload["severity"], (string?)payload["source"], (string?)payload["summary"]));
            Assert.Equal("availability", (string?)payload["class"]);
            Assert.Equal(0.75, (double)payload["custom_details"]!["load avg"]!);
            Assert.Equal("1500ms", (string?)payload["custom_details"]!["ping time"]);
            Assert.Equal(("https://img.example/cpu.png", "https://dash.example/cpu", "CPU"), ((string?)json["images"]![0]!["src"], (string?)json["images"]![0]!["href"], (string?)json["images"]![0]!["alt"]));
            Assert.Equal(("https://dash.example/sqlprod01", "Dashboard"), ((string?)json["links"]![0]!["href"], (string?)json["links"]![0]!["text"]));
        }

        /// <summary>
        /// Two processes each wait on a row lock the other holds, and the first is named as the
        /// victim. Each process has two stack frames, and each lock has one owner and one waiter.
        /// </summary>
        private const string DeadlockXml = """
            <deadlock>
              <victim-list><victimProcess id="process1a2b" /></victim-list>
              <process-list>
                <process id="process1a2b" taskpriority="0" logused="264" waitresource="RID: 5:1:312:0" waittime="2718" ownerId="90112" transactionname="user_transaction" lasttranstarted="2026-12-10T09:15:02.310" XDES="0x1f" lockMode="U" schedulerid="1" kpid="4412" status="suspended" spid="57" sbid="0" ecid="0" priority="0" trancount="2" clientapp="Billing" hostname="APP01" loginname="billing" isolationlevel="read committed (2)" currentdb="5" currentdbname="Sales">
                  <executionStack>
                    <frame procname="Sales.dbo.UpdateOrder" line="12" stmtstart="410" stmtend="560" sqlhandle="0x03a1">UPDATE dbo.Orders SET Total = Total + 1</frame>
                    <frame procname="adhoc" line="1" sqlhandle="0x02b2">EXEC dbo.UpdateOrder</frame>
                  </executionStack>
                  <inputbuf>EXEC dbo.UpdateOrder @Id = 7</inputbuf>
                </process>
                <process id="process3c4d" taskpriority="0" logused="312" waitresource="RID: 5:1:310:4" waittime="2710" ownerId="90113" transactionname="user_transaction" lasttranstarted="2026-12-10T09:15:01.950" XDES="0x2e" lockMode="U" schedulerid="2" kpid="4420" status="suspended" spid="61" sbid="0" ecid="0" priority="0" trancount="2" clientapp="Stock" hostname="APP02" loginname="stock" isolationlevel="read committed (2)" currentdb="5" currentdbname="Sales">
                  <executionStack>
                    <frame procname="Sales.dbo.UpdateStock" line="8" stmtstart="220" stmtend="380" sqlhandle="0x03c3">UPDATE dbo.Stock SET Qty = Qty - 1</frame>
                    <frame procname="adhoc" line="1" sqlhandle="0x02d4">EXEC dbo.UpdateStock</frame>
                  </executionStack>
                  <inputbuf>EXEC dbo.UpdateStock @Id = 7</inputbuf>
                </process>
              </process-list>
              <resource-list>
                <ridlock fileid="1" pageid="310" dbid="5" objectname="Sales.dbo.Orders" id="lock5a" mode="X" associatedObjectId="72057594043105280">
                  <owner-list><owner id="process1a2b" mode="X" /></owner-list>
                  <waiter-list><waiter id="process3c4d" mode="U" requestType="wait" /></waiter-list>
                </ridlock>
                <ridlock fileid="1" pageid="312" dbid="5" objectname="Sales.dbo.Stock" id="lock6b" mode="X" associatedObjectId="72057594043170816">
                  <owner-list><owner id="process3c4d" mode="X" /></owner-list>
                  <waiter-list><waiter id="process1a2b" mode="U" requestType="wait" /></waiter-list>
                </ridlock>
              </resource-list>
            </deadlock>
            """;

        [Fact]
        public void DeadlockReportBindsVictimProcessesAndLocks()
        {
            // The XML travels as the xml_report string inside Fields, and deserialization turns it
            // into the XML_Report tree.
            var report = JsonConvert.DeserializeObject<Deadlock.DeadlockReport>(JsonConvert.SerializeObject(new { Fields = new { xml_report = DeadlockXml } }))!;
            var xml = report.Fields.XML_Report;

            // victim-list holds one victimProcess, which is read as a single object rather than a
            // list.
            Assert.Equal("process1a2b", xml.VictimList.victimProcess.Id);

            Assert.Equal(new[] { "process1a2b", "process3c4d" }, xml.ProcessList.process.Select(p => p.Id));
            var first = xml.ProcessList.process[0];
            // The .310 fraction becomes 310 milliseconds, and attributes such as procname bind to
            // Pascal-cased properties.
            Assert.Equal(new DateTime(2026, 12, 10, 9, 15, 2, 310), first.Lasttranstarted);
            Assert.Equal(new[] { "Sales.dbo.UpdateOrder", "adhoc" }, first.executionStack.frame.Select(f => f.Procname));
            // A frame's element text binds to Text, and inputbuf's text binds directly as a
            // string.
            Assert.Equal("UPDATE dbo.Orders SET Total = Total + 1", first.executionStack.frame[0].Text);
            Assert.Equal("EXEC dbo.UpdateOrder @Id = 7", first.inputbuf);
            Assert.Equal(new[] { "Sales.dbo.UpdateStock", "adhoc" }, xml.ProcessList.process[1].executionStack.frame.Select(f => f.Procname));
            Assert.Equal("EXEC dbo.UpdateStock @Id = 7", xml.ProcessList.process[1].inputbuf);

            Assert.Equal(new[] { "lock5a", "lock6b" }, xml.ResourceList.ridlock.Select(r => r.Id));
            // With one owner and one waiter per lock, OwnerList.owner and WaiterList.waiter bind
            // as single objects.
            Assert.Equal("process1a2b", xml.ResourceList.ridlock[0].OwnerList.owner.Id);
            Assert.Equal(("process3c4d", "U"), (xml.ResourceList.ridlock[0].WaiterList.waiter.Id, xml.ResourceList.ridlock[0].WaiterList.waiter.Mode));
            Assert.Equal("process3c4d", xml.ResourceList.ridlock[1].OwnerList.owner.Id);
            Assert.Equal("process1a2b", xml.ResourceList.ridlock[1].WaiterList.waiter.Id);

            // This minimal deadlock has one frame per process and a keylock beside the ridlock.
            var single = JsonConvert.DeserializeObject<Deadlock.DeadlockReport>(JsonConvert.SerializeObject(new { Fields = new { xml_report = """
                <deadlock><victim-list><victimProcess id="p1" /></victim-list>
                  <process-list><process id="p1"><executionStack><frame procname="adhoc" line="1">UPDATE dbo.Orders SET Total = 1</frame></executionStack></process>
                    <process id="p2"><executionStack><frame procname="adhoc" line="1">UPDATE dbo.Stock SET Qty = 1</frame></executionStack></process></process-list>
                  <resource-list><ridlock id="lock5a" mode="X" /><keylock id="lock6b" mode="X" /></resource-list></deadlock>
                """ } }))!.Fields.XML_Report;
            // A lone frame element must still come out as a one-item list, not a single object.
            Assert.Equal("UPDATE dbo.Orders SET Total = 1", Assert.Single(single.ProcessList.process[0].executionStack.frame).Text);
            // The keylock does not land in ridlock, so that list holds only the one row lock.
            Assert.Equal("lock5a", Assert.Single(single.ResourceList.ridlock).Id);
        }

        [Fact]
        public void LogDatesAreStoredAndReadUnderTheInstanceName()
        {
            // Each run gets its own temporary data folder with a Configs subfolder, where the
            // server's log-date files are kept.
            string dataPath = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(dataPath, "Configs"));
            // This overload takes the instance name HOST\INST first. The log-date file names are
            // built from it, with the backslash turned into an underscore.
            var server = new ServerConfiguration(@"HOST\INST", "sqlprod01", true);
            try
            {
                // With no file yet, the getter returns a fixed default date and creates the file,
                // as the next assertion checks.
                Assert.Equal(new DateTime(2020, 1, 1), server.GetSQLErrorLogDate(dataPath));
                Assert.True(File.Exists(Path.Combine(dataPath, @"Configs\SQLErrorLog_HOST_INST.json")));

                // Setting both dates and reading each back proves that the error-log date and the
                // agent-job date do not overwrite each other.
                server.SetSQLErrorLogDate(new DateTime(2026, 12, 1, 6, 0, 0), dataPath);
                server.SetSQLAgentJobLogDate(new DateTime(2026, 11, 2, 7, 0, 0), dataPath);

                Assert.Equal(new DateTime(2026, 12, 1, 6, 0, 0), server.GetSQLErrorLogDate(dataPath));
                Assert.Equal(new DateTime(2026, 11, 2, 7, 0, 0), server.GetSQLAgentJobLogDate(dataPath));
            }
            finally
            {
                // The recursive delete removes the folder and the files the getters and setters
                // created, even when an assertion fails.
                Directory.Delete(dataPath, true);
            }
        }

        [Fact]
        public void DuringScheduleNeedsAnActivePeriodAndNoExclusion()
        {
            // Monday is active from 08:00 to 17:30, with an exclusion from 12:00 to 13:00; both
            // are given as HH:mm text.
            var schedule = new Schedule
            {
                ActiveTimes = { new TimePeriod { Monday_Start = "08:00", Monday_End = "17:30" } },
                ExclusionTimes = { new TimePeriod { Monday_Start = "12:00", Monday_End = "13:00" } },
            };
            var monday = new DateTime(2026, 12, 14);

            Assert.True(schedule.DuringSchedule(monday.AddHours(9)));
            // The start is inclusive, so exactly 08:00 counts, while the end, 17:30, does not.
            Assert.True(schedule.DuringSchedule(monday.AddHours(8)));
            Assert.False(schedule.DuringSchedule(monday.AddHours(17.5)));
            Assert.False(schedule.DuringSchedule(monday.AddHours(7)));
            // 12:30 falls within the active period but inside the exclusion, so the exclusion
            // wins.
            Assert.False(schedule.DuringSchedule(monday.AddHours(12.5)));
            // Tuesday has no active period set, so 09:00 on that day is outside the schedule.
            Assert.False(schedule.DuringSchedule(monday.AddDays(1).AddHours(9)));
        }
    }
}
