/*
 * Hosts EventDispatcher as a Windows service. OnStart creates fresh shared state and a thread-pool
 * timer that calls Process, and OnStop disposes that timer. The dispatcher is built once in the
 * constructor, so its last alarm ID and reconnect time survive a stop and restart.
 */
#define TRACE
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;
using log4net;
using System.Reflection;

namespace Symmetry_Ocularis_EventsService
{
    public partial class Symmetry_Ocularis_EventsService : ServiceBase
    {
        private StateObjClass StateObj;
        private EventDispatcher dispatcher;

        public Symmetry_Ocularis_EventsService()
        {
            InitializeComponent();
            dispatcher = new EventDispatcher();
        }
        
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected override void OnStart(string[] args)
        {
            Logger.Info("Service Start -----------------------------------------------------------");
            StateObj = new StateObjClass();
                      
            TimerCallback TimerDelegate = new TimerCallback(dispatcher.Process);
            // The first tick comes after 5000 ms, then one every 1000 ms; a tick that arrives
            // while Process is still running returns at once because of its lock.
            Timer TimerItem = new Timer(TimerDelegate, StateObj, 5000, 1000);
            // Keeping the timer in the state object holds a reference to it, so it is not
            // garbage-collected, and lets OnStop reach it.
            StateObj.TimerReference = TimerItem;
        }

        protected override void OnStop()
        {
            Logger.Info("Service Stop");
            // Disposing stops further ticks; a tick already running is not waited for.
            StateObj.TimerReference.Dispose();
        }
    }
}
