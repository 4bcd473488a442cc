using System.Collections.Generic;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;
using System.Threading;

namespace Symmetry_Ocularis_EventsService
{
    class StateObjClass
    { // Used to hold this service instance's state.
        public RegistryUtil Registry = new RegistryUtil(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY);
        public Timer TimerReference; // To hold a reference to the associated Timer object.
        public long registerServerProduce;
        public long registerServerConsume = -1;
        public MSEventQueue MSEventQueue; 
        public SMSXMLWebServiceClient smsService;

        public HashSet<long> serialNbrs = new HashSet<long>();
    }
}
