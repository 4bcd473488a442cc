/*
 * Holds one device's status record and serves it through the ISystemStatus getters. Both
 * constructors set _state from the record's status code, so the cached state and the record start
 * out matching. The second constructor builds a fresh record stamped with the current UTC time.
 * SetSystemState goes through the State setter, which writes any new code and time into that same
 * record, and GetSystemStatusInfo hands the record to internal callers.
 */
using System;

namespace OCAdapter
{
    /// <summary>
    /// Wraps a SystemStatusInfo record and writes state changes straight into it, so the record
    /// returned by GetSystemStatusInfo always reflects the latest state.
    /// </summary>
    public class OCSystemStatus : Veldezo.ISystemStatus
    {
        Veldezo.SystemState _state;
        private Veldezo.SystemState State
        {
            get { return _state; }
            set
            {
                // Only a real change stamps the update time and status code; setting the same
                // state again leaves the last update time untouched.
                if (value != _state)
                {
                    _state = value;
                    // Stored in UTC; GetLastUpdateTime returns it unchanged.
                    Info.SystemStatusLastUpdate = System.DateTime.Now.ToUniversalTime();
                    Info.SystemStatusDeviceStatus = (int)(value);
                }
            }

        }
        global::OCAdapter.OCService.SystemStatusInfo Info;
        public OCSystemStatus(global::OCAdapter.OCService.SystemStatusInfo info)
        {
            Info = info;
            // Mirroring the record's code means a later SetSystemState with that same value counts
            // as no change and keeps the existing timestamp.
            _state = (Veldezo.SystemState)info.SystemStatusDeviceStatus;
        }

        public OCSystemStatus(int dbID, string guid, int type, int status, string comment)
        {
            Info = new OCService.SystemStatusInfo()
            {
                SystemStatusID = dbID,
                SystemStatusDeviceGUID = guid,
                SystemStatusDeviceType = type,
                SystemStatusLastUpdate = System.DateTime.Now.ToUniversalTime(),
                SystemStatusComments = comment,
                SystemStatusDeviceStatus = status
            };
            _state = (Veldezo.SystemState)status;

        }

        #region ISystemStatus Members

        public void SetSystemState(Veldezo.SystemState state)
        {
            State = state;
        }
       
        public Veldezo.SystemType GetSystemType()
        {
            // The stored int is cast without a range check, so an unknown code comes back as an
            // unnamed enum value.
            return (Veldezo.SystemType)Info.SystemStatusDeviceType;
        }

        public string GetSystemGUID()
        {
            return Info.SystemStatusDeviceGUID;
        }

        public Veldezo.SystemState GetStatus()
        {
            // Reads the cached _state, not the record; they agree while the record changes only
            // through State.
            return _state;
        }
        public string GetLastComment()
        {
            return Info.SystemStatusComments;
        }

        public DateTime GetLastUpdateTime()
        {
            return Info.SystemStatusLastUpdate;
        }



        #endregion

        internal OCService.SystemStatusInfo GetSystemStatusInfo()
        {
            return Info;
        }
    }
}
