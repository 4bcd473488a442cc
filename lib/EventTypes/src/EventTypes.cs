using System;

namespace EventTypes
{
    // An event source announced to the base server's event queue; m_strConfig lists its sensors and events.
    [Serializable]
    public class SourceSetup
    {
        public string m_strName;
        public string m_strGuid;
        public int m_iSourceType;
        public string m_strConfig;
    }

    // One event of a registered source, sent to the base server's event queue.
    [Serializable]
    public class GenericEvent
    {
        public string m_strDesc;
        public string m_strServerGuid;
        public string m_strEventGuid;
        public string m_strTimestamp;
    }
}
