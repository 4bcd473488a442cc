/*
 * Installs the service to run as LocalSystem with automatic start; once it is installed, this
 * creates the registry root the service reads and starts the service.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using Symmetry_Ocularis_EventsService_Library;
using System.ServiceProcess;

namespace Symmetry_Ocularis_EventsService
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Any exception here is caught and discarded, so a failure to create the registry key or
        /// start the service does not fail the installation.
        /// </summary>
        private void serviceInstaller1_AfterInstall(object sender, InstallEventArgs e)
        {
            try
            {
                RegistryUtil utility = new RegistryUtil(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY);
                utility.CreateRootWritable();

                // Start the service once installation is finished.
                ServiceInstaller serviceInstaller = sender as ServiceInstaller;
                // The service is started only when set to start automatically, matching the
                // StartType that the designer code assigns.
                if (serviceInstaller != null && serviceInstaller.StartType == System.ServiceProcess.ServiceStartMode.Automatic) {
                    ServiceController sc = new ServiceController(serviceInstaller.ServiceName);
                    sc.Start();
                }
            }
            catch (Exception) { }
        }
    }
}
