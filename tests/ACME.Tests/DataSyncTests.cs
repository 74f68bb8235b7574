/*
 * Tests the data-sync screen, which the menu opens on F2 after login. Export, by F2 or its button,
 * is expected to write a numbered CSV and then empty ProductMatching. A failed delete must report
 * the SQLite code and keep the rows, and an empty table must write no file. PC connect, by F1 or
 * its button, is checked on and off the cradle through the Usb stub.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bt.CommLib;
using SCAN;
using Xunit;

namespace ACME.Tests
{
    public class DataSyncTests : App
    {
        Form_Datasync datasync;

        /// <summary>
        /// App makes the base directory current and points CSV_EXPORT_DIR at its out folder, so
        /// this clears the folder the export writes to, and a single file can then be found by
        /// pattern.
        /// </summary>
        public DataSyncTests()
        {
            if (Directory.Exists("out"))
                Directory.Delete("out", true);
            Directory.CreateDirectory("out");
            Key(LogIn(), Keys.F2);
            datasync = Open<Form_Datasync>();
        }

        [Fact]
        public void ExportWritesEveryRowNumberedAndEmptiesTheTable()
        {
            // The second row has unequal serials and status NG; the export is expected to copy it
            // as stored.
            Sql("INSERT INTO ProductMatching VALUES ('13/12/2026', '10:00:00', 'TAG001', 'MRO-100', 'MRO-100', '1234567', '1234567', '1', 'OP01', 'OK'),"
                + " ('13/12/2026', '10:01:00', 'TAG001', 'MRO-100', 'MRO-100', '7654321', '7654322', '1', 'OP01', 'NG')");

            Assert.Equal("Export Success.", Message(() => Key(datasync, Keys.F2)));

            string file = Assert.Single(Directory.GetFiles("out", "ResultData_*.csv"));
            // The header comes unquoted from getCsvHeaderColumnName; each data row is quoted field
            // by field, led by its row number 1, 2.
            Assert.Equal(new[] {
                "No,WorkDate,WorkTime,TAG,ModelAtBox,ModelAtProduct,SerialAtProduct,SerialAtBox,Qty,UserID,Status",
                "\"1\",\"13/12/2026\",\"10:00:00\",\"TAG001\",\"MRO-100\",\"MRO-100\",\"1234567\",\"1234567\",\"1\",\"OP01\",\"OK\"",
                "\"2\",\"13/12/2026\",\"10:01:00\",\"TAG001\",\"MRO-100\",\"MRO-100\",\"7654321\",\"7654322\",\"1\",\"OP01\",\"NG\"" },
                File.ReadAllLines(file));
            Assert.Empty(Rows("SELECT * FROM ProductMatching"));
        }

        [Fact]
        public void ExportWhoseDeleteFailsIsNotShownAsSuccess()
        {
            // The trigger aborts every DELETE, so the rows are written but cannot be removed.
            Sql("INSERT INTO ProductMatching VALUES ('13/12/2026', '10:00:00', 'TAG001', 'MRO-100', 'MRO-100', '1234567', '1234567', '1', 'OP01', 'OK');"
                + " CREATE TRIGGER locked BEFORE DELETE ON ProductMatching BEGIN SELECT RAISE(ABORT, 'database is locked'); END");

            // -1 is the stub's BTRET_ERROR from the failed statement, shown instead of the success
            // text.
            Assert.Equal("Error:-1", Message(() => Key(datasync, Keys.F2)));
            Assert.Single(Rows("SELECT * FROM ProductMatching"));
        }

        [Fact]
        public void ExportWithoutRowsWritesNothing()
        {
            Assert.Equal("Data not found", Message(() => Get<Button>(datasync, "btnExport").PerformClick()));
            Assert.Empty(Directory.GetFiles("out"));
        }

        [Fact]
        public void ConnectOnTheCradleListensForThePc()
        {
            // The stub appends one line per listen, so deleting the log first makes a single line
            // prove one listen.
            File.Delete("KPListen.txt");
            Key(datasync, Keys.F1);
            // SteelBlue marks the button as listening; ConnectOffTheCradleAsksForIt expects Silver
            // when no listen took place.
            Assert.Equal(Color.SteelBlue, Get<Button>(datasync, "btnConnectPC").BackColor);
            Assert.Single(File.ReadAllLines("KPListen.txt"));
        }

        [Fact]
        public void ConnectOffTheCradleAsksForIt()
        {
            File.Delete("KPListen.txt");
            // Usb state is static and shared by every test, so the finally puts the terminal back
            // on the cradle.
            Usb.SetOnCradle(false);
            try
            {
                Assert.Equal("Please attach it on the cradle.", Message(() => Get<Button>(datasync, "btnConnectPC").PerformClick()));
            }
            finally
            {
                Usb.SetOnCradle(true);
            }
            Assert.Equal(Color.Silver, Get<Button>(datasync, "btnConnectPC").BackColor);
            Assert.False(File.Exists("KPListen.txt"));
        }
    }
}
