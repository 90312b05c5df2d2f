using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DralaTra;
using Xunit;

namespace DralaTra.Tests
{
    /// <summary>
    /// The main window's jobs, on the device stand-in's port alone. The stand-in is ready again
    /// about 0.8 s after each command, so commands wait 1000 ms.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        Device device;
        Form1 form;

        public Form1Tests()
        {
            // Each test starts with an empty command table.
            Ui.ClearCommands();
        }

        public void Dispose()
        {
            form?.Close();
            device?.Dispose();
        }

        void Open(string deviceArguments)
        {
            device = new Device(deviceArguments);
            form = new Form1();
            form.Show();
            DataGridView grid = Ui.Find<DataGridView>(form, "dataGridView1");
            grid.ClearSelection();
            Row().Selected = true;
            // The stand-in greets an opened port; the first read must find that line waiting.
            Assert.True(Ui.WaitFor(() => device.Lines().Contains("port opened"), 10));
            Ui.WaitFor(() => false, 1);
        }

        DataGridViewRow Row()
        {
            return Ui.Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Single(r => r.Cells["dgportcol"].Value.ToString() == Device.Port);
        }

        string Cell(string column)
        {
            return Convert.ToString(Row().Cells[column].Value);
        }

        /// <summary>
        /// Clicks Start, waits for the run to end with pass or fail, and lets any later report
        /// reach the grid.
        /// </summary>
        void Run(string cycle, string cycleWaitTime)
        {
            Ui.Find<TextBox>(form, "cycletxt").Text = cycle;
            Ui.Find<TextBox>(form, "cyclewaittxt").Text = cycleWaitTime;
            // Clearing the status keeps a pass or fail left from an earlier run from ending this
            // wait early.
            Row().Cells["dgstatus"].Value = "";
            Ui.Find<Button>(form, "startbtn").PerformClick();
            Assert.True(Ui.WaitFor(() => Cell("dgstatus") == "pass" || Cell("dgstatus") == "fail", 60));
            Ui.WaitFor(() => false, 1);
        }

        [Fact]
        public void LoadCreatesTheDatabaseAndCommandTbl()
        {
            // The database lives in the Data folder beside the exe. The file is deleted first so
            // the test proves that load creates it.
            string database = Application.StartupPath + "\\Data\\Utility.sqlite";
            File.Delete(database);

            form = new Form1();
            form.Show();

            Assert.True(File.Exists(database));
            Assert.True(DatabaseProvider.CheckTableIsExist("CommandTbl"));
        }

        [Fact]
        public void FetchSerialShowsTheDeviceSerial()
        {
            Open("--serial SN-0042");

            Ui.Find<Button>(form, "fetchserialbtn").PerformClick();

            Assert.True(Ui.WaitFor(() => Cell("dgserialcol") == "SN-0042", 10));
        }

        [Fact]
        public void StartRunsEveryCycleAndPasses()
        {
            // At priority 0, the default image command comes before ping in every cycle.
            DatabaseProvider.CommandTblInsert("success image", 1000, 0, "true", "");
            DatabaseProvider.CommandTblInsert("ping", 1000, 1, "false", "pong");
            Open("--serial SN-0042 ping=pong");

            Run("2", "1000");

            Assert.Equal("pass", Cell("dgstatus"));
            Assert.Equal("Done", Cell("dgmsgcol"));
            Assert.Equal("2", Cell("dgcurrentcyclecol"));
            // Two cycles give two images and two pings. Each image line must match the size of
            // success.png.
            Assert.Equal(2, device.Lines().Count(l => l == "image of " + Form1.success.Length + " bytes"));
            Assert.Equal(2, device.Lines().Count(l => l == "<- ping"));
        }

        [Fact]
        public void ReplyCheckIgnoresCaseAndFailsAnEmptyReply()
        {
            DatabaseProvider.CommandTblInsert("OK", 1000, 0, "false", "OK");
            Open("--serial SN-0042 OK=OK ping=");

            Run("1", "0");
            Assert.Equal("pass", Cell("dgstatus"));

            Ui.ClearCommands();
            DatabaseProvider.CommandTblInsert("ping", 1000, 0, "false", "pong");

            Run("1", "0");
            Assert.Equal("fail", Cell("dgstatus"));
            // The empty reply leaves nothing after the separator in the message.
            Assert.Equal("response not match :- ", Cell("dgmsgcol"));
        }

        [Fact]
        public void DeviceWithoutSerialNumberFails()
        {
            Open("");

            Run("1", "0");

            Assert.Equal("fail", Cell("dgstatus"));
            Assert.Equal("serial number not found", Cell("dgmsgcol"));
        }

        [Fact]
        public void StopEndsTheRunAndTheNextStartUsesTheOpenPort()
        {
            DatabaseProvider.CommandTblInsert("ping", 1000, 0, "false", "pong");
            Open("--serial SN-0042 ping=pong");
            Ui.Find<TextBox>(form, "cycletxt").Text = "3";
            // A 2000 ms wait keeps the run in "waiting" long enough for Stop to land there.
            Ui.Find<TextBox>(form, "cyclewaittxt").Text = "2000";
            Ui.Find<Button>(form, "startbtn").PerformClick();
            Assert.True(Ui.WaitFor(() => Cell("dgstatus") == "waiting", 10));

            Ui.Find<Button>(form, "stopbtn").PerformClick();
            Ui.WaitFor(() => false, 3);

            // No ping was sent, so Stop ended the run inside the first cycle's wait.
            Assert.DoesNotContain("<- ping", device.Lines());
            Assert.Equal("1", Cell("dgcurrentcyclecol"));

            Run("1", "0");

            Assert.Equal("pass", Cell("dgstatus"));
            // A single "port opened" line shows that the second run used the port that was already
            // open.
            Assert.Equal(new[] { "port opened" }, device.Lines().Where(l => l.StartsWith("port")));
        }
    }
}
