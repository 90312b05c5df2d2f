using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace DralaTra
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The images that SerialPortWorker sends for the default commands, read from the Images
        /// folder beside the exe on load.
        /// </summary>
        public static byte[] success, fail, welcome, pending, qr;

        /// <summary>
        /// One worker per listed port, keyed by the port name shown in the grid's dgportcol.
        /// </summary>
        Dictionary<string, SerialPortWorker> workers = new Dictionary<string, SerialPortWorker>();

        public Form1()
        {
            InitializeComponent();
        }

        private void cycletxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace and Ctrl+V pass, so pasted text can still hold
            // letters. startbtn_Click parses the value again for that reason.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cyclewaittxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The database and CommandTbl come first, so they exist even when an image file
                // below is missing. A missing image throws, which skips LoadPorts and leaves the
                // grid empty.
                DatabaseProvider.CreateDatabase();
                DatabaseProvider.CreateCommandTbl();

                string images = Path.Combine(Application.StartupPath, "Images");
                success = File.ReadAllBytes(Path.Combine(images, "success.png"));
                fail = File.ReadAllBytes(Path.Combine(images, "fail.png"));
                welcome = File.ReadAllBytes(Path.Combine(images, "welcome.png"));
                pending = File.ReadAllBytes(Path.Combine(images, "pending.png"));
                qr = File.ReadAllBytes(Path.Combine(images, "qr.png"));

                LoadPorts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists every serial port in the grid and opens it through its own worker.
        /// </summary>
        public void LoadPorts()
        {
            // The rows and the workers are cleared together so every row has exactly one worker
            // under its port name. Refresh stops the old workers before this runs.
            dataGridView1.Rows.Clear();
            workers.Clear();

            foreach (string portName in SerialPort.GetPortNames())
            {
                int row = dataGridView1.Rows.Add();
                dataGridView1.Rows[row].Cells["dgportcol"].Value = portName;

                // Every port gets the same settings: 115200 baud, no parity, 8 data bits, one stop
                // bit.
                SerialPortWorker worker = new SerialPortWorker(5, 5, portName, 115200, Parity.None, 8, StopBits.One, UpdateGrid);
                workers[portName] = worker;

                // The message appears only when Init succeeds and OpenPort then fails. A failed
                // Init leaves the row without a message.
                if (worker.Init() && !worker.OpenPort())
                {
                    dataGridView1.Rows[row].Cells["dgmsgcol"].Value = "port not open";
                }
            }
        }

        /// <summary>
        /// Called from the worker threads; the cell is set on the UI thread.
        /// </summary>
        private void UpdateGrid(string comPort, string columnName, string value)
        {
            // BeginInvoke needs a live window handle, so reports that arrive before the handle
            // exists or after the form is disposed are dropped.
            if (!IsHandleCreated || IsDisposed)
                return;

            BeginInvoke((MethodInvoker)delegate
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // LoadPorts sets the port cell of every row, so Value is never null here.
                    // Every row with a matching name is updated.
                    if (row.Cells["dgportcol"].Value.ToString() == comPort)
                    {
                        row.Cells[columnName].Value = value;
                    }
                }
            });
        }

        private void StopAll()
        {
            foreach (SerialPortWorker worker in workers.Values)
            {
                worker.Stop();
            }
        }

        private void refreshbtn_Click(object sender, EventArgs e)
        {
            try
            {
                StopAll();
                LoadPorts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void fetchserialbtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                // Each port answers on its own thread, so the window stays responsive.
                Thread thread = new Thread(workers[row.Cells["dgportcol"].Value.ToString()].FetchSerial);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void startbtn_Click(object sender, EventArgs e)
        {
            int cycle = 0;
            int cycleWaitTime = 0;

            // TryParse also refuses empty text, pasted letters and numbers beyond int.MaxValue,
            // none of which the KeyPress filter catches.
            if (!int.TryParse(cycletxt.Text, out cycle))
            {
                MessageBox.Show("invalid cycle value");
                cycletxt.Focus();
                return;
            }

            if (!int.TryParse(cyclewaittxt.Text, out cycleWaitTime))
            {
                MessageBox.Show("invalid cycle wait time value");
                cyclewaittxt.Focus();
                return;
            }

            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                // A failure on one port is written to its own row and does not keep the other
                // selected ports from starting.
                try
                {
                    workers[row.Cells["dgportcol"].Value.ToString()].Start(cycle, cycleWaitTime);
                }
                catch (Exception ex)
                {
                    row.Cells["dgmsgcol"].Value = ex.Message;
                }
            }
        }

        private void stopbtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                workers[row.Cells["dgportcol"].Value.ToString()].StopThread();
            }
        }

        private void commandsettingbtn_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes, because ShowDialog does not
            // dispose it.
            using (CommandSetting commandSetting = new CommandSetting())
            {
                commandSetting.ShowDialog();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every worker is stopped, not only the selected ones, so nothing keeps using a port
            // after the window closes.
            StopAll();
        }
    }
}
