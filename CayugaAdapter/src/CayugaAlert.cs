/*
 * Adapts a business-logic LightweightEntity into an alert that is also a device and browseable
 * item. The entity supplied through Load backs the display name and ID; the other answers are
 * fixed: external-event category, no history, not manual, not realtime.
 */
using System;
using System.Collections.Generic;
using Veldezo;
using System.Diagnostics;
using SeeTec.BusinessLogic;

namespace CayugaAdapter
{
    public class CayugaAlert : IAlert, IDevice, IBrowseable
    {

        private SeeTec.BusinessLogic.LightweightEntity _alertEntity;

        /// <summary>
        /// Load is the only place the entity is assigned, so it must run before GetDisplayName or
        /// GetID, which dereference it and would throw on null.
        /// </summary>
        internal void Load( SeeTec.BusinessLogic.LightweightEntity en )
        {
            _alertEntity = en;
        }

        #region IAlert Members

        public SeeTec.BusinessLogic.LightweightEntity GetLightWeightEntity()
        {
            return _alertEntity;
        }

        public Veldezo.AlertCategory GetAlertCategory()
        {
            return AlertCategory.ExternalEvent;
        }

        public IEnumerable<DateTime> GetHistory(DateTime dtStart, DateTime dtStop, int iMaxEvents)
        {
            throw new NotImplementedException();
        }

        public bool HasHistory()
        {
            return false;
        }

        public bool IsManual()
        {
            return false;
        }

        public bool IsRealtime()
        {
            return false;
        }

        public event AlertReceived OnAlertReceived;

        /// <summary>
        /// Manual triggering is unsupported here: the call only writes a trace message, raises no
        /// event and changes no state.
        /// </summary>
        public void Trigger()
        {
            Trace.WriteLine( "unable to manually trigger these alerts" );
        }

        #endregion

        #region IDevice Members

        public string GetDisplayName()
        {
            return _alertEntity.Name;
        }

        public string GetID()
        {
            return _alertEntity.ID.ToString();
        }

        #endregion

        #region IBrowseable Members

        public string GetTimelineUrl()
        {
            return "";
        }

        #endregion
    }
}
