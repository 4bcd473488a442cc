/*
 * Drives a relay through two entity actions: Open triggers the action of _high and Close triggers
 * the action of _low, and errors from either are only logged. Pulse opens the relay and starts a
 * timer that ticks once a second and closes the relay when the off time has passed. A pulse that
 * comes while the timer runs only moves the off time later. IsOpen and IsClosed always report
 * false.
 */
using System;

using Veldezo;
using System.Diagnostics;
using System.Threading;

using SeeTec.BusinessLogic;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaOutput : IRelay, IRelay2
    {
        /// <summary>
        /// Either entity may be null, and then Open or Close does nothing.
        /// </summary>
        internal LightweightEntity _high;
        internal LightweightEntity _low;
        internal CayugaAdapter _adapter;

         public CayugaOutput()
        {
        }

         public void Close()
         {
             try
             {
                 Trace.WriteLine("Closing " + GetDisplayName());
                 if (_low != null)
                 {
                     _adapter.Install.EntityAgent.TriggerAction(_low.ID);

                 }
             }
             catch (Exception e)
             {
                 Trace.WriteLine("failed to close relay " + e.Message);
             }
         }

         public void Open()
         {
             try
             {
                 Trace.WriteLine("Opening " + GetDisplayName());
                 if (_high != null)
                 {
                     _adapter.Install.EntityAgent.TriggerAction(_high.ID);

                 }
             }
             catch (Exception e)
             {
                 Trace.WriteLine("failed to open relay " + e.Message);
             }
         }

         /// <summary>
         /// UTC time after which the timer closes the relay.
         /// </summary>
         DateTime _offTime = DateTime.MinValue;

         /// <summary>
         /// Not null exactly while a pulse is pending. Pulse and onTimer both check it under the
         /// same lock.
         /// </summary>
         Timer _pingPongTimer;
       
         public void Pulse(TimeSpan ts)
         {
             lock (this)
             {
                 if (_pingPongTimer != null)
                 {
                     // The extension is added to the old off time, not to now. Example: Pulse(10
                     // s) at t0 sets t0+10; a second Pulse(10 s) at t0+3 moves it to t0+20.
                     _offTime = _offTime + ts;
                     return;
                 }
                 this.Open();
                 _offTime = DateTime.UtcNow + ts;
                 // The check runs every 1000 ms, so the relay closes up to about a second after
                 // the off time.
                 _pingPongTimer = new Timer(onTimer,this,1000,1000);
             }
         }

         void onTimer(Object context)
         {
             // The context is this object, so this is the same lock that Pulse takes.
             lock (context)
             {
                 // Covers a callback that was already queued when another callback disposed the
                 // timer.
                 if (_pingPongTimer == null)
                 {
                     Trace.WriteLine("whats WRONG with .NET");
                     return;
                 }

                 if (DateTime.UtcNow > _offTime)
                 {
                     this.Close();
                    
                     // Stops further callbacks before the timer is disposed.
                     _pingPongTimer.Change(-1, -1);

                     _pingPongTimer.Dispose();
                     _pingPongTimer = null;
                 }
             }
         }

         public void Pulse()
         {
             Pulse(TimeSpan.FromSeconds(10));
         }

         /// <summary>
         /// Only the first matching prefix is removed. Example: "OPEN: Door" becomes "Door".
         /// </summary>
         public string Sanitize(string name)
         {
             if (name.StartsWith("CLOSE: "))
             {
                 return name.Substring("CLOSE: ".Length);
             }

             if (name.StartsWith("OPEN: "))
             {
                 return name.Substring("OPEN: ".Length);
             }

             return name;
         }

         public string GetDisplayName()
         {
             if (_high != null)
             {
                 return Sanitize(_high.Name);
             }
             if (_low != null)
             {
                 return Sanitize(_low.Name);
             }

             return "No name";
         }

         public string GetID()
         {
             String high = "";
             if (_high != null)
             {
                 high = _high.ID.ToString();
             }
             String low = "";
             if (_low != null)
             {
                 low = "-" + _low.ID.ToString();
             }

             // Example: high 5 and low 7 give "5-7", high only gives "5", and low only gives "-7"
             // before the adapter builds the ID.
             return _adapter.CreateOutputID(high + low);
         }

         public bool IsClosed()
         {
             return false;
         }

         public bool IsOpen()
         {
             return false;
         }
    }
}
