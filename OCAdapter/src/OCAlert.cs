/*
 * Wraps one alert source described by a SourceInfo and forwards its live actions to a peer IAlert,
 * which the NVR wrapper looks up by the source's GUID. Load must run first, because the ID, the
 * display name and the peer lookup all read the stored SourceInfo and wrapper. Trigger, GetHistory
 * and GetTimelineUrl go through MakePeer, which fetches the peer once and then caches it.
 */
using Veldezo;
using System;
using System.Collections.Generic;
using OCAdapter.OCService;
using System.Diagnostics;

namespace OCAdapter
{
     class OCAlert : IAlert, IDevice, IBrowseable
    {
        private SourceInfo _info;
        private OCAdapter _parent;
        private OCNVRWrapper _nvr;
        private IAlert _peer;
        private bool _bIsManual;

        internal bool Load(SourceInfo info, OCAdapter parent, OCNVRWrapper nvr)
        {
            _info = info;
            _parent = parent;
            _nvr = nvr;

            return true;
        }

        /// <summary>
        /// After the first successful lookup the peer is cached. When GetAlert returns null,
        /// nothing is cached, so the next call asks the wrapper again.
        /// </summary>
        private bool MakePeer()
        {
            if (_peer != null)
                return true;

            _peer = _nvr.GetAlert(GetID());

            return _peer != null;

        }

        #region Implementation of IAlert

        public bool IsRealtime()
        {
            return false;
        }
        public AlertCategory GetAlertCategory()
        {
            return AlertCategory.Unknown;
        }
         public bool HasHistory()
         {
              return true;
         }
        /// <summary>
        /// Any exception from the lookup or from the peer is caught and written as a trace warning,
        /// so a failed trigger never reaches the caller.
        /// </summary>
        public void Trigger()
        {
            try
            {
                if (MakePeer())
                {
                    _peer.Trigger();
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("failed to trigger alert " + ex.Message);
            }
        }

        public bool IsManual()
        {
            return _bIsManual;
        }
        public bool Manual
        {
            get
            {
                return _bIsManual;
            }

            set
            {
                _bIsManual = value;
            }
        }
        public event AlertReceived OnAlertReceived;
        /// <summary>
        /// Returns null rather than an empty sequence when no peer can be found.
        /// </summary>
        public IEnumerable<DateTime> GetHistory(DateTime dtStart, DateTime dtStop, int iMaxEvents)
        {
            return !MakePeer() ? null : _peer.GetHistory(dtStart, dtStop, iMaxEvents);
        }

        #endregion
        #region Implementation of IDevice

        public string GetID()
        {
            return _info.GUID;
        }

        #endregion

        #region Implementation of IBrowseable

        public string GetDisplayName()
        {
            return _info.Label;
        }

        /// <summary>
        /// The peer must also implement IBrowseable, because the cast here requires it.
        /// </summary>
        public string GetTimelineUrl()
        {
            return !MakePeer() ? null : ((IBrowseable)_peer).GetTimelineUrl();
        }       
        #endregion

        internal int GetOCID()
        {
            return _info.SourceID;
        }

        public override string ToString()
        {
            return GetDisplayName();
        }
    }
}
