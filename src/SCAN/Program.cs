using System;
using System.Windows.Forms;

namespace SCAN
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // The app starts at the login form. Other screens read their database and export paths
            // from its instance.
            Application.Run(new Form_Login());
        }
    }
}
