using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Veldezo.EVSStatus
{
    [CollectionDataContract(Name = "ArrayOfGuid", Namespace = "http://videoos.net/2/XProtectCSRecorderStatus", ItemName = "guid")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ArrayOfGuid : System.Collections.Generic.List<System.Guid>
    {
    }

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConfigurationChangedStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputDeviceStatus))]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class StatusBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private System.DateTime TimeField;
        private long SequenceNoField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime Time
        {
            get
            {
                return this.TimeField;
            }
            set
            {
                if ((this.TimeField.Equals(value) != true))
                {
                    this.TimeField = value;
                    this.RaisePropertyChanged("Time");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public long SequenceNo
        {
            get
            {
                return this.SequenceNoField;
            }
            set
            {
                if ((this.SequenceNoField.Equals(value) != true))
                {
                    this.SequenceNoField = value;
                    this.RaisePropertyChanged("SequenceNo");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="EventStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EventStatus : Veldezo.EVSStatus.StatusBase
    {
        private System.Guid EventIdField;
        private System.Guid SourceIdField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid EventId
        {
            get
            {
                return this.EventIdField;
            }
            set
            {
                if ((this.EventIdField.Equals(value) != true))
                {
                    this.EventIdField = value;
                    this.RaisePropertyChanged("EventId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid SourceId
        {
            get
            {
                return this.SourceIdField;
            }
            set
            {
                if ((this.SourceIdField.Equals(value) != true))
                {
                    this.SourceIdField = value;
                    this.RaisePropertyChanged("SourceId");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationChangedStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConfigurationChangedStatus : Veldezo.EVSStatus.StatusBase
    {
    }

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraDeviceStatus))]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceStatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeviceStatusBase : Veldezo.EVSStatus.StatusBase
    {
        private System.Guid DeviceIdField;
        private bool IsChangeField;
        private bool StartedField;
        private bool EnabledField;
        private bool ErrorField;
        private bool LicensedField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid DeviceId
        {
            get
            {
                return this.DeviceIdField;
            }
            set
            {
                if ((this.DeviceIdField.Equals(value) != true))
                {
                    this.DeviceIdField = value;
                    this.RaisePropertyChanged("DeviceId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsChange
        {
            get
            {
                return this.IsChangeField;
            }
            set
            {
                if ((this.IsChangeField.Equals(value) != true))
                {
                    this.IsChangeField = value;
                    this.RaisePropertyChanged("IsChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Started
        {
            get
            {
                return this.StartedField;
            }
            set
            {
                if ((this.StartedField.Equals(value) != true))
                {
                    this.StartedField = value;
                    this.RaisePropertyChanged("Started");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                if ((this.EnabledField.Equals(value) != true))
                {
                    this.EnabledField = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool Error
        {
            get
            {
                return this.ErrorField;
            }
            set
            {
                if ((this.ErrorField.Equals(value) != true))
                {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool Licensed
        {
            get
            {
                return this.LicensedField;
            }
            set
            {
                if ((this.LicensedField.Equals(value) != true))
                {
                    this.LicensedField = value;
                    this.RaisePropertyChanged("Licensed");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SpeakerDeviceStatus : Veldezo.EVSStatus.DeviceStatusBase
    {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OutputDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OutputDeviceStatus : Veldezo.EVSStatus.DeviceStatusBase
    {
        private Veldezo.EVSStatus.IOState StateField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Veldezo.EVSStatus.IOState State
        {
            get
            {
                return this.StateField;
            }
            set
            {
                if ((this.StateField.Equals(value) != true))
                {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CameraDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CameraDeviceStatus : Veldezo.EVSStatus.DeviceStatusBase
    {
        private bool RecordingField;
        private bool MotionField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Recording
        {
            get
            {
                return this.RecordingField;
            }
            set
            {
                if ((this.RecordingField.Equals(value) != true))
                {
                    this.RecordingField = value;
                    this.RaisePropertyChanged("Recording");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool Motion
        {
            get
            {
                return this.MotionField;
            }
            set
            {
                if ((this.MotionField.Equals(value) != true))
                {
                    this.MotionField = value;
                    this.RaisePropertyChanged("Motion");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MicrophoneDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MicrophoneDeviceStatus : Veldezo.EVSStatus.DeviceStatusBase
    {
    }
}
