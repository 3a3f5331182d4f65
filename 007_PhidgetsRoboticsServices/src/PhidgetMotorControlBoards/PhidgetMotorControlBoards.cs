using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Phidget21;

using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards
{
    /// <summary>
    /// Information about a motor on a Phidget Motor Control device.
    /// </summary>
    [DataContract]
    public class MotorInfo
    {
        /// <summary>
        /// Null until a value has been read from the board or carried in by a message. The
        /// attached-device constructor fills it from the motor's current velocity.
        /// </summary>
        [DataMember]
        public double? CurrentVelocity;

        /// <summary>
        /// The attached-device constructor never sets this, so it stays null in a snapshot taken
        /// from the board. Only a later motor change can supply it.
        /// </summary>
        [DataMember]
        public double? TargetVelocity;

        /// <summary>
        /// Null when no acceleration has been read. Otherwise it holds the value copied from the
        /// board's motor at snapshot time.
        /// </summary>
        [DataMember]
        public double? Acceleration;
    }

    /// <summary>
    /// Information about a Phidget Motor Control device.
    /// </summary>
    [DataContract]
    public class MotorControlDeviceInfo : PhidgetDeviceInfo
    {
        /// <summary>
        /// One entry per motor, in the same order as the board's motor indexes. Motor change and
        /// set motor messages use this index in their Index field. Null when the board was not
        /// attached at snapshot time.
        /// </summary>
        [DataMember]
        public MotorInfo[] Motors;

        /// <summary>
        /// One entry per digital input, indexed like the board's inputs so that InputChange indexes
        /// line up. Null when the board was not attached.
        /// </summary>
        [DataMember]
        public DigitalInputInfo[] Inputs;

        /// <summary>
        /// Takes a snapshot of a board's motors and inputs at the moment of the call. Later changes
        /// on the board are not reflected and must arrive through change messages. The base
        /// constructor receives the same board object first, so the base fields are set before the
        /// arrays are built.
        /// </summary>
        public MotorControlDeviceInfo(MotorControl motor): base(motor)
        {
            // Motor and input counts are read only while the board reports itself attached. A
            // detached board leaves both arrays null rather than empty.
            if (motor.Attached)
            {
                // The array is sized from the board's own motor count. For a board reporting 2
                // motors, Motors gets indexes 0 and 1.
                Motors = new MotorInfo[motor.motors.Count];
                for (int i = 0; i < Motors.Length; i++)
                {
                    // Each slot gets a fresh object, so no element of the array is ever left null
                    // for an attached board.
                    Motors[i] = new MotorInfo();
                    // Acceleration and velocity are read per motor at snapshot time. Two reads on
                    // a running board may come from slightly different moments.
                    Motors[i].Acceleration = motor.motors[i].Acceleration;
                    // The board's Velocity goes into CurrentVelocity. TargetVelocity is
                    // deliberately left null here.
                    Motors[i].CurrentVelocity = motor.motors[i].Velocity;
                }

                // Inputs are sized from the board's input count, independent of the motor count.
                Inputs = new DigitalInputInfo[motor.inputs.Count];
                for (int i = 0; i < Inputs.Length; i++)
                {
                    Inputs[i] = new DigitalInputInfo();
                    // Each input's boolean state is copied as it reads at snapshot time.
                    Inputs[i].State = motor.inputs[i];
                }
            }
            else
            {
                // Null, not an empty array, marks a board whose motors and inputs were unknown
                // when the snapshot was taken. Readers must check for null before using Length.
                Motors = null;
                Inputs = null;
            }
        }

        /// <summary>
        /// Parameterless constructor used when the message is built from serialized data. The
        /// arrays stay null until the data sets them.
        /// </summary>
        public MotorControlDeviceInfo()
        {
            Motors = null;
            Inputs = null;
        }
    }

    /// <summary>
    /// PhidgetMotorControlBoards State
    /// </summary>
    /// <remarks>
    /// This class represents the state for the service.
    /// </remarks>
    [DataContract]
    public class State
    {
        #region PUBLIC FIELDS
        #region REFERENCES
        /// <summary>
        /// Backing store for Devices. It starts as an empty array, so a fresh state never returns
        /// null.
        /// </summary>
        private MotorControlDeviceInfo[] _devices;
        #endregion
        #endregion

        #region INITIALIZATION
        /// <summary>
        /// Constructs an instance of the state class
        /// </summary>
        public State()
        {
            // An empty array rather than null lets callers loop over Devices with no attached
            // boards without a null check.
            _devices = new MotorControlDeviceInfo[0];
        }
        #endregion

        #region PROPERTIES
        #region puiblic property Devices
        /// <summary>
        /// Information about attached devices
        /// </summary>
        [DataMember]
        public MotorControlDeviceInfo[] Devices
        {
            // Returns the stored array itself, so changes made through it alter the state
            // directly.
            get { return _devices; }
            // Stores the given reference as is. Assigning null here makes Devices return null
            // afterwards.
            set { _devices = value; }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// PhidgetMotorControlBoards Operations Port
    /// </summary>
    public class PhidgetMotorControlBoardsOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        Microsoft.Dss.Core.DsspHttp.HttpGet,
        Get,
        Replace,
        SelectiveSubscribe,
        Subscribe,
        Attach,
        Detach,
        InputChange,
        SetMotor,
        MotorChange>
    {
    }

    /// <summary>
    /// PhidgetMotorControlBoards Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
    }
    /// <summary>
    /// PhidgetMotorControlBoards Replace Operation
    /// </summary>
    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetMotorControlBoards Subscribe Operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetMotorControlBoards Selective Subscribe Operation
    /// </summary>
    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetMotorControlBoards SubscribeRequest type
    /// </summary>
    [DataContract]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        /// <summary>
        /// Inputs to subscribe to
        /// </summary>
        [DataMember]
        public List<int> Inputs;

        /// <summary>
        /// Motors to subscribe to
        /// </summary>
        [DataMember]
        public List<int> Motors;

        /// <summary>
        /// Device serial number to subscribe to.  
        /// If this is not set, subscribe to all devices.
        /// </summary>
        [DataMember]
        public long? SerialNumber = null;

        /// <summary>
        /// Set to true to subscribe to device attached events.
        /// Defaults to true.
        /// </summary>
        [DataMember]
        public bool Attach = true;

        /// <summary>
        /// Set to true to subscribe to device detached events.
        /// Defaults to true.
        /// </summary>
        [DataMember]
        public bool Detach = true;
    }

    /// <summary>
    /// An update operation for signalling that a new Phidget Motor Control boards has been attached.
    /// </summary>
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about an attach.
    /// </summary>
    [DataContract]
    public class AttachType
    {
        /// <summary>
        /// Information about the motor control device that has been attached.
        /// </summary>
        [DataMember]
        public MotorControlDeviceInfo Device;
    }

    /// <summary>
    /// An update operation for signalling that a new Phidget Motor Control boards has been detached.
    /// </summary>
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about a detach.
    /// </summary>
    [DataContract]
    public class DetachType
    {
        /// <summary>
        /// Information about the motor control device that has been detached.
        /// </summary>
        [DataMember]
        public MotorControlDeviceInfo Device;
    }

    /// <summary>
    /// An update operation for signalling a motor has changed.
    /// </summary>
    public class MotorChange : Update<MotorChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// A ask operation for setting a motor's target value.
    /// </summary>
    public class SetMotor : Update<SetMotorRequestType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about a motor change.
    /// </summary>
    [DataContract]
    public class MotorChangeRequestType
    {
        /// <summary>
        /// Serial number of device identifying which device attached has changed.
        /// </summary>
        [DataMember]
        public long? SerialNumber;

        /// <summary>
        /// Motor index.
        /// </summary>
        [DataMember]
        public int Index;

        /// <summary>
        /// Motor's new target velocity.
        /// </summary>
        [DataMember]
        public double? TargetVelocity;

        /// <summary>
        /// Motor's new current velocity.
        /// </summary>
        [DataMember]
        public double? CurrentVelocity;

        /// <summary>
        /// Motor's new acceleration.
        /// </summary>
        [DataMember]
        public double? Acceleration;
    }

    /// <summary>
    /// An update operation for changing the motor's target value.
    /// </summary>
    [DataContract]
    public class SetMotorRequestType
    {
        /// <summary>
        /// Serial number of device that we wish to modify
        /// </summary>
        [DataMember]
        public long? SerialNumber;

        /// <summary>
        /// Index (port on motor board) of the motor to change.
        /// </summary>
        [DataMember]
        public int Index;

        /// <summary>
        /// New target velocity of the motor.
        /// </summary>
        [DataMember]
        public double? Velocity;

        /// <summary>
        /// New target acceleration of the motor.
        /// </summary>
        [DataMember]
        public double? Acceleration;
    }


    /// <summary>
    /// An update operation for signalling that the state of the digital input has changed.
    /// </summary>
    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about a digital input state change.
    /// </summary>
    [DataContract]
    public class InputChangeRequestType
    {
        /// <summary>
        /// Serial number of device identifying which device attached has changed.
        /// </summary>
        [DataMember]
        public long? SerialNumber;

        /// <summary>
        /// Index of the digital input whose state has changed.
        /// </summary>
        [DataMember]
        public int Index;

        /// <summary>
        /// New state of the digital input.
        /// </summary>
        [DataMember]
        public bool State;
    }
}
