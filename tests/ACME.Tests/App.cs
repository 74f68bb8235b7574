using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SCAN;
using SCAN.lib;

namespace ACME.Tests
{
    /// <summary>
    /// Starts each test at the login screen, as Program.Main does, on a fresh database made from
    /// the shipped schema, and drives the forms: scans, keys, clicks and message boxes.
    /// </summary>
    public abstract class App : IDisposable
    {
        public const string DeviceDir = "/FlashDisk/BT_FILES/drv1/ACME/";
        protected Form_Login login;

        protected App()
        {
            Reset();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory(DeviceDir + "in");
            if (!File.Exists(DeviceDir + "in/Settings.csv"))
                File.Copy("in/Settings.csv", DeviceDir + "in/Settings.csv");

            login = new Form_Login();
            login.DB_FILE = Path.GetFullPath("test.db");
            login.USER_INFO_FILE = Path.GetFullPath("in/UserInfo.csv");
            login.CSV_EXPORT_DIR = Path.GetFullPath("out") + "/";
            File.Delete(login.DB_FILE);
            Sql(File.ReadAllText("ACMEDB.sql"));
            login.Show();
        }

        public void Dispose()
        {
            Reset();
        }

        /// <summary>
        /// Closes what a test left open and unhooks its scan handlers from the shared scanner
        /// and forgets the users that the last login read.
        /// </summary>
        static void Reset()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                Application.OpenForms[i].Dispose();
            typeof(BtScanLib).GetField("onScan", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(BtScanLib.getInstance(), null);
            SqliteDb.closeDB();
            Users.GetInstance().Clear();
        }

        protected void Sql(string sql)
        {
            Bt.FileLib.SQLite.btSQLiteExecute(SqliteDb.openDB(login.DB_FILE), new StringBuilder(sql));
        }

        /// <summary>
        /// Logs the operator in and gives the Main Menu.
        /// </summary>
        protected Form_Menu LogIn()
        {
            Get<ComboBox>(login, "txtUsername").Text = "OP01";
            Get<TextBox>(login, "txtPassword").Text = "1111";
            Get<Button>(login, "btnLogin").PerformClick();
            return Open<Form_Menu>();
        }

        protected static List<string[]> Rows(string sql)
        {
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(sql, ref rows);
            return rows;
        }

        protected static void Scan(params string[] scans)
        {
            foreach (string scan in scans)
                Bt.ScanLib.Control.Scan(scan);
        }

        /// <summary>
        /// Runs the action and gives what it wrote to standard output.
        /// </summary>
        protected static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static T Open<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
                if (form is T && form.Visible)
                    return (T)form;
            return null;
        }

        protected static void Key(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Runs the action and gives the text of the message box it showed (closing it), or null.
        /// </summary>
        protected static string Message(Action action)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field != null)
                    {
                        text = (string)field.GetValue(form);
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return text;
        }
    }
}
