using Newtonsoft.Json;
using TelteFen.Tools.PerfCollector;
using Deadlock = TelteFen.Tools.PerfCollector.DeadlockReport;

namespace TelteFen.Tools.Models.Tests
{
    public class PerfCollectorFaultTests
    {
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
            var report = JsonConvert.DeserializeObject<Deadlock.DeadlockReport>(JsonConvert.SerializeObject(new { Fields = new { xml_report = DeadlockXml } }))!;
            var xml = report.Fields.XML_Report;

            Assert.Equal("process1a2b", xml.VictimList.victimProcess.Id);

            Assert.Equal(new[] { "process1a2b", "process3c4d" }, xml.ProcessList.process.Select(p => p.Id));
            var first = xml.ProcessList.process[0];
            Assert.Equal(new DateTime(2026, 12, 10, 9, 15, 2, 310), first.Lasttranstarted);
            Assert.Equal(new[] { "Sales.dbo.UpdateOrder", "adhoc" }, first.executionStack.frame.Select(f => f.Procname));
            Assert.Equal("UPDATE dbo.Orders SET Total = Total + 1", first.executionStack.frame[0].Text);
            Assert.Equal("EXEC dbo.UpdateOrder @Id = 7", first.inputbuf);
            Assert.Equal(new[] { "Sales.dbo.UpdateStock", "adhoc" }, xml.ProcessList.process[1].executionStack.frame.Select(f => f.Procname));
            Assert.Equal("EXEC dbo.UpdateStock @Id = 7", xml.ProcessList.process[1].inputbuf);

            Assert.Equal(new[] { "lock5a", "lock6b" }, xml.ResourceList.ridlock.Select(r => r.Id));
            Assert.Equal("process1a2b", xml.ResourceList.ridlock[0].OwnerList.owner.Id);
            Assert.Equal(("process3c4d", "U"), (xml.ResourceList.ridlock[0].WaiterList.waiter.Id, xml.ResourceList.ridlock[0].WaiterList.waiter.Mode));
            Assert.Equal("process3c4d", xml.ResourceList.ridlock[1].OwnerList.owner.Id);
            Assert.Equal("process1a2b", xml.ResourceList.ridlock[1].WaiterList.waiter.Id);
        }

        [Fact]
        public void LogDatesAreStoredAndReadUnderTheInstanceName()
        {
            string dataPath = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(dataPath, "Configs"));
            var server = new ServerConfiguration(@"HOST\INST", "sqlprod01", true);
            try
            {
                Assert.Equal(new DateTime(2020, 1, 1), server.GetSQLErrorLogDate(dataPath));
                Assert.True(File.Exists(Path.Combine(dataPath, @"Configs\SQLErrorLog_HOST_INST.json")));

                server.SetSQLErrorLogDate(new DateTime(2026, 12, 1, 6, 0, 0), dataPath);
                server.SetSQLAgentJobLogDate(new DateTime(2026, 11, 2, 7, 0, 0), dataPath);

                Assert.Equal(new DateTime(2026, 12, 1, 6, 0, 0), server.GetSQLErrorLogDate(dataPath));
                Assert.Equal(new DateTime(2026, 11, 2, 7, 0, 0), server.GetSQLAgentJobLogDate(dataPath));
            }
            finally
            {
                Directory.Delete(dataPath, true);
            }
        }

        [Fact]
        public void DuringScheduleNeedsAnActivePeriodAndNoExclusion()
        {
            var schedule = new Schedule
            {
                ActiveTimes = { new TimePeriod { Monday_Start = "08:00", Monday_End = "17:30" } },
                ExclusionTimes = { new TimePeriod { Monday_Start = "12:00", Monday_End = "13:00" } },
            };
            var monday = new DateTime(2026, 12, 14);

            Assert.True(schedule.DuringSchedule(monday.AddHours(9)));
            Assert.True(schedule.DuringSchedule(monday.AddHours(8)));
            Assert.False(schedule.DuringSchedule(monday.AddHours(17.5)));
            Assert.False(schedule.DuringSchedule(monday.AddHours(7)));
            Assert.False(schedule.DuringSchedule(monday.AddHours(12.5)));
            Assert.False(schedule.DuringSchedule(monday.AddDays(1).AddHours(9)));
        }
    }
}
