using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Temcurve.Tests
{
    /// <summary>
    /// Drives forms as a user does: finds controls by name, clicks buttons, and fills in a modal
    /// dialog from a timer while the click that opened it waits.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The first failure inside a timer-driven dialog; the test rethrows or checks it.
        /// </summary>
        public static Exception Failure;
        // Timers still waiting for their dialog; stopped so none drives a later test's.
        private static readonly List<Timer> s_Pending = new List<Timer>();

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Runs act on the next shown form of type T (that match accepts); a failure closes the
        /// form and is kept in Failure.
        /// </summary>
        public static Timer OnShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 20;
            s_Pending.Add(timer);
            timer.Tick += delegate
            {
                T form = null;
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible && (match == null || match((T)f)))
                        form = (T)f;
                if (form == null)
                    return;
                timer.Dispose();
                s_Pending.Remove(timer);
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    Failure = Failure ?? ex;
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        public static void StopPending()
        {
            foreach (Timer timer in s_Pending)
                timer.Dispose();
            s_Pending.Clear();
        }

        /// <summary>
        /// The main window's chart as its paint draws it: both kinds of curve (a report leaves
        /// GFTInfo at 0), in the window's layout.
        /// </summary>
        public static System.Drawing.Bitmap Chart(Main main)
        {
            Main.GFTInfo = 3;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(main.ClientSize.Width, main.ClientSize.Height);
            using (System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(bmp))
                main.Draw(grp);
            return bmp;
        }

        /// <summary>
        /// The menu item tagged with a string key, at any depth.
        /// </summary>
        public static ToolStripItem MenuItem(ToolStripItemCollection items, string key)
        {
            foreach (ToolStripItem item in items)
            {
                if ((string)item.Tag == key)
                    return item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                ToolStripItem found = menu == null ? null : MenuItem(menu.DropDownItems, key);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
