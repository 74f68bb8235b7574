/*
 * Exercises the supervisor screen that interrupts matching. Each test starts on the matching
 * screen with TAG001 mapped to model MRO-100 and scans the tag, the model twice, then the product
 * and box serials. It checks what a leader code writes to ProductMatching and which fields the
 * reopened matching screen keeps. Non-leader codes and a failing insert leave the supervisor
 * screen open.
 */
using System.Windows.Forms;
using SCAN;
using Xunit;

namespace ACME.Tests
{
    public class SupervisorTests : App
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets this product row and
        /// starts on the matching screen.
        /// </summary>
        public SupervisorTests()
        {
            Sql("INSERT INTO ProductMaster (TAG, Model) VALUES ('TAG001', 'MRO-100')");
            Key(LogIn(), Keys.F1);
        }

        static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        [Fact]
        public void LeaderReleasesDifferingSerialsAsNg()
        {
            // Output is captured because the mismatch also writes a BiCom send line, and since the
            // serials differ the supervisor screen shows NG.
            string output = Output(() => Scan("TAG001", "MRO-100", "MRO-100", "1234567", "7654321"));
            MsgLeaderScan supervisor = Open<MsgLeaderScan>();
            Assert.Equal("NG", Text(supervisor, "lblMessage"));
            Assert.Contains("BiCom send: 0123456789 5", output);

            Scan("LD01");
            string[] row = Assert.Single(Rows("SELECT SerialAtProduct, SerialAtBox, Status FROM ProductMatching"));
            Assert.Equal(new[] { "1234567", "7654321", "NG" }, row);
            Form_Matching matching = Open<Form_Matching>();
            Assert.Equal("1234567", Text(matching, "tbxSerialNoatProduct"));
            Assert.Equal("", Text(matching, "tbxSerialNoatBox"));
            // The product serial was kept, so scanning it again as the box serial completes an OK
            // row beside the NG one.
            Scan("1234567");
            Assert.Single(Rows("SELECT * FROM ProductMatching WHERE Status = 'OK'"));
        }

        [Fact]
        public void LeaderReleasesADuplicateSerialToScanAgain()
        {
            // The first pass stores the pair. The second pass stops after the product serial,
            // which already exists, so the duplicate is raised there.
            Scan("TAG001", "MRO-100", "MRO-100", "1234567", "1234567");
            Scan("TAG001", "MRO-100", "MRO-100", "1234567");
            MsgLeaderScan supervisor = Open<MsgLeaderScan>();
            Assert.Equal("Data Duplicate", Text(supervisor, "lblMessage"));

            Scan("LD01");
            Assert.Single(Rows("SELECT * FROM ProductMatching WHERE Status = 'Data Duplicate'"));
            Form_Matching matching = Open<Form_Matching>();
            Assert.Equal("MRO-100", Text(matching, "tbxModelNoatProduct"));
            Assert.Equal("", Text(matching, "tbxSerialNoatProduct"));
        }

        [Fact]
        public void FailedInsertKeepsTheSupervisorScreenForAnotherScan()
        {
            Scan("TAG001", "MRO-100", "MRO-100", "1234567", "7654321");
            MsgLeaderScan supervisor = Open<MsgLeaderScan>();
            // The trigger aborts every insert into ProductMatching, so the leader release fails.
            Sql("CREATE TRIGGER locked BEFORE INSERT ON ProductMatching BEGIN SELECT RAISE(ABORT, 'database is locked'); END");

            Assert.Equal("Error:-1", Message(() => Scan("LD01")));
            Assert.False(supervisor.IsDisposed);
            Assert.Null(Open<Form_Matching>());

            // With the trigger gone, the same screen accepts a second leader scan.
            Sql("DROP TRIGGER locked");
            Scan("LD01");
            Assert.Single(Rows("SELECT * FROM ProductMatching WHERE Status = 'NG'"));
            Assert.NotNull(Open<Form_Matching>());
        }

        [Fact]
        public void OnlyALeaderCodeReleases()
        {
            Scan("TAG001", "MRO-100", "MRO-100", "1234567", "7654321");
            MsgLeaderScan supervisor = Open<MsgLeaderScan>();
            Scan("OP01");
            Assert.Equal("Data is not leader code", Text(supervisor, "lblalert"));
            Scan("NOBODY");
            Assert.Equal("Data is not found", Text(supervisor, "lblalert"));
            Assert.Empty(Rows("SELECT * FROM ProductMatching"));
            Assert.False(supervisor.IsDisposed);
        }
    }
}
