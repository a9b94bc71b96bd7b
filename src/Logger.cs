using System;
using System.IO;

namespace CustomCalendar
{
    //Appends errors to a log file in the HinduCalendar folder of the user's local application data
    internal class Logger
    {
        private static Logger instance = new Logger();
        private string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HinduCalendar", "HinduCalendar.log");
        private Logger() { }
        internal static Logger getInstance()
        {
            return instance;
        }//getInstance
        internal void writeLog(Exception e)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(logFile));
            File.AppendAllText(logFile, DateTime.Now + " " + e + Environment.NewLine);
        }//writeLog
    }//class
}//namespace
