/*
 * Defines the data contracts and message types for a DSS service that reports on interface kit
 * boards and drives their outputs. State holds one InterfaceKitDeviceInfo snapshot per board, and
 * each snapshot copies the board's digital inputs, digital outputs and analog sensor readings into
 * serializable arrays. The change messages and SetOutput each name a board by nullable serial
 * number and a channel by index. PhidgetInterfaceKitBoardsOperations lists every message the
 * service port accepts, so a new operation type must be added there before it can be posted.
 */
using System;
using System.Collections.Generic;

using W3C.Soap;

using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;

using System.Security.Permissions;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards
{
    #region State

    /// <summary>
    /// Both readings are nullable so that an entry can be left unset; the board constructor fills
    /// both from the same sensor entry.
    /// </summary>
    [DataContract]
    public class AnalogInputInfo
    {
        [DataMember]
        public int? Value;
        [DataMember]
        public int? RawValue;
    }

    [DataContract]
    public class InterfaceKitDeviceInfo : PhidgetDeviceInfo
    {
        [DataMember]
        public DigitalInputInfo[] Inputs;
        [DataMember]
        public DigitalOutputInfo[] Outputs;

        [DataMember]
        public AnalogInputInfo[] Sensors;

        /// <summary>
        /// Each array is sized from the board's own collection Count, so element i always matches
        /// channel i; a board with 8 inputs and 2 outputs yields Inputs of length 8 and Outputs of
        /// length 2.
        /// </summary>
        public InterfaceKitDeviceInfo(InterfaceKit ifkit)
            : base(ifkit)
        {
            // Only a board whose Attached compares equal to true is read; otherwise Inputs,
            // Outputs and Sensors stay null, so readers must null-check before indexing.
            if (ifkit.Attached == true)
            {
                Inputs = new DigitalInputInfo[ifkit.inputs.Count];

                for (int i = 0; i < Inputs.Length; i++)
                {
                    Inputs[i] = new DigitalInputInfo();
                    Inputs[i].State = ifkit.inputs[i];
                }

                Outputs = new DigitalOutputInfo[ifkit.outputs.Count];

                for (int i = 0; i < Outputs.Length; i++)
                {
                    Outputs[i] = new DigitalOutputInfo();
                    Outputs[i].State = ifkit.outputs[i];
                }

                Sensors = new AnalogInputInfo[ifkit.sensors.Count];

                for (int i = 0; i < Sensors.Length; i++)
                {
                    Sensors[i] = new AnalogInputInfo();
                    // Value and RawValue are read separately from the same sensor entry, so the
                    // two can reflect different moments if the sensor changes between reads.
                    Sensors[i].Value = ifkit.sensors[i].Value;
                    Sensors[i].RawValue = ifkit.sensors[i].RawValue;
                }
            }
        }
        /// <summary>
        /// Leaves all three arrays null, the same shape as a snapshot of a detached board.
        /// </summary>
        public InterfaceKitDeviceInfo() {}
    }
   

    /// <summary>
    /// PhidgetInterfaceKitBoards State
    /// </summary>
    [DataContract]
    public class State
    {
        private InterfaceKitDeviceInfo[] _devices;

        public State()
        {
            // Starting with an empty array means Devices is not null on a new State, although the
            // setter can still assign null.
            _devices = new InterfaceKitDeviceInfo[0];
        }

        [DataMember]
        public InterfaceKitDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }

    #endregion

    #region Operations Ports

    public class PhidgetInterfaceKitBoardsOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        HttpGet,
        Get,
        Replace,
        SelectiveSubscribe,
        Subscribe,
        Attach,
        Detach,
        InputChange,
        OutputChange,
        SensorChange,
        SetOutput
        >
    {
    }

    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
    }

    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }
    
    /// <summary>
    /// Adds channel index lists, an optional board serial number and attach/detach flags to the
    /// standard subscribe request; the flags default to true and the serial number to null when a
    /// caller sets nothing.
    /// </summary>
    [DataContract]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        [DataMember]
        public List<int> Inputs;
        [DataMember]
        public List<int> Outputs;
        [DataMember]
        public List<int> Sensors;

        [DataMember]
        public long? SerialNumber = null;

        [DataMember]
        public bool Attach = true;
        [DataMember]
        public bool Detach = true;

    }

    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }
    
    [DataContract]
    public class AttachType
    {
        [DataMember]
        public InterfaceKitDeviceInfo Device;
    }

    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }
    
    [DataContract]
    public class DetachType
    {
        [DataMember]
        public InterfaceKitDeviceInfo Device;
    }

    /// <summary>
    /// Payload carries board serial number, sensor index and the new integer reading.
    /// </summary>
    public class SensorChange : Update<SensorChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }
    [DataContract]
    public class SensorChangeRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Index;

        [DataMember]
        public int Value;
    }

    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }
    [DataContract]
    public class InputChangeRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Index;

        [DataMember]
        public bool State;
    }

    /// <summary>
    /// Same shape as OutputChange (serial number, index, state), but it is listed as a separate
    /// operation so a request to change an output is distinct from a report that one changed.
    /// </summary>
    public class SetOutput : Update<SetOutputRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

    [DataContract]
    public class SetOutputRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Index;

        [DataMember]
        public bool State;
    }

    public class OutputChange : Update<OutputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    [DataContract]
    public class OutputChangeRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Index;

        [DataMember]
        public bool State;
    }
 
    #endregion

}
