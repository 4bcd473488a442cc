using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ZaldaliaLogger
{
    /// <summary>
    /// One named log per process, shared by every caller that asks for the same name. Each line
    /// goes to Trace at once and is kept in a buffer that is appended to the file
    /// &lt;name&gt;.log in the folder named by ZALDALIA_LOG_DIR (else the temp folder). With
    /// autoFlush the buffer is written after each line; otherwise on FlushToLog, when it holds
    /// 100 lines, and when the process exits.
    /// </summary>
    public class LoggerWrapper
    {
        private const int MaxBufferedLines = 100;
        private static readonly Dictionary<string, LoggerWrapper> s_instances = new Dictionary<string, LoggerWrapper>(StringComparer.OrdinalIgnoreCase);

        private readonly string m_strName;
        private readonly string m_strPath;
        private readonly List<string> m_buffer = new List<string>();
        private bool m_bAutoFlush;

        private LoggerWrapper(string name, bool autoFlush)
        {
            m_strName = name;
            m_bAutoFlush = autoFlush;
            string dir = Environment.GetEnvironmentVariable("ZALDALIA_LOG_DIR");
            if (String.IsNullOrEmpty(dir))
                dir = Path.GetTempPath();
            m_strPath = Path.Combine(dir, name + ".log");
            AppDomain.CurrentDomain.ProcessExit += delegate { FlushToLog(); };
        }

        public static LoggerWrapper GetInstance(string name)
        {
            return GetInstance(name, true);
        }

        /// <summary>
        /// A later call for the same name with autoFlush set turns it on for the shared log.
        /// </summary>
        public static LoggerWrapper GetInstance(string name, bool autoFlush)
        {
            lock (s_instances)
            {
                LoggerWrapper logger;
                if (!s_instances.TryGetValue(name, out logger))
                {
                    logger = new LoggerWrapper(name, autoFlush);
                    s_instances.Add(name, logger);
                }
                else if (autoFlush)
                    logger.m_bAutoFlush = true;
                return logger;
            }
        }

        public void WriteLine(string message)
        {
            WriteLine(message, LogLevels.L_DEBUG);
        }

        public void WriteLine(Exception e)
        {
            WriteLine(e == null ? "null exception" : e.ToString(), LogLevels.WARN);
        }

        public void WriteLine(string message, LogLevels level)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + m_strName + ": " + message;
            Trace.WriteLine(line);
            bool flush;
            lock (m_buffer)
            {
                m_buffer.Add(line);
                flush = m_bAutoFlush || m_buffer.Count >= MaxBufferedLines;
            }
            if (flush)
                FlushToLog();
        }

        /// <summary>
        /// Appends the buffered lines to the file. A file that cannot be written keeps the lines
        /// for the next try; logging never throws to its caller.
        /// </summary>
        public void FlushToLog()
        {
            lock (m_buffer)
            {
                if (m_buffer.Count == 0)
                    return;
                try
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string line in m_buffer)
                        sb.AppendLine(line);
                    File.AppendAllText(m_strPath, sb.ToString());
                    m_buffer.Clear();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("LoggerWrapper: cannot write " + m_strPath + ": " + e.Message);
                }
            }
        }
    }
}
