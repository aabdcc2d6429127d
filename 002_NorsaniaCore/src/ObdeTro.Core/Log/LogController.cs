using System;
using System.IO;

namespace ObdeTro.Core.Log
{
    /// <summary>
    /// Log do programa: cada linha, com a hora, é acrescentada ao arquivo Evope.log do diretório atual.
    /// </summary>
    public static class LogController
    {
        private const string LogFile = "Evope.log";
        private static readonly object lockObject = new object();

        public static void Debug(string message)
        {
            Append("DEBUG " + message);
        }

        public static void Write(string message)
        {
            Append(message);
        }

        public static void Write(Exception ex)
        {
            Append("ERROR " + ex);
        }

        private static void Append(string text)
        {
            lock (lockObject)
            {
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }
    }
}
