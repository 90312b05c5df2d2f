/*
 * Runs a repeated command test against one serial port on a background thread and reports each
 * step as a port, column key and value triple through a grid-update callback. Init must build the
 * SerialPort first, because every other member uses Port. Start opens the port and launches
 * SendLoop. On each cycle SendLoop waits, loads a priority-ordered command table from
 * DatabaseProvider, and sends either image byte arrays held on Form1 or text commands checked
 * against expected replies. It then asks the device for its serial number. Stop and StopThread
 * clear the running flag and abort the thread; only Stop also closes and disposes the port.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace DralaTra
{
    public class SerialPortWorker
    {
        /// <summary>
        /// Stays null until Init succeeds. Start then throws on null, while OpenPort, FetchSerial
        /// and Stop end up in their catch blocks.
        /// </summary>
        public SerialPort Port { get; private set; }

        /// <summary>
        /// Receives the port name, a column key such as dgstatus or dgmsgcol, and a value. SendLoop
        /// calls it from the worker thread, so the handler must cope with being called off the UI
        /// thread.
        /// </summary>
        private readonly GridUpdateDelegate updateGridCallback;
        private Thread workerThread;

        /// <summary>
        /// cycle is the number of passes SendLoop makes and cycleWaitTime the milliseconds slept
        /// before each pass. Start overwrites both.
        /// </summary>
        public int cycleWaitTime = 5;
        public int cycle = 5;
        string portName = "";
        int baudRate = 115200;
        Parity parity = Parity.None;
        int dataBits = 8;
        StopBits stopBits = StopBits.One;

        /// <summary>
        /// Marked volatile so the worker sees a write from Stop or StopThread. It is only tested at
        /// the top of each cycle, so a pass already under way runs on unless the thread is aborted.
        /// </summary>
        private volatile bool isRunning = false;

        /// <summary>
        /// Only stores the settings; no port exists until Init is called.
        /// </summary>
        public SerialPortWorker(int cycle, int cycleWaitTime,string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, GridUpdateDelegate updateGridCallback)
        {
            this.cycle = cycle;
            this.cycleWaitTime = cycleWaitTime;
            this.updateGridCallback = updateGridCallback;
            this.parity = parity;
            this.portName = portName;
            this.baudRate = baudRate;
            this.dataBits = dataBits;
            this.stopBits = stopBits;
        }

        /// <summary>
        /// Builds the port without opening it and sets a 30-second read timeout. When the settings
        /// are rejected, it shows the error in a message box and returns false.
        /// </summary>
        public bool Init()
        {
            try
            {
                Port = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
                Port.ReadTimeout = 30000;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Exceptions from Open reach the caller. Each call starts a new background thread, which
        /// does not keep the process alive when the application exits.
        /// </summary>
        public void Start(int cycle, int cycleWaitTime)
        {
            this.cycle = cycle;
            this.cycleWaitTime = cycleWaitTime;

            if (!Port.IsOpen)
                Port.Open();

            isRunning = true;
            workerThread = new Thread(SendLoop);
            workerThread.IsBackground = true;
            workerThread.Start();
         
        }

        /// <summary>
        /// Reports failure to open as false instead of throwing.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                if (!Port.IsOpen) Port.Open();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Runs on the caller's thread and blocks for about 600 ms. The reply wrapper is stripped
        /// by text replacement, so {"serialno":"A1"} becomes A1.
        /// </summary>
        public void FetchSerial()
        {
            try
            {
                if (!Port.IsOpen) Port.Open();

                // Pauses briefly and then drops anything already buffered, so the read below sees
                // only data that arrives after the command.
                Thread.Sleep(100);
                Port.ReadExisting();   // purge buffer
                Port.WriteLine("{\"cmd\":\"serialno\"}");

                // The reply is whatever has arrived after a fixed 500 ms; no delimiter is awaited.
                Thread.Sleep(500);      // wait for reply
                string response = Port.ReadExisting();

                response = response.Replace("{\"serialno\":\"", "");
                response = response.Replace("\"}", "");
                
                updateGridCallback?.Invoke(portName, "dgserialcol", response);

            }catch(Exception ex)
            {
                // On any failure the serial column is cleared and the reason goes to the message
                // column.
                updateGridCallback?.Invoke(portName, "dgserialcol", "");
                updateGridCallback?.Invoke(portName, "dgmsgcol", "Serial Not Fetch :- " + ex.Message);
            }
        }

        #region method

        /// <summary>
        /// Each cycle sets the status to waiting, then to running, then runs the command table and
        /// the serial check. A missing table, a blank serial reply or any exception ends every
        /// remaining cycle. The final block then writes pass or fail.
        /// </summary>
        private void SendLoop()
        {
            try
            {
                int currentcycle = 0;
                bool isfail = false;
                string dgmsgcol = "";

                // With cycle 3, currentcycle reports 1, 2 and 3 before the loop exits. With cycle
                // 0 the body never runs and the row ends at pass and Done.
                while (isRunning && currentcycle<cycle)
                {
                    updateGridCallback?.Invoke(portName, "dgmsgcol", "Thread Running");
                    currentcycle++;
                    updateGridCallback?.Invoke(portName, "dgcurrentcyclecol", currentcycle.ToString());
                    updateGridCallback?.Invoke(portName, "dgstatus", "waiting");

                    try
                    {

                        if (cycleWaitTime > 0)
                        {
                            Thread.Sleep(cycleWaitTime);
                        }

                        updateGridCallback?.Invoke(portName, "dgstatus", "running");

                        // The table is fetched again on every cycle.
                        DataTable dt = DatabaseProvider.CommandTblSelectOrderByPriority();

                        // Only null stops the run. A table with zero rows goes straight to the
                        // serial number request.
                        if (dt == null)
                        {
                            isfail = true;
                            dgmsgcol = "command not found";
                            updateGridCallback?.Invoke(portName, "dgstatus", "unknown");
                            updateGridCallback?.Invoke(portName, "dgmsgcol", "command not found");
                            break;
                        }

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            updateGridCallback?.Invoke(portName, "dgcurrentcyclecol", currentcycle.ToString());
                            // Rows flagged as default send a stored image array chosen by the
                            // command name after trimming and lowercasing. Any unmatched name,
                            // such as "QR" (which becomes "qr"), falls through to the qr image.
                            if (dt.Rows[i]["IsDefault"].ToString().Trim().ToLower() == "true")
                            {

                                if (dt.Rows[i]["Command"].ToString().Trim().ToLower() == "success image")
                                {
                                    updateGridCallback?.Invoke(portName, "dglastatcommandcol", "success image");
                                    // Drains pending input before each write so that later reads
                                    // are not mixed with older data.
                                    Port.ReadExisting();
                                    Port.Write(Form1.success, 0, Form1.success.Length);
                                }
                                else if (dt.Rows[i]["Command"].ToString().Trim().ToLower() == "fail image")
                                {
                                    updateGridCallback?.Invoke(portName, "dglastatcommandcol", "fail image");
                                    Port.ReadExisting();
                                    Port.Write(Form1.fail, 0, Form1.fail.Length);
                                }
                                else if (dt.Rows[i]["Command"].ToString().Trim().ToLower() == "welcome image")
                                {
                                    updateGridCallback?.Invoke(portName, "dglastatcommandcol", "welcome image");
                                    Port.ReadExisting();
                                    Port.Write(Form1.welcome, 0, Form1.welcome.Length);
                                }
                                else if (dt.Rows[i]["Command"].ToString().Trim().ToLower() == "pending image")
                                {
                                    updateGridCallback?.Invoke(portName, "dglastatcommandcol", "pending image");
                                    Port.ReadExisting();
                                    Port.Write(Form1.pending, 0, Form1.pending.Length);
                                }
                                else
                                {
                                    updateGridCallback?.Invoke(portName, "dglastatcommandcol", "qr image");
                                    Port.ReadExisting();
                                    Port.Write(Form1.qr, 0, Form1.qr.Length);
                                }


                                updateGridCallback?.Invoke(portName, "dgmsgcol", "");
                                // Interval is in milliseconds. A blank or non-numeric value makes
                                // Convert throw, and the empty catch swallows it, so a value like
                                // "abc" gives no pause. Zero or negative values also skip the
                                // pause.
                                try
                                {
                                    if (Convert.ToInt32(dt.Rows[i]["Interval"].ToString().Trim()) > 0)
                                    {
                                        Thread.Sleep(Convert.ToInt32(dt.Rows[i]["Interval"].ToString().Trim()));
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                // Non-default rows are sent as text lines. The reply is whatever
                                // has arrived 500 ms later and is shown in the message column.
                                updateGridCallback?.Invoke(portName, "dglastatcommandcol", dt.Rows[i]["Command"].ToString());
                                Port.ReadExisting();
                                Port.WriteLine(dt.Rows[i]["Command"].ToString());
                                Thread.Sleep(500);
                                string response = Port.ReadExisting();

                                if (string.IsNullOrEmpty(response))
                                {
                                    response = "";
                                }

                                updateGridCallback?.Invoke(portName, "dgmsgcol", response);

                                // A blank SuccessResponse skips the check, so any reply, even
                                // none, is accepted.
                                if (!string.IsNullOrWhiteSpace(dt.Rows[i]["SuccessResponse"].ToString()))
                                {
                                    // The check passes when the received text contains the
                                    // expected text, case ignored; an empty reply fails.
                                    if (!response.ToLower().Contains(dt.Rows[i]["SuccessResponse"].ToString().ToLower()))
                                    {
                                        updateGridCallback?.Invoke(portName, "dgstatus", "fail");
                                        updateGridCallback?.Invoke(portName, "dgmsgcol", "response not match :- " + response);
                                        
                                        
                                        // Aborting the worker's own thread here ends the loop
                                        // through the handlers below, and the row is left at fail.
                                        workerThread.Abort();
                                    }
                                }
                                try
                                {
                                    if (Convert.ToInt32(dt.Rows[i]["Interval"].ToString().Trim()) > 0)
                                    {
                                        Thread.Sleep(Convert.ToInt32(dt.Rows[i]["Interval"].ToString().Trim()));
                                    }
                                }
                                catch { }
                            }

                          
                        }
                        // After the command rows, the device is asked for its serial number. Any
                        // non-blank reply counts as success; its content is not checked.
                        Port.ReadExisting();
                        Port.WriteLine("{\"cmd\":\"serialno\"}");
                        Thread.Sleep(500);

                        string serialNumber = Port.ReadExisting();

                        if (string.IsNullOrWhiteSpace(serialNumber))
                        {
                            isfail = true;
                            dgmsgcol = "serial number not found";
                            updateGridCallback?.Invoke(portName, "dgmsgcol", "serial number not found");
                            updateGridCallback?.Invoke(portName, "dgstatus", "fail");
                            break;
                        }
                     
                    }
                    catch (ThreadAbortException)
                    {
                        updateGridCallback?.Invoke(portName, "dgstatus", "fail");
                        break;
                    }
                    catch (Exception ex)
                    {
                        isfail = true;
                        dgmsgcol = ex.Message;
                        updateGridCallback?.Invoke(portName, "dgmsgcol", ex.Message);
                        updateGridCallback?.Invoke(portName, "dgstatus", "fail");
                        break; // stop on error
                    }
                    
                }

                // A break for a missing command list or a missing serial number sets isfail, so
                // the final status here repeats that fail.
                if (!isfail)
                {
                    updateGridCallback?.Invoke(portName, "dgstatus", "pass");
                    updateGridCallback?.Invoke(portName, "dgmsgcol", "Done");
                }
                else
                {
                    updateGridCallback?.Invoke(portName, "dgstatus", "fail");
                    updateGridCallback?.Invoke(portName, "dgmsgcol", dgmsgcol);
                }

            }
            catch (ThreadAbortException)
            {
                
            }
            catch (Exception ex)
            {
                updateGridCallback?.Invoke(portName, "dgmsgcol", ex.Message);
                updateGridCallback?.Invoke(portName, "dgstatus", "fail");
            }
        }

        /// <summary>
        /// Clears the flag, aborts the thread, then closes and disposes the port, pausing 500 ms
        /// after each of the last two steps. Every step swallows its own errors, so later steps
        /// still run when an earlier one fails. Port is left disposed.
        /// </summary>
        public void Stop()
        {
            isRunning = false;
            try
            {
                // Stop thread if running
                if (workerThread != null)
                {
                    if (workerThread.IsAlive)
                    {
                        workerThread.Abort();
                    }
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch
            {

            }
            try
            {
                // Close port
                Port.Close();
                Thread.Sleep(500);
            }
            catch
            {

            }

            try
            {
                // Dispose port
                Port.Dispose();
                Thread.Sleep(500);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Stops the worker like Stop but leaves the port open. Start checks IsOpen, so it can
        /// later reuse the port without reopening it.
        /// </summary>
        public void StopThread()
        {
            isRunning = false;
            // Wrapped so that a failing callback cannot prevent the thread from being stopped.
            try { updateGridCallback?.Invoke(portName, "dgmsgcol", "Stoping Thread"); } catch { }

            try
            {
                // Stop thread if running
                if (workerThread != null)
                {
                    if (workerThread.IsAlive)
                    {
                        workerThread.Abort();
                    }
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch
            {

            }



            try
            {
                Thread.Sleep(500);
            }
            catch
            {

            }

        }
        #endregion

        /// <summary>
        /// comPort identifies the grid row to update, columnName the column key, and value the text
        /// to show.
        /// </summary>
        public delegate void GridUpdateDelegate(string comPort, string columnName, string value);
    }
}
