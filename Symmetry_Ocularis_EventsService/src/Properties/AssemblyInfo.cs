using System.Runtime.CompilerServices;

// log4net reads its settings from the service's config file.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
[assembly: InternalsVisibleTo("EventsService.Tests")]
