/*
 * Presents one CayugaOutput as a manual alert in a single mode: On opens it, Off closes it, and
 * Pulse pulses it for the default 10 s. Both the ID and the display name end with the mode name,
 * so the three alerts over one output can be told apart. There is no history, and nothing in this
 * class raises OnAlertReceived.
 */
using System;
using System.Collections.Generic;

using Veldezo;
using SeeTec.BusinessLogic;
namespace CayugaAdapter
{
      class CayugaOutputAlert : IOutputAlert, IAlert, IDevice, IBrowseable
    {
        internal CayugaOutput _output;
        internal CayugaAdapter _adapter;
        internal Mode _mode;
        
        /// <summary>
        /// The enum member name, for example "Pulse", so an ID reads like "&lt;output
        /// id&gt;:Pulse".
        /// </summary>
        private String PostFix
        {
            get {return _mode.ToString();}
        }


        public string GetDisplayName()
        {
            return _output.GetDisplayName() + " " + PostFix;
        }

        public string GetID()
        {
            return _output.GetID() + ":" + PostFix;
        }

        public bool IsOutput
        {
            get { return true; }
        }


        public AlertCategory GetAlertCategory()
        {
            return AlertCategory.OTHER;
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

        public void Trigger()
        {
            // A mode value outside the three named members does nothing.
            switch (_mode)
            {
                case Mode.On:
                    _output.Open();
                    break;
                case Mode.Off:
                    _output.Close();
                    break;
                case Mode.Pulse:
                    _output.Pulse();
                    break;
            }
        }

        public string GetTimelineUrl()
        {
            return "";
        }




        internal enum Mode
        {
            On,
            Off,
            Pulse
        }
    }
}
