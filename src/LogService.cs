/*
 * Appends text to a daily log file named from the given prefix and today's date, serialising
 * writes through a static lock and ignoring any failure.
 */
using System;

namespace DralaTra
{
    public class LogService
    {
        public static readonly object _lockLog = new object();

        public void Write(string file, string text)
        {
            try
            {
                lock (_lockLog)
                {
                    System.IO.File.AppendAllText(file + DateTime.Now.Date.ToString("MM-dd-yyyy") + "_Log.txt", text);
                }
            }
            catch { }
        }
    }
}
