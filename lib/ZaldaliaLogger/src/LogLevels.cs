namespace ZaldaliaLogger
{
    /// <summary>
    /// Severity of a log line. The callers spell the levels in two styles (L_DEBUG, WARN).
    /// </summary>
    public enum LogLevels
    {
        L_DEBUG = 0,
        WARN = 1,
    }
}
