/*
 * Polls the Symmetry web service on each timer tick and forwards the new activity records it
 * returns to the Ocularis message queue. Process first compares a reload counter read from the
 * registry with the value it last acted on. When that counter has grown, or no web client or queue
 * exists yet, it rebuilds both, logs in through CreateSymService and re-sends the source
 * configuration. It then asks for activities newer than the last alarm ID seen, or newer than the
 * reconnect time on the first pass. Each record is checked against the per-event-type and
 * per-device selection flags in the registry before it is sent.
 */
using System;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceModel.Channels;
using System.Reflection;
using log4net;

namespace Symmetry_Ocularis_EventsService
{
    class EventDispatcher
    {
        /// <summary>
        /// Time of the last reconnection; it is the lower bound of the first query after a rebuild.
        /// </summary>
        DateTime startupTime;
        /// <summary>
        /// Highest AlarmID seen since the last reconnection; -1 means none yet, which switches the
        /// query to the time-based search.
        /// </summary>
        int lastEventId = -1;

        public void Process(Object StateObj)
        {
            // A zero timeout makes a tick return at once while the previous tick still holds the
            // lock on the shared state, so polls never overlap; the finally block releases the
            // lock.
            if (!Monitor.TryEnter(StateObj, 0)) return;
            StateObjClass State = (StateObjClass)StateObj;
            try
            {
                //try to get new reload value from registry
                String stringVal = State.Registry.Read(RegistryConstants.RELOAD_SETTINGS, "0");
                if (stringVal == null) stringVal = "0";
                // A non-numeric registry value makes Convert.ToInt64 throw, which falls to the
                // general catch below and forces re-registration.
                State.registerServerProduce = Convert.ToInt64(stringVal);
                
                //re-register if settings changed or server not open
                if(State.registerServerConsume < State.registerServerProduce || 
                    State.smsService == null || State.MSEventQueue == null)
                {
                    // Resetting both means events raised before this reconnection are not
                    // reported: a reload at 10:00 restarts the query from 10:00, not from the old
                    // lastEventId.
                    startupTime = DateTime.Now;
                    lastEventId = -1;
                    Logger.Info("registerServerConsume < registerServerProduce: "+State.registerServerConsume+" "+State.registerServerProduce);
                    // The old queue is closed before its replacement is built; the MSEventQueue
                    // constructor throws when the Ocularis GUID or host is missing from the
                    // registry.
                    if (State.MSEventQueue != null) State.MSEventQueue.CloseMSQueue();
                    State.MSEventQueue = new MSEventQueue();
                    
                    Logger.Info("Creating web service client");
                    // If this throws, registerServerConsume is left unchanged, so the next tick
                    // enters this block again and retries.
                    CreateSymService(State);
                
                    Logger.Info("Registering events with MSMQ");
                    State.MSEventQueue.RegisterServer();
                    Logger.Info("Registered events with MSMQ");
                    // This is recorded only after login and registration succeed. For example,
                    // produce 3 and consume 2 cause one rebuild; after it both are 3, and later
                    // ticks skip the block until the registry value changes.
                    State.registerServerConsume = State.registerServerProduce;
                    Logger.Info("Set registerServerConsume to "+State.registerServerConsume);
                }

                XML_ActivityRequest request = new XML_ActivityRequest();
                if(lastEventId < 0)
                { //initial state; only report events since startup
                    request.ActivitySearchMethod = enActivitySearchMethod.EnSearchActivityFromDateTime;
                    request.SearchActivityFromDateTime = startupTime;
                    request.SortOrder = enSortOrder.AscendingOrder;
                } else
                { //subsequent: events after the last one seen
                    request.ActivitySearchMethod = enActivitySearchMethod.EnSearchActivityFromTxnID;
                    // After seeing AlarmID 41, the next query starts at transaction 42; ascending
                    // order leaves lastEventId on the newest record.
                    request.SearchActivityFromTxnID = lastEventId+1;
                    request.SortOrder = enSortOrder.AscendingOrder;
                }
                
                XML_Activity[] activities = State.smsService.G4TGetActivity(request);
                
                // With nothing new, the return still runs the finally block, which releases the
                // lock.
                if (activities == null || activities.Length == 0) return;
                RegistryUtil regFilters = new RegistryUtil(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY);
                foreach (XML_Activity activity in activities)
                {
                    try //to process all events
                    {
                        Logger.Info(String.Format("Received event: AlarmID={0} type={1} description={2} deviceTypeEn={3} DeviceID={4} When={5}", 
                            activity.AlarmID, activity.ResponseMnemonic, activity.TxnConditionName, activity.DeviceTypeEnumerated, activity.DeviceID, activity.When));

                        // lastEventId advances before the filters and before sending, so a skipped
                        // or failed event is never requested again.
                        if (activity.AlarmID > lastEventId)
                            lastEventId = activity.AlarmID;
                        
                        // Unknown and Node records are rewritten to the system device, so they are
                        // checked against that device's selection key and GUID.
                        if (activity.DeviceTypeEnumerated == enDeviceTypes.Unknown || activity.DeviceTypeEnumerated == enDeviceTypes.Node)
                        {
                            Logger.Info("Device type Unknown or Node, redirect as system device event");
                            activity.DeviceTypeEnumerated = enDeviceTypes.Unknown;
                            activity.DeviceID = Symmetry_Ocularis_EventsService_Library.SymmetryConstants.SystemDeviceID;
                        }

                        //filter out unselected event types and devices
                        String eventSelected = regFilters.Read(
                            RegistryConstants.EVENTS + "\\" + activity.ResponseMnemonic, RegistryConstants.SELECTED, "");
                        // Only the exact string "true" counts; a missing key reads as empty and
                        // the event is dropped.
                        if (eventSelected != "true") { 
                            Logger.Info("Skipping event, event type not selected");
                            continue;
                        }

                        // The key path uses the numeric device type and the device ID, the same
                        // parts MSEventQueue uses to build GUIDs, so a passing event maps to a
                        // sensor that RegisterServer announced.
                        String deviceSelected = regFilters.Read(
                            RegistryConstants.DEVICES + "\\" + (int)activity.DeviceTypeEnumerated + "\\" + activity.DeviceID, RegistryConstants.SELECTED, "");
                        if (deviceSelected != "true") { 
                            Logger.Info("Skipping event, device not selected");
                            continue;
                        }
                        
                        //post event to queue
                        State.MSEventQueue.SendEvent(activity);
                    }
                    catch (Exception e)
                    {
                        // A failure is confined to one record, so the rest of the batch is still
                        // handled.
                        Logger.Error("Rejecting event for exception: " + e.Message, e);
                    }
                }

            }
            catch (MissingCredentialException)
            {
                // These three cases only log and leave the registration counters untouched.
                Logger.Error("Symmetry user name or password is missing");
            }
            catch (UriFormatException)
            {
                Logger.Error("Symmetry host address is missing");
            }
            catch (EndpointNotFoundException)
            {
                Logger.Error("Symmetry host not found at specified address");
            }
            catch (Exception e)
            {
                // Any other failure, including a failed query or send, sets the consumed counter
                // to -1. The registry reload value, 0 by default, is then larger, so the next tick
                // rebuilds the client and queue.
                Logger.Error("Exception in Process(): "+e.Message, e);
                //force re-registration on the next run
                State.registerServerConsume = -1;
            } finally
            {
                Monitor.Exit(StateObj);
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reads the Symmetry connection settings from the state's registry, builds an SSL or
        /// plain-HTTP endpoint, replaces any existing client and logs in. Throws
        /// MissingCredentialException when the user name or password is blank.
        /// </summary>
        private void CreateSymService(StateObjClass State) {
            RegistryUtil reg = State.Registry;
            String hostAddress = reg.Read(RegistryConstants.SYMMETRY, RegistryConstants.HOST_ADDRESS, "");
            String userName = reg.Read(RegistryConstants.SYMMETRY, RegistryConstants.USER_NAME, "");
            String password = reg.Read(RegistryConstants.SYMMETRY, RegistryConstants.PASSWORD, "");
            if (!String.IsNullOrWhiteSpace(password)) {
                // The stored password is decrypted only when present, so an empty value stays
                // empty and fails the check below.
                password = reg.Decrypt(password);
            }
            // A missing setting defaults to "true", so SSL stays on unless the setting holds some
            // other text.
            bool sslEnabled = reg.Read(RegistryConstants.SYMMETRY, RegistryConstants.SSL_ENABLED, "true") == "true";

            if (String.IsNullOrWhiteSpace(userName) || String.IsNullOrWhiteSpace(password)) {
                throw new MissingCredentialException();
            }

            String address;
            if (sslEnabled)
            { //symmetry server uses SSL
                address = "https://" + hostAddress + SmsWebService.SYMMETRY_SERVICE_NAME;
                Logger.Info("Connecting to Symmetry using SSL: user=" + userName + " url=" + hostAddress);
            }
            else
            { //symmetry server does not use SSL
                address = "http://" + hostAddress + SmsWebService.SYMMETRY_SERVICE_NAME;
                Logger.Info("Connecting to Symmetry unsecured: user=" + userName + " url=" + hostAddress);
            }
            // The endpoint identity expects the service to present this DNS name, which need not
            // match the host address in the URL.
            EndpointIdentity epi = EndpointIdentity.CreateDnsIdentity("SMSXMLWebSite");
            Uri uri = new Uri(address);
            EndpointAddress endpoint = new EndpointAddress(uri, epi, new AddressHeader[0]);

            String bindingConfig = sslEnabled ? "WSHttpBinding_ISMSXMLWebServiceSecure" : "WSHttpBinding_ISMSXMLWebService";
            // Abort drops the old channel without waiting for a graceful close, so a faulted
            // client cannot hold up the reconnect.
            if (State.smsService != null) State.smsService.Abort();
            State.smsService = new SMSXMLWebServiceClient(bindingConfig, endpoint);

            State.smsService.ClientCredentials.UserName.UserName = userName;
            State.smsService.ClientCredentials.UserName.Password = password;
            // Chain trust accepts the server certificate only if it chains to a trusted root.
            State.smsService.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                X509CertificateValidationMode.ChainTrust;

            // A login failure propagates to Process, where a general exception forces a retry on
            // the next tick.
            State.smsService.G4TLogin();
            Logger.Info("Connected to Symmetry");
        }
    }

    /// <summary>
    /// Thrown by CreateSymService when credentials are blank; Process catches it by type to log a
    /// specific message.
    /// </summary>
    public class MissingCredentialException: Exception
    {
        public MissingCredentialException()
        {
        }
    }
}
