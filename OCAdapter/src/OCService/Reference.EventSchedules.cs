namespace OCAdapter.OCService {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventWeeklyScheduleInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventWeeklyScheduleInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int eventWeeklyScheduleEventScheduleTemplateIDField;
        
        private bool eventWeeklyScheduleFridayField;
        
        private int eventWeeklyScheduleIDField;
        
        private bool eventWeeklyScheduleMondayField;
        
        private string eventWeeklyScheduleNameField;
        
        private bool eventWeeklyScheduleSaturdayField;
        
        private bool eventWeeklyScheduleSundayField;
        
        private bool eventWeeklyScheduleThursdayField;
        
        private bool eventWeeklyScheduleTuesdayField;
        
        private bool eventWeeklyScheduleWednesdayField;
        
        private EventWeeklyScheduleTimeInfo[] fridayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] mondayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] saturdayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] sundayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] thursdayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] tuesdayTimesField;
        
        private EventWeeklyScheduleTimeInfo[] wednesdayTimesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventWeeklyScheduleEventScheduleTemplateID {
            get {
                return this.eventWeeklyScheduleEventScheduleTemplateIDField;
            }
            set {
                this.eventWeeklyScheduleEventScheduleTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleFriday {
            get {
                return this.eventWeeklyScheduleFridayField;
            }
            set {
                this.eventWeeklyScheduleFridayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventWeeklyScheduleID {
            get {
                return this.eventWeeklyScheduleIDField;
            }
            set {
                this.eventWeeklyScheduleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleMonday {
            get {
                return this.eventWeeklyScheduleMondayField;
            }
            set {
                this.eventWeeklyScheduleMondayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventWeeklyScheduleName {
            get {
                return this.eventWeeklyScheduleNameField;
            }
            set {
                this.eventWeeklyScheduleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleSaturday {
            get {
                return this.eventWeeklyScheduleSaturdayField;
            }
            set {
                this.eventWeeklyScheduleSaturdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleSunday {
            get {
                return this.eventWeeklyScheduleSundayField;
            }
            set {
                this.eventWeeklyScheduleSundayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleThursday {
            get {
                return this.eventWeeklyScheduleThursdayField;
            }
            set {
                this.eventWeeklyScheduleThursdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleTuesday {
            get {
                return this.eventWeeklyScheduleTuesdayField;
            }
            set {
                this.eventWeeklyScheduleTuesdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventWeeklyScheduleWednesday {
            get {
                return this.eventWeeklyScheduleWednesdayField;
            }
            set {
                this.eventWeeklyScheduleWednesdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] FridayTimes {
            get {
                return this.fridayTimesField;
            }
            set {
                this.fridayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] MondayTimes {
            get {
                return this.mondayTimesField;
            }
            set {
                this.mondayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] SaturdayTimes {
            get {
                return this.saturdayTimesField;
            }
            set {
                this.saturdayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] SundayTimes {
            get {
                return this.sundayTimesField;
            }
            set {
                this.sundayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] ThursdayTimes {
            get {
                return this.thursdayTimesField;
            }
            set {
                this.thursdayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] TuesdayTimes {
            get {
                return this.tuesdayTimesField;
            }
            set {
                this.tuesdayTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleTimeInfo[] WednesdayTimes {
            get {
                return this.wednesdayTimesField;
            }
            set {
                this.wednesdayTimesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventWeeklyScheduleTimeInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventWeeklyScheduleTimeInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte eventWeeklyScheduleTimeDayTypeIDField;
        
        private System.TimeSpan eventWeeklyScheduleTimeEndTimeField;
        
        private int eventWeeklyScheduleTimeIDField;
        
        private System.TimeSpan eventWeeklyScheduleTimeStartTimeField;
        
        private int eventWeeklyScheduleTimeWeeklyScheduleIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte EventWeeklyScheduleTimeDayTypeID {
            get {
                return this.eventWeeklyScheduleTimeDayTypeIDField;
            }
            set {
                this.eventWeeklyScheduleTimeDayTypeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventWeeklyScheduleTimeEndTime {
            get {
                return this.eventWeeklyScheduleTimeEndTimeField;
            }
            set {
                this.eventWeeklyScheduleTimeEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventWeeklyScheduleTimeID {
            get {
                return this.eventWeeklyScheduleTimeIDField;
            }
            set {
                this.eventWeeklyScheduleTimeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventWeeklyScheduleTimeStartTime {
            get {
                return this.eventWeeklyScheduleTimeStartTimeField;
            }
            set {
                this.eventWeeklyScheduleTimeStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventWeeklyScheduleTimeWeeklyScheduleID {
            get {
                return this.eventWeeklyScheduleTimeWeeklyScheduleIDField;
            }
            set {
                this.eventWeeklyScheduleTimeWeeklyScheduleIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventHolidayScheduleDateInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventHolidayScheduleDateInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime eventHolidayScheduleDateHolidayDateField;
        
        private EventHolidayScheduleInfo eventHolidayScheduleDateHolidayScheduleField;
        
        private int eventHolidayScheduleDateIDField;
        
        private EventHolidayScheduleDateTimeInfo[] timesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventHolidayScheduleDateHolidayDate {
            get {
                return this.eventHolidayScheduleDateHolidayDateField;
            }
            set {
                this.eventHolidayScheduleDateHolidayDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventHolidayScheduleInfo EventHolidayScheduleDateHolidaySchedule {
            get {
                return this.eventHolidayScheduleDateHolidayScheduleField;
            }
            set {
                this.eventHolidayScheduleDateHolidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventHolidayScheduleDateID {
            get {
                return this.eventHolidayScheduleDateIDField;
            }
            set {
                this.eventHolidayScheduleDateIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventHolidayScheduleDateTimeInfo[] Times {
            get {
                return this.timesField;
            }
            set {
                this.timesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventHolidayScheduleDateTimeInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventHolidayScheduleDateTimeInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.TimeSpan eventHolidayScheduleDateTimeEndTimeField;
        
        private int eventHolidayScheduleDateTimeHolidayScheduleDateIDField;
        
        private int eventHolidayScheduleDateTimeIDField;
        
        private System.TimeSpan eventHolidayScheduleDateTimeStartTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventHolidayScheduleDateTimeEndTime {
            get {
                return this.eventHolidayScheduleDateTimeEndTimeField;
            }
            set {
                this.eventHolidayScheduleDateTimeEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventHolidayScheduleDateTimeHolidayScheduleDateID {
            get {
                return this.eventHolidayScheduleDateTimeHolidayScheduleDateIDField;
            }
            set {
                this.eventHolidayScheduleDateTimeHolidayScheduleDateIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventHolidayScheduleDateTimeID {
            get {
                return this.eventHolidayScheduleDateTimeIDField;
            }
            set {
                this.eventHolidayScheduleDateTimeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventHolidayScheduleDateTimeStartTime {
            get {
                return this.eventHolidayScheduleDateTimeStartTimeField;
            }
            set {
                this.eventHolidayScheduleDateTimeStartTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventScheduleTemplateInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventScheduleTemplateInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int eventScheduleTemplateEventDistributionGroupIDField;
        
        private EventHolidayScheduleInfo eventScheduleTemplateHolidayScheduleField;
        
        private int eventScheduleTemplateIDField;
        
        private string eventScheduleTemplateNameField;
        
        private string eventScheduleTemplateTimezoneIDField;
        
        private EventWeeklyScheduleInfo eventScheduleTemplateWeeklyScheduleField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventScheduleTemplateEventDistributionGroupID {
            get {
                return this.eventScheduleTemplateEventDistributionGroupIDField;
            }
            set {
                this.eventScheduleTemplateEventDistributionGroupIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventHolidayScheduleInfo EventScheduleTemplateHolidaySchedule {
            get {
                return this.eventScheduleTemplateHolidayScheduleField;
            }
            set {
                this.eventScheduleTemplateHolidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventScheduleTemplateID {
            get {
                return this.eventScheduleTemplateIDField;
            }
            set {
                this.eventScheduleTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventScheduleTemplateName {
            get {
                return this.eventScheduleTemplateNameField;
            }
            set {
                this.eventScheduleTemplateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventScheduleTemplateTimezoneID {
            get {
                return this.eventScheduleTemplateTimezoneIDField;
            }
            set {
                this.eventScheduleTemplateTimezoneIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventWeeklyScheduleInfo EventScheduleTemplateWeeklySchedule {
            get {
                return this.eventScheduleTemplateWeeklyScheduleField;
            }
            set {
                this.eventScheduleTemplateWeeklyScheduleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventExceptionInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventExceptionInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime eventExceptionEndDateField;
        
        private System.TimeSpan eventExceptionEndTimeField;
        
        private int eventExceptionEventRuleIDField;
        
        private int eventExceptionIDField;
        
        private System.DateTime eventExceptionStartDateField;
        
        private System.TimeSpan eventExceptionStartTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventExceptionEndDate {
            get {
                return this.eventExceptionEndDateField;
            }
            set {
                this.eventExceptionEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventExceptionEndTime {
            get {
                return this.eventExceptionEndTimeField;
            }
            set {
                this.eventExceptionEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventExceptionEventRuleID {
            get {
                return this.eventExceptionEventRuleIDField;
            }
            set {
                this.eventExceptionEventRuleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventExceptionID {
            get {
                return this.eventExceptionIDField;
            }
            set {
                this.eventExceptionIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventExceptionStartDate {
            get {
                return this.eventExceptionStartDateField;
            }
            set {
                this.eventExceptionStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan EventExceptionStartTime {
            get {
                return this.eventExceptionStartTimeField;
            }
            set {
                this.eventExceptionStartTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledEventFilterInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ScheduledEventFilterInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string commentField;
        
        private string creationHostField;
        
        private System.DateTimeOffset creationTimeField;
        
        private string creationUserField;
        
        private System.DateTimeOffset endTimeField;
        
        private ScheduledEventFilterEventInfo[] eventGuidsField;
        
        private ScheduledEventFilterInfo.HandleModes handleModeField;
        
        private int iDField;
        
        private string nameField;
        
        private System.DateTimeOffset startTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreationHost {
            get {
                return this.creationHostField;
            }
            set {
                this.creationHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset CreationTime {
            get {
                return this.creationTimeField;
            }
            set {
                this.creationTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreationUser {
            get {
                return this.creationUserField;
            }
            set {
                this.creationUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledEventFilterEventInfo[] EventGuids {
            get {
                return this.eventGuidsField;
            }
            set {
                this.eventGuidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledEventFilterInfo.HandleModes HandleMode {
            get {
                return this.handleModeField;
            }
            set {
                this.handleModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledEventFilterInfo.HandleModes", Namespace="http://schemas.datacontract.org/2004/07/")]
        public enum HandleModes : int {
            
            /// <remarks/>
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DISCARD = 0,
            
            /// <remarks/>
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AUTO_HANDLE = 1,
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventSinkInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class EventSinkInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string assemblyPathField;
        
        private string configField;
        
        private string eventSinkFullyQualifiedNameField;
        
        private EventSinkTypeInfo eventSinkTypeField;
        
        private int eventSinkTypeIdField;
        
        private string gUIDField;
        
        private int iDField;
        
        private string labelField;
        
        private EventSinkActionInfo[] sinkActionsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyPath {
            get {
                return this.assemblyPathField;
            }
            set {
                this.assemblyPathField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSinkFullyQualifiedName {
            get {
                return this.eventSinkFullyQualifiedNameField;
            }
            set {
                this.eventSinkFullyQualifiedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventSinkTypeInfo EventSinkType {
            get {
                return this.eventSinkTypeField;
            }
            set {
                this.eventSinkTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventSinkTypeId {
            get {
                return this.eventSinkTypeIdField;
            }
            set {
                this.eventSinkTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventSinkActionInfo[] SinkActions {
            get {
                return this.sinkActionsField;
            }
            set {
                this.sinkActionsField = value;
            }
        }
    }
}
