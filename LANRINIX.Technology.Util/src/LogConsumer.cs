/*
 * A base class that implements ILog by forwarding every Log call to the logger given to its
 * constructor, which is also exposed as LogProvider.
 */
namespace LANRINIX.Technology.Util
{
    public class LogConsumer : ILog
    {
        private ILog m_log;
        public ILog LogProvider
        {
            get { return m_log; }
        }

        public LogConsumer(ILog log)
        {
            m_log = log;           
        }

        #region ILog Members
        public void Log(string message, LogMessageType type)
        {
            m_log.Log(message, type);
        }
        #endregion

    }
}
