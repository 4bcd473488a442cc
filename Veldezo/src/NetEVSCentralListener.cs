/*
 * Holds identity and connection state for one recorder: its IP, name and GUID, plus a status that
 * starts as NOT_INITIALIZED. Two public alert fields, for lost and regained connection, stay null
 * until assigned. The class has no behaviour of its own; other code reads and sets these values.
 */
using ZaldaliaLogger;

namespace Veldezo
{
    public class NetEVSCentralListener
    {
        #region Logger
        private static ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter", false);
        #endregion

        public enum RecorderState
        {
            /// <summary>
            /// Values are fixed explicitly, so the default value of this type, 0, is
            /// NOT_INITIALIZED.
            /// </summary>
            NOT_INITIALIZED = 0,
            ONLINE = 1,
            OFFLINE = 2
        }

        public NetEVSAlert m_lostConnectionAlert = null;
        public NetEVSAlert m_gotConnectionAlert = null;
        private string m_strRecorderIP;
        private string m_strRecorderName;
        private string m_strRecorderGuid;

        private RecorderState m_RecorderState = RecorderState.NOT_INITIALIZED;
        public string RecorderIP
        {
            get { return m_strRecorderIP; }
            set { m_strRecorderIP = value; }
        }

        public string RecorderName
        {
            get { return m_strRecorderName; }
            set { m_strRecorderName = value; }
        }

        public string RecorderGuid
        {
            get { return m_strRecorderGuid; }
            set { m_strRecorderGuid = value; }
        }

        public RecorderState RecorderStatus
        {
            get { return m_RecorderState; }
            set { m_RecorderState = value; }
        }
    }
}
