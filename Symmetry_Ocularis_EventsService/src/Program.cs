/*
 * Entry point of a Windows service: it sets how certificates are checked on outgoing HTTPS calls,
 * then hands the service to the service control manager.
 */
using System.ServiceProcess;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Symmetry_Ocularis_EventsService
{
    static class Program
    {

        static void Main()
        {
            // Accepts a server certificate only when there are no SSL policy errors, so name or
            // chain problems fail the connection.
            ServicePointManager.ServerCertificateValidationCallback =
                delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };

            
            ServiceBase[] ServicesToRun = new ServiceBase[] 
            { 
                new Symmetry_Ocularis_EventsService() 
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
