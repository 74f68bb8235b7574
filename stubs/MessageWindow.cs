// Stand-in for the Compact Framework's Microsoft.WindowsCE.Forms: a window that receives the
// device's messages in WndProc. A hidden control carries messages onto the UI thread.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public int Msg { get; internal set; }
        public IntPtr WParam { get; internal set; }
    }

    public class MessageWindow
    {
        private static List<MessageWindow> windows = new List<MessageWindow>();
        private System.Windows.Forms.Control control = new System.Windows.Forms.Control();

        public MessageWindow()
        {
            control.CreateControl();
            windows.Add(this);
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        /// <summary>
        /// Sends the message to every window, on the calling thread.
        /// </summary>
        internal static void Send(int msg, IntPtr wParam)
        {
            foreach (MessageWindow window in windows.ToArray())
            {
                Message m = new Message { Msg = msg, WParam = wParam };
                window.WndProc(ref m);
            }
        }

        /// <summary>
        /// Runs the action on the UI thread of the first window, if there is one.
        /// </summary>
        internal static void Post(System.Windows.Forms.MethodInvoker action)
        {
            if (windows.Count > 0)
                windows[0].control.BeginInvoke(action);
        }
    }
}
