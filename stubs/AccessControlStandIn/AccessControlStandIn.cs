// Stand-in for the access-control server's XML web service (for 010's events service): a WCF ServiceHost
// on 127.0.0.1 (basicHttpBinding) that accepts G4TLogin and answers G4TGetActivity from a data file,
// read anew on each call, so appending a line adds an event. Each line:
//   AlarmID;When (ISO 8601);device type (enDeviceTypes name);DeviceID;ResponseMnemonic;TxnConditionName
// Usage: AccessControlStandIn.exe [port] [data file]   (defaults 8731, activities.txt beside the exe)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;

namespace AccessControlStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SMSXMLWebService : ISMSXMLWebService
    {
        private readonly string dataFile;

        public SMSXMLWebService(string dataFile)
        {
            this.dataFile = dataFile;
        }

        public void G4TLogin()
        {
        }

        public XML_Activity[] G4TGetActivity(XML_ActivityRequest request)
        {
            var all = File.ReadAllLines(dataFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(Parse);
            var found = request.ActivitySearchMethod == enActivitySearchMethod.EnSearchActivityFromTxnID
                ? all.Where(a => a.AlarmID >= request.SearchActivityFromTxnID)
                : all.Where(a => a.When.ToUniversalTime() >= request.SearchActivityFromDateTime.ToUniversalTime());
            return (request.SortOrder == enSortOrder.DescendingOrder
                ? found.OrderByDescending(a => a.AlarmID) : found.OrderBy(a => a.AlarmID)).ToArray();
        }

        static XML_Activity Parse(string line)
        {
            string[] f = line.Split(';');
            return new XML_Activity
            {
                AlarmID = int.Parse(f[0]),
                When = DateTime.Parse(f[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                DeviceTypeEnumerated = (enDeviceTypes)Enum.Parse(typeof(enDeviceTypes), f[2]),
                DeviceID = int.Parse(f[3]),
                ResponseMnemonic = int.Parse(f[4]),
                TxnConditionName = f[5]
            };
        }

        public static ServiceHost Start(int port, string dataFile)
        {
            var host = new ServiceHost(new SMSXMLWebService(Path.GetFullPath(dataFile)));
            host.AddServiceEndpoint(typeof(ISMSXMLWebService), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact },
                "http://127.0.0.1:" + port + SmsWebService.SYMMETRY_SERVICE_NAME);
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "activities.txt");
            ServiceHost host = Start(port, file);
            Console.WriteLine("Access-control stand-in on 127.0.0.1:" + port + " reading " + Path.GetFullPath(file) + "; Enter stops it");
            if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            host.Close();
        }
    }
}
