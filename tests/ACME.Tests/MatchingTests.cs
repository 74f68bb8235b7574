/*
 * Tests the matching screen. The master maps TAG001 to MRO-100 and TAG002 to RE-200, then login
 * and F1 open the form. A match takes five scans in order: tag, model on box, model on product,
 * serial on product, serial on box. The tests check the stored row, the tower signal the BiCom
 * stub prints, the refusal at each step, and clearing.
 */
using System.Drawing;
using System.Windows.Forms;
using SCAN;
using SCAN.lib;
using Xunit;

namespace ACME.Tests
{
    public class MatchingTests : App
    {
        Form_Matching matching;

        public MatchingTests()
        {
            Sql("INSERT INTO ProductMaster (TAG, Model) VALUES ('TAG001', 'MRO-100'), ('TAG002', 'RE-200')");
            Key(LogIn(), Keys.F1);
            matching = Open<Form_Matching>();
        }

        /// <summary>
        /// Text of the named text box on the matching form.
        /// </summary>
        string Box(string name)
        {
            return Get<TextBox>(matching, name).Text;
        }

        [Fact]
        public void MatchedItemIsStoredOkSignalledAndCleared()
        {
            // As at the program's start, the first query opens the database.
            SqliteDb.closeDB();
            // Output captures the console line the BiCom stub writes for each tower send.
            string output = Output(() => Scan("TAG001", "MRO-100", "MRO-100", "1234567", "1234567"));

            string[] row = Assert.Single(Rows("SELECT TAG, ModelAtBox, ModelAtProduct, SerialAtProduct, SerialAtBox, Qty, UserID, Status FROM ProductMatching"));
            // WorkDate and WorkTime are left out because they depend on the clock; Qty is 1 and
            // UserID is the logged-in operator.
            Assert.Equal(new[] { "TAG001", "MRO-100", "MRO-100", "1234567", "1234567", "1", "OP01", "OK" }, row);
            // The exact payload and option the OK signal is expected to send.
            Assert.Contains("BiCom send: 0123456789 2", output);
            // Joining the three boxes gives empty only if every one was cleared.
            Assert.Equal("", Box("tbxTAG") + Box("tbxModelNoatBox") + Box("tbxSerialNoatBox"));
            Assert.Equal(Color.GreenYellow, Get<TextBox>(matching, "tbxTAG").BackColor);
        }

        [Fact]
        public void FailedInsertIsReportedAndRetriedByScanningTheBoxSerial()
        {
            // The trigger aborts every INSERT, so the fifth scan's store fails.
            Sql("CREATE TRIGGER full BEFORE INSERT ON ProductMatching BEGIN SELECT RAISE(ABORT, 'database or disk is full'); END");
            Scan("TAG001", "MRO-100", "MRO-100", "1234567");
            string message = null;
            // Message is nested inside Output so that both the box text and the console are
            // caught.
            string output = Output(() => message = Message(() => Scan("1234567")));

            Assert.Equal("Error:-1", message);
            // No tower signal is expected for a row that was not stored.
            Assert.DoesNotContain("BiCom send", output);
            Assert.NotEqual("OK", Get<Label>(matching, "lblStatus").Text);
            // Only the box serial is cleared, so scanning it again retries without repeating the
            // first four scans.
            Assert.Equal("", Box("tbxSerialNoatBox"));

            Sql("DROP TRIGGER full");
            // With the trigger gone, the same scan is expected to store one OK row.
            Scan("1234567");
            Assert.Single(Rows("SELECT * FROM ProductMatching WHERE Status = 'OK'"));
        }

        [Fact]
        public void WrongScansAreRefusedAtTheirStep()
        {
            Assert.Equal("Not found Master", Message(() => Scan("TAG999")));
            Assert.Equal("", Box("tbxTAG"));

            Scan("TAG001");
            // XYZ-100 breaks the format, while MRO-200 is well formed but differs from the tag's
            // model.
            Assert.Equal("format error", Message(() => Scan("XYZ-100")));
            Assert.Equal("Model No. not matching", Message(() => Scan("MRO-200")));
            Assert.Equal("", Box("tbxModelNoatBox"));

            Scan("MRO-100");
            Assert.Equal("Model No. not matching", Message(() => Scan("MRO-101")));
            Scan("MRO-100");
            // MRO models take seven-character serials, so eight is refused at the product serial
            // and six at the box serial.
            Assert.Equal("format error", Message(() => Scan("12345678")));
            Assert.Equal("", Box("tbxSerialNoatProduct"));
            Scan("1234567");
            Assert.Equal("format error", Message(() => Scan("123456")));
            Assert.Equal("", Box("tbxSerialNoatBox"));
            Assert.Empty(Rows("SELECT * FROM ProductMatching"));
        }

        [Fact]
        public void ReModelsTakeEightCharacterSerials()
        {
            Scan("TAG002", "RE-200", "RE-200");
            // RE models expect eight characters, so the seven-character serial that MRO accepts is
            // refused.
            Assert.Equal("format error", Message(() => Scan("1234567")));
            Scan("12345678");
            Assert.Equal("12345678", Box("tbxSerialNoatProduct"));
        }

        [Fact]
        public void ClearEmptiesTheFormAndMainMenuGoesBack()
        {
            Scan("TAG001", "MRO-100");
            Key(matching, Keys.F4);
            Assert.Equal("", Box("tbxTAG") + Box("tbxModelNoatBox"));
            // After F4 a tag scan is accepted again, which shows the steps restarted from the
            // first.
            Scan("TAG001");
            Assert.Equal("TAG001", Box("tbxTAG"));

            // Main Menu is expected to dispose the form and show the menu again.
            Get<Button>(matching, "btnMainMenu").PerformClick();
            Assert.True(matching.IsDisposed);
            Assert.NotNull(Open<Form_Menu>());
        }
    }
}
