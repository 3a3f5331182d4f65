using System;
using System.ComponentModel;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

using Phidget = Phidgets.Phidget;
using InterfaceKit = Phidgets.InterfaceKit;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards
{
    /// <summary>
    /// PhidgetInterfaceKitBoards Contract
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The unique contract identifier for the PhidgetInterfaceKitBoards service
        /// </summary>
        public const string Identifier = "http://schemas.example/2006/08/interfacekitboards.html";
    }
    
    /// <summary>
    /// PhidgetInterfaceKitBoards State
    /// </summary>
    [DataContract()]
    public class State
    {
        /// <summary>
        /// Starts empty, not null, so the foreach loops and the Length arithmetic in AttachHandler
        /// work before any board attaches.
        /// </summary>
        InterfaceKitDeviceInfo[] _devices = new InterfaceKitDeviceInfo[0];
        /// <summary>
        /// The connected Interface Kits
        /// </summary>
        [DataMember(Description = "The connected Interface Kits")]
        public InterfaceKitDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }

    /// <summary>
    /// Represents 1 instance of an InterfaceKit device
    /// </summary>
    [DataContract()]
    public class InterfaceKitDeviceInfo
    {
        /// <summary>
        /// One-element placeholders for the default constructor. The constructor that takes an
        /// InterfaceKit replaces them with arrays sized from the board's counts.
        /// </summary>
        InterfaceKitInputInfo[] _inputs = new InterfaceKitInputInfo[1];
        /// <summary>
        /// A description of the inputs on the interface kit
        /// </summary>
        [DataMember(Description = "A description of the inputs on the interface kit")]
        public InterfaceKitInputInfo[] Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        InterfaceKitOutputInfo[] _outputs = new InterfaceKitOutputInfo[1];
        /// <summary>
        /// A description of the outputs on the interface kit
        /// </summary>
        [DataMember(Description = "A description of the outputs on the interface kit")]
        public InterfaceKitOutputInfo[] Outputs
        {
            get { return _outputs; }
            set { _outputs = value; }
        }

        InterfaceKitSensorInfo[] _sensors = new InterfaceKitSensorInfo[1];
        /// <summary>
        /// A description of the analog sensors on the interface kit
        /// </summary>
        [DataMember(Description = "A description of the analog sensors on the interface kit")]
        public InterfaceKitSensorInfo[] Sensors
        {
            get { return _sensors; }
            set { _sensors = value; }
        }

        /// <summary>
        /// Whether or not this device is attached to the system
        /// </summary>
        bool? _attached;
        /// <summary>
        /// Null until the value is set from a board.
        /// </summary>
        [DataMember(Description="Whether or not this device is attached to the system")]
        public bool? Attached
        {
            get { return _attached; }
            set { _attached = value; }
        }


        /// <summary>
        /// This is a long?, while the subscribe and SetOutput requests use int?. The == comparisons
        /// in the handlers lift both to long?, and a null on either side never matches.
        /// </summary>
        long? _serialNumber;
        /// <summary>
        /// The serial number of this device
        /// </summary>
        [DataMember(Description = "The serial number of this device")]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        int? _numInputs;
        /// <summary>
        /// The number of inputs on this device
        /// </summary>
        [DataMember(Description = "The number of inputs on this device")]
        public int? NumInputs
        {
            get { return _numInputs; }
            set { _numInputs= value;}
        }

        int? _numOutputs;
        /// <summary>
        /// The number of outputs on this device
        /// </summary>
        [DataMember(Description = "The number of outputs on this device")]
        public int? NumOutputs
        {
            get { return _numOutputs; }
            set { _numOutputs = value; }
        }

        int? _numSensors;
        /// <summary>
        /// The number of sensors on this device
        /// </summary>
        [DataMember(Description = "The number of sensors on this device")]
        public int? NumSensors
        {
            get { return _numSensors; }
            set { _numSensors = value; }
        }

        string _version;
        /// <summary>
        /// The version of firmware on this device
        /// </summary>
        [DataMember(Description = "The version of firmware on this device")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InterfaceKitDeviceInfo()
        { }

        /// <summary>
        /// Builds a snapshot from a board. Each array is sized from the board's own count, so 8
        /// inputs give Inputs[0] to Inputs[7], each read at this moment. It is called on the
        /// Phidget event thread.
        /// </summary>
        public InterfaceKitDeviceInfo(InterfaceKit interfaceKit)
        {
            this.Attached = interfaceKit.Attached;
            this.NumInputs = interfaceKit.InputCount;
            this.NumOutputs = interfaceKit.OutputCount;
            this.NumSensors = interfaceKit.SensorCount;
            this.SerialNumber = interfaceKit.SerialNumber;
            this.Version = interfaceKit.Attributes["Version"];

            int i;

            // NumInputs was just set from InputCount, so .Value cannot be null here; the same
            // holds for the outputs and sensors below.
            this.Inputs = new InterfaceKitInputInfo[this.NumInputs.Value];
            for (i = 0; i < this.NumInputs.Value; i++)
            {
                this.Inputs[i] = new InterfaceKitInputInfo();
                this.Inputs[i].State = interfaceKit.getInputState(i);
            }
            this.Outputs = new InterfaceKitOutputInfo[this.NumOutputs.Value];
            for (i = 0; i < this.NumOutputs.Value; i++)
            {
                this.Outputs[i] = new InterfaceKitOutputInfo();
                this.Outputs[i].State = interfaceKit.getOutputState(i);
            }
            this.Sensors = new InterfaceKitSensorInfo[this.NumSensors.Value];
            for (i = 0; i < this.NumSensors.Value; i++)
            {
                this.Sensors[i] = new InterfaceKitSensorInfo();
                this.Sensors[i].Value = interfaceKit.getSensorValue(i);
            }
        }
    }

    /// <summary>
    /// Represents the inputs on the interface kit
    /// </summary>
    [DataContract()]
    public class InterfaceKitInputInfo
    {
        bool? _state;
        /// <summary>
        /// The state (either ON or OFF)
        /// </summary>
        [DataMember(Description = "The state (either ON or OFF)")]
        public bool? State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InterfaceKitInputInfo()
        { }
    }

    /// <summary>
    /// Represents the outputs on the interface kit
    /// </summary>
    [DataContract()]
    public class InterfaceKitOutputInfo
    {
        bool? _state;
        /// <summary>
        /// The state (either ON or OFF)
        /// </summary>
        [DataMember(Description = "The state (either ON or OFF)")]
        public bool? State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InterfaceKitOutputInfo()
        { }
    }

    /// <summary>
    /// Represents the analog sensors on the interface kit
    /// </summary>
    [DataContract()]
    public class InterfaceKitSensorInfo
    {
        int? _value;
        /// <summary>
        /// The raw sensor value
        /// </summary>
        [DataMember(Description = "The raw sensor value")]
        public int? Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InterfaceKitSensorInfo()
        { }
    }

    /// <summary>
    /// PhidgetInterfaceKitBoards Main Operations Port
    /// </summary>
    [ServicePort()]
    public class PhidgetInterfaceKitBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, HttpGet, Replace, Subscribe, SelectiveSubscribe, Attach, Detach, InputChange, OutputChange, SensorChange, SetOutput>
    {
    }

    /// <summary>
    /// Gets the service state
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
    }

    #region Subscribe requests
    /// <summary>
    /// Plain subscription. It carries no query list, so it receives every notification, untagged.
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {

    }

    /// <summary>
    /// SelectiveSubscribeRequest
    /// </summary>
    [DataContract]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        /// <summary>
        /// Null means the tags are built without a prefix and match every board. A value also makes
        /// SelectiveSubscribeHandler open that board if this service has not opened it by serial
        /// yet.
        /// </summary>
        int? _serialNumber;
        /// <summary>
        /// The serial number of the device to subscribe to. If not specified, will subscribe to every single device
        /// </summary>
        [DataMember(Description="The serial number of the device to subscribe to. If not specified, will subscribe to every single device")]
        public int? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Null adds no input tags. Each listed index adds one tag, such as "I4" or "1234I4".
        /// </summary>
        int[] _inputs;
        /// <summary>
        /// The inputs 
        /// </summary>
        [DataMember(Description = "The inputs")]
        public int[] Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        int[] _outputs;
        /// <summary>
        /// The outputs
        /// </summary>
        [DataMember(Description = "The outputs")]
        public int[] Outputs
        {
            get { return _outputs; }
            set { _outputs = value; }
        }

        int[] _sensors;
        /// <summary>
        /// The sensors
        /// </summary>
        [DataMember(Description = "The sensors")]
        public int[] Sensors
        {
            get { return _sensors; }
            set { _sensors = value; }
        }

        /// <summary>
        /// When true, a single "ATTACH" tag is added, prefixed with the serial number if one is
        /// given.
        /// </summary>
        bool _attach=false;
        [DataMember(Description="Whether to subscribe to Attach notifications")]
        public bool Attach
        {
            get { return _attach; }
            set { _attach = value; }
        }
        
        /// <summary>
        /// When true, a single "DETACH" tag is added, prefixed with the serial number if one is
        /// given.
        /// </summary>
        bool _detach=false;
        [DataMember(Description="Whether to subscribe to Detach notifications")]
        public bool Detach
        {
            get { return _detach; }
            set { _detach = value; }
        }
    }
    /// <summary>
    /// Submit a subscription request to the service; this is a special subscribe that allows you to provide additional information like what device to subscribe to and what pins
    /// </summary>
    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }
    #endregion

    #region Replace
    /// <summary>
    /// Represents an update of the PhidgetInterfaceKitBoards service state
    /// </summary>
    // For more information on what the Replace operation does, see 
    // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dssp/html/f1068fb6-b911-4f3c-887a-b5b63dec825c.htm
    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }
    #endregion

    #region Attach and Detach
    /// <summary>
    /// Posted by the service's own Phidget event handlers. The body carries a full device snapshot
    /// taken when the event was handled.
    /// </summary>
    public class Attach : Submit<AttachType, PortSet<DefaultUpdateResponseType, Fault>> { }
    public class Detach : Submit<DetachType, PortSet<DefaultUpdateResponseType, Fault>> { }

    /// <summary>
    /// Only the Device member is read. AttachHandler uses its SerialNumber to find an existing
    /// entry and the whole object to add a new one.
    /// </summary>
    public class AttachType
    {
        InterfaceKitDeviceInfo _device;
        [DataMember]
        public InterfaceKitDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }
    }

    public class DetachType
    {
        InterfaceKitDeviceInfo _device;
        [DataMember]
        public InterfaceKitDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }
    }
    #endregion

    #region Sensor/Input/Output change
    /// <summary>
    /// Posted by the Phidget event handlers, with the serial number taken from the board that
    /// raised the event.
    /// </summary>
    public class SensorChange : Update<SensorChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { }
    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { }
    public class OutputChange : Update<OutputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { }

    public class SensorChangeRequestType
    {
        long? _serialNumber;
        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Zero-based pin position, used directly as an index into the matching array of the device
        /// entry.
        /// </summary>
        int _index;
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        int _value;
        [DataMember]
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    public class InputChangeRequestType
    {
        long? _serialNumber;
        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        int _index;
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        bool _state;
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
    }

    public class OutputChangeRequestType
    {
        long? _serialNumber;
        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        int _index;
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        bool _state;
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
    }
    #endregion

    /// <summary>
    /// Sets one of the interface kit's outputs
    /// </summary>
    public class SetOutput : Update<SetOutputRequestType, PortSet<DefaultUpdateResponseType, Fault>> { }

    /// <summary>
    /// A null SerialNumber is accepted only while exactly one board is open. Index is used
    /// unchecked against both the state's Outputs array and the board's outputs.
    /// </summary>
    [DataContract()]
    public class SetOutputRequestType
    {
        int? _serialNumber;
        [DataMember(Description = "The serial number of the interface kit")]
        public int? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        int _index;
        [DataMember(Description = "The index of the output")]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        bool _state;
        [DataMember(Description = "Whether or not to turn the output ON (true) or OFF (false)")]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
    }
}
