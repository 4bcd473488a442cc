/*
 * Wraps the Ocularis event queue, reached over MSMQ, and turns Symmetry data into the messages
 * Ocularis expects. The constructor loads the source GUID, source name and Ocularis host from the
 * registry and opens the remote private queue. RegisterServer sends a SourceSetup listing every
 * selected device as a sensor, with all selected event types attached. SendEvent then posts each
 * activity as a GenericEvent whose GUID is built from the same device type, device ID and event
 * ID, so Ocularis can match it to a registered sensor event.
 */
using System;
using System.Diagnostics;
using EventTypes;
using System.Collections.Generic;
using System.Messaging;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;
using Microsoft.Win32;
using System.Security;
using log4net;
using System.Reflection;

namespace Symmetry_Ocularis_EventsService
{
    public class MSEventQueue
    {
        /// <summary>
        /// Created lazily by InitMSQueue and set back to null by CloseMSQueue; SendEvent does
        /// nothing while it is null.
        /// </summary>
        MessageQueue _OcularisMSMQ;
        
        /// <summary>
        /// Reused for every registration; only m_strConfig changes between sends.
        /// </summary>
        private  EventTypes.SourceSetup _eventSource= new EventTypes.SourceSetup();
        /// <summary>
        /// Prefix of every device and event GUID; construction fails without it.
        /// </summary>
        private String ThirdPartySourceGuid;
        private String hostAddress;
        
        public MSEventQueue()
        {
            try
            {
                Logger.Info("Entering MSEventQueue");
                RegistryUtil reg = new RegistryUtil(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY);
                Logger.Info("Loaded Registry");
                ThirdPartySourceGuid = reg.Read(RegistryConstants.OCULARIS_PATH, RegistryConstants.SOURCE_GUID, "");
                // A missing GUID aborts construction, so the caller gets no queue at all.
                if (ThirdPartySourceGuid == null || ThirdPartySourceGuid == "")
                {
                    throw new Exception("No GUID in registry");
                }
                String sourceName = reg.Read(RegistryConstants.OCULARIS_PATH, RegistryConstants.SOURCE_NAME, "");
                if (sourceName == null || sourceName == "")
                {
                    Logger.Info("No source name in registry, using default");
                    sourceName = "Symmetry";
                }
                _eventSource.m_strName = sourceName;
                _eventSource.m_strGuid = ThirdPartySourceGuid;

                _eventSource.m_iSourceType = 2;

                Logger.Info("Ocularis server settings");
                Logger.Info("Name: " + _eventSource.m_strName);
                Logger.Info("GUID: " + _eventSource.m_strGuid);

                hostAddress = reg.Read(RegistryConstants.OCULARIS_PATH, RegistryConstants.HOST_ADDRESS, "");
                Logger.Info("Ocularis hostAddress: " + hostAddress);
                if (hostAddress == null || hostAddress == "")
                {
                    throw new Exception("Null Ocularis hostAddress in registry");
                }

                InitMSQueue();
            }
            catch (Exception e)
            {
                Logger.Error("MSEventQueue Error", e);
                // The error is logged here and rethrown, and EventDispatcher's handler decides
                // whether to retry.
                throw e;
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private void InitMSQueue()
        {
            if(_OcularisMSMQ == null) {
                // A direct TCP format name addresses the private queue on the Ocularis host by its
                // address, without a directory lookup.
                _OcularisMSMQ = new MessageQueue("FormatName:DIRECT=TCP:" + hostAddress + "\\PRIVATE$\\onssieventqueue");
                _OcularisMSMQ.Formatter = new XmlMessageFormatter(new Type[] { typeof(string) });
            }
        }
           
        public void SendEvent(XML_Activity activity)
        {
            // With no open queue, the event is dropped without an error.
            if (_OcularisMSMQ == null)
            {
                Logger.Info("No queue created");
                return;
            }
            try
            {
                // These parts match the registry subkey names that RegisterServer iterates, so
                // this GUID equals one it registered. For example, source GUID G, type 5, device
                // 12 and mnemonic ACC give G_5_12_ACC.
                String eventGuid = ToDeviceEventGuid(((int)activity.DeviceTypeEnumerated)+"", activity.DeviceID+"", activity.ResponseMnemonic+"");
       
                GenericEvent evt = new GenericEvent();
                evt.m_strDesc = activity.TxnConditionName;
                evt.m_strServerGuid = ThirdPartySourceGuid;
                evt.m_strEventGuid = eventGuid;
                // The time is converted to UTC and formatted with the default ToString, so its
                // text follows the current culture of the service process.
                evt.m_strTimestamp = activity.When.ToUniversalTime().ToString();   
                Logger.Info("SendEvent:" + " m_strDesc=" + evt.m_strDesc + " m_strServerGuid=" + evt.m_strServerGuid + " m_strEventGuid=" + evt.m_strEventGuid + " m_strTimestamp=" + evt.m_strTimestamp);
                _OcularisMSMQ.Send(evt);
            }
            catch (Exception e)
            {
                Logger.Error("SendEvent Exception:", e);
                // Rethrown so the dispatcher logs it against this one event and moves on to the
                // next.
                throw e;
            }
        }
        
        /// <summary>
        /// Builds the source XML from the registry and sends it with the SourceSetup; Process calls
        /// this after each reconnect.
        /// </summary>
        public void RegisterServer()
        {
            Logger.Info("RegisterServer");
            Logger.Info("RegisterServer: querying registry");
            RegistryKey allDevicesKey = Registry.LocalMachine.OpenSubKey
                (RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY + "\\" + RegistryConstants.DEVICES);
            RegistryKey allEventTypesKey = Registry.LocalMachine.OpenSubKey
                (RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY + "\\" + RegistryConstants.EVENTS);
            Logger.Info("RegisterServer: allDevicesKey="+allDevicesKey+" allEventTypesKey="+allEventTypesKey);
            String xml = "";
            xml += "<source>\n";

            // If either the devices key or the events key is missing, the XML holds only the empty
            // source element and is still sent.
            if (allEventTypesKey != null && allDevicesKey != null) {   
                //get selected events
                Dictionary<String, String> selectedEvents = new Dictionary<String, String>(); 
                foreach (String eventId in allEventTypesKey.GetSubKeyNames()) {
                    RegistryKey eventKey = allEventTypesKey.OpenSubKey(eventId);
                    String selected = (String)eventKey.GetValue(RegistryConstants.SELECTED, "");
                    String name = (String)eventKey.GetValue(RegistryConstants.NAME, "missing");
                    eventKey.Close();
                    if (selected == "true") { 
                        Logger.Info("Selected EventId=" + eventId + " name=" + name);
                        selectedEvents.Add(eventId, name);    
                    }
                }
                //get selected devices   
                foreach (String deviceType in allDevicesKey.GetSubKeyNames()) 
                {
                    RegistryKey deviceTypeKey = allDevicesKey.OpenSubKey(deviceType);
                    foreach (String deviceId in deviceTypeKey.GetSubKeyNames()) 
                    {
                        RegistryKey deviceKey = deviceTypeKey.OpenSubKey(deviceId);
                        String selected = (String)deviceKey.GetValue(RegistryConstants.SELECTED, "");
                        String name = (String)deviceKey.GetValue(RegistryConstants.NAME, "");
                        deviceKey.Close();
                        if (selected == "true") {
                            Logger.Info("Selected deviceType=" + deviceType + " deviceId=" + deviceId + " name=" + name);
                            //report device
                            xml += " <sensor name=\"" + SecurityElement.Escape(name) + "\">\n";
                            xml += "  <guid>" + ToDeviceGuid(deviceType, deviceId) + "</guid>\n";
                            //report selected events  
                            foreach (KeyValuePair<String, String> entry in selectedEvents) {
                                // Every event is reported in the VMD category, whatever its
                                // Symmetry type.
                                xml += "  <event><name>" + SecurityElement.Escape(entry.Value) + "</name><category>VMD</category><guid>" + ToDeviceEventGuid(deviceType, deviceId, entry.Key) + "</guid></event>\n";    
                            }
                            xml += "</sensor>\n"; 
                        }
                    }
                    deviceTypeKey.Close();
                }            
            }  
            // Both keys are closed here, after the loops, whether or not they were used.
            if (allEventTypesKey != null) allEventTypesKey.Close();
            if (allDevicesKey != null) allDevicesKey.Close();

            xml += "</source>\n";

            Logger.Info("Registering to Ocularis:\n"+xml);
            try
            {
                _eventSource.m_strConfig = xml;
                //report xml to MSMQ
                InitMSQueue();
                Logger.Info("Sending event source...");
                _OcularisMSMQ.Send(_eventSource);
                Logger.Info("Event source sent successfully.");
            }
            catch (Exception e)
            {
                Logger.Error("Failed to send event source." + e.Message);
                // Rethrown after logging; Process's general handler then forces re-registration on
                // the next tick.
                throw;
            }
        }


        /// <summary>
        /// Sensor GUID format is sourceGuid_deviceType_deviceId.
        /// </summary>
        private  String ToDeviceGuid(String deviceType, String deviceId) {
            return ThirdPartySourceGuid+"_" + deviceType + "_" + deviceId;
        }

        /// <summary>
        /// The event GUID extends the sensor GUID with the event ID, so each device and event pair
        /// has its own GUID.
        /// </summary>
        private String ToDeviceEventGuid(String deviceType, String deviceId, String eventId) {
            return ThirdPartySourceGuid+"_" + deviceType + "_" + deviceId + "_" + eventId;
        }

        /// <summary>
        /// Closes and disposes the queue and clears the field. Errors are only traced, so the
        /// replacement in EventDispatcher goes ahead even if closing fails.
        /// </summary>
        public void CloseMSQueue()
        {
            if (_OcularisMSMQ != null)
            {
                try
                {
                    _OcularisMSMQ.Close();
                    _OcularisMSMQ.Dispose();
                    _OcularisMSMQ = null;
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine("Exception: " + ex.Message);
                }
            }
        }

     

    }
}
