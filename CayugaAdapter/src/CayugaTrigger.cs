/*
 * Presents one button entity as a manual trigger. Trigger runs the button's action, the display
 * name is the entity's localized name, and the ID comes from the adapter. There is no history, and
 * nothing in this class raises OnAlertReceived.
 */
using System;
using System.Collections.Generic;

using SeeTec.BusinessLogic;
using Veldezo;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    class CayugaTrigger : ITrigger
    {
        internal LightweightEntity _entity;
        internal CayugaAdapter _adapter;
        internal Button _hwEntity;
        /// <summary>
        /// Must be called before any other member, because each of them reads these fields.
        /// </summary>
        public void Load(LightweightEntity en, CayugaAdapter parent, Button hwEntity)
        {
            _hwEntity = hwEntity;
            _entity = en;
            _adapter = parent;
        }

        /// <summary>
        /// Calls the button entity directly and does not go through _entity or _adapter.
        /// </summary>
        public void Trigger()
        {
            _hwEntity.DoButtonAction();
            
        }


     
    
        public string GetDisplayName()
        {
            return _entity.LocalizedName;
        }

        public string GetID()
        {
            return _adapter.CreateTriggerID(_entity.ID);
        }

        public bool IsOutput
        {
            get { return true;}
        }


        public AlertCategory GetAlertCategory()
        {
            return AlertCategory.EXTERNAL;
        }

        public IEnumerable<DateTime> GetHistory(DateTime dtStart, DateTime dtStop, int iMaxEvents)
        {
            return new List<DateTime>();
        }

        public bool HasHistory()
        {
            return false;
        }

        public bool IsManual()
        {
            return true;
        }

        public bool IsRealtime()
        {
            return false;
        }

        private AlertReceived _onAlertReceived;
        /// <summary>
        /// Lock-free accessors that retry CompareExchange until the delegate swap succeeds.
        /// </summary>
        public event AlertReceived OnAlertReceived
        {
            add
            {
                AlertReceived newEventHandler;
                AlertReceived origEventHandler;
                do
                {
                    origEventHandler = this._onAlertReceived;
                    newEventHandler = (AlertReceived)System.Delegate.Combine(origEventHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._onAlertReceived, newEventHandler, origEventHandler) != origEventHandler);

            }
            remove
            {
                AlertReceived newEventHandler;
                AlertReceived origEventHandler;
                do
                {
                    origEventHandler = this._onAlertReceived;
                    newEventHandler = (AlertReceived)System.Delegate.Remove(origEventHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._onAlertReceived, newEventHandler, origEventHandler) != origEventHandler);
            }
        }

        public string GetTimelineUrl()
        {
            return "";
        }
    }
}
