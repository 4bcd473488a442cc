// Stand-in for the access-control server's XML web service (for 010's events service): a WCF ServiceHost
// on 127.0.0.1 (basicHttpBinding) that answers calls carrying the user and password it was started with
// (HTTP Basic; others get 401 with a Basic challenge, as a web server refuses them): G4TLogin, and
// G4TGetActivity from a data file, read anew on each call, so appending a line adds an event. Each line:
//   AlarmID;When (ISO 8601);device type (enDeviceTypes name);DeviceID;ResponseMnemonic;TxnConditionName
// Usage: AccessControlStandIn.exe port datafile user password
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Symmetry_Ocularis_EventsService_Library;
using Symmetry_Ocularis_EventsService_Library.G4T;

namespace AccessControlStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SMSXMLWebService : ISMSXMLWebService
    {
        private readonly string dataFile;
        private readonly string authorization;

        public SMSXMLWebService(string dataFile, string user, string password)
        {
            this.dataFile = dataFile;
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        }

        public void G4TLogin()
        {
            Authorized();
        }

        public XML_Activity[] G4TGetActivity(XML_ActivityRequest request)
        {
            if (!Authorized()) return null;
            var all = File.ReadAllLines(dataFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(Parse);
            var found = request.ActivitySearchMethod == enActivitySearchMethod.EnSearchActivityFromTxnID
                ? all.Where(a => a.AlarmID >= request.SearchActivityFromTxnID)
                : all.Where(a => a.When.ToUniversalTime() >= request.SearchActivityFromDateTime.ToUniversalTime());
            return (request.SortOrder == enSortOrder.DescendingOrder
                ? found.OrderByDescending(a => a.AlarmID) : found.OrderBy(a => a.AlarmID)).ToArray();
        }

        // true if the request carries the accepted user and password; else answers 401 with a Basic challenge
        bool Authorized()
        {
            var req = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            if (req.Headers[HttpRequestHeader.Authorization] == authorization) return true;
            var resp = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.Unauthorized };
            resp.Headers[HttpResponseHeader.WwwAuthenticate] = "Basic realm=\"SMSXMLWebService\"";
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = resp;
            return false;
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

        public static ServiceHost Start(int port, string dataFile, string user, string password)
        {
            var host = new ServiceHost(new SMSXMLWebService(Path.GetFullPath(dataFile), user, password));
            host.AddServiceEndpoint(typeof(ISMSXMLWebService), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact },
                "http://127.0.0.1:" + port + SmsWebService.SYMMETRY_SERVICE_NAME);
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("Usage: AccessControlStandIn.exe port datafile user password");
                return;
            }
            int port = int.Parse(args[0]);
            ServiceHost host = Start(port, args[1], args[2], args[3]);
            Console.WriteLine("Access-control stand-in on 127.0.0.1:" + port + " reading " + Path.GetFullPath(args[1]) + " for user " + args[2] + "; Enter stops it");
            if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            host.Close();
        }
    }
}
