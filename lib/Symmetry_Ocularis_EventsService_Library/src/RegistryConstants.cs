namespace Symmetry_Ocularis_EventsService_Library
{
    // Key and value names of the events service's settings under HKEY_LOCAL_MACHINE.
    public static class RegistryConstants
    {
        public const string ROOT_EVENTS_SERVICE_SYMMETRY = "SOFTWARE\\Ocularis\\EventsService\\Symmetry";
        public const string RELOAD_SETTINGS = "ReloadSettings";

        // sub keys: Symmetry (the access-control server), Ocularis (the base server),
        // Events\<event id>, Devices\<device type>\<device id>
        public const string SYMMETRY = "Symmetry";
        public const string OCULARIS_PATH = "Ocularis";
        public const string EVENTS = "Events";
        public const string DEVICES = "Devices";

        public const string HOST_ADDRESS = "HostAddress";
        public const string USER_NAME = "UserName";
        public const string PASSWORD = "Password";
        public const string SSL_ENABLED = "SslEnabled";
        public const string SOURCE_GUID = "SourceGuid";
        public const string SOURCE_NAME = "SourceName";
        public const string SELECTED = "Selected";
        public const string NAME = "Name";
    }

    public static class SymmetryConstants
    {
        // device id under which events of no particular device (Node, Unknown) are reported
        public const int SystemDeviceID = 0;
    }

    public static class SmsWebService
    {
        // path of the access-control server's XML web service, appended to its host address
        public const string SYMMETRY_SERVICE_NAME = "/SMSXMLWebService/SMSXMLWebService.svc";
    }
}
