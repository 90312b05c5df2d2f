using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DralaTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DralaTra.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: finds controls by name, clicks them, and
    /// closes the message boxes they show, keeping each box's text.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void ClickToolStrip(Form form, string name)
        {
            Find<ToolStrip>(form, "toolStrip1").Items[name].PerformClick();
        }

        public static void ClickCell(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// Runs the action; every message box it opens is closed, and the texts are returned.
        /// </summary>
        public static List<string> Run(Action action)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// Pumps the window messages, so the workers' BeginInvoke calls reach the grid, until the
        /// condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public static void ClearCommands()
        {
            DatabaseProvider.CreateDatabase();
            DatabaseProvider.CreateCommandTbl();
            foreach (System.Data.DataRow row in DatabaseProvider.CommandTblSelect().Rows)
            {
                DatabaseProvider.CommandTblDelete(Convert.ToInt32(row["Id"]));
            }
        }
    }
}
