using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Phidget21;

using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetEncoderBoards
{
    #region State Classes 

    /// <summary>
    /// Information about a Phidget encoder.
    /// </summary>
    [DataContract]
    public class EncoderInfo
    {
        /// <summary>
        /// Encoder count taken from the board. Null only in an object built for deserialization
        /// that carried no value.
        /// </summary>
        [DataMember]
        public int? Position;

        /// <summary>
        /// Always null in a snapshot built from a board. Only the time of an encoder change gives a
        /// value for it.
        /// </summary>
        [DataMember]
        public DateTime? TimeStamp;
    }

    /// <summary>
    /// Information about a Phidget Encoder device.
    /// </summary>
    [DataContract]
    public class EncoderDeviceInfo : PhidgetDeviceInfo
    {
        /// <summary>
        /// One entry per encoder, in board index order. This is the Index used by EncoderChange and
        /// SetEncoder. Stays null when the board was not attached.
        /// </summary>
        [DataMember]
        public EncoderInfo[] Encoders;

        /// <summary>
        /// One entry per digital input, in board index order, matching the Index used by
        /// InputChange. Stays null when the board was not attached.
        /// </summary>
        [DataMember]
        public DigitalInputInfo[] Inputs;

        /// <summary>
        /// Takes a snapshot of encoder positions and input states at the moment of the call. The
        /// base constructor runs first with the same board object.
        /// </summary>
        public EncoderDeviceInfo(Encoder enc)
            : base(enc)
        {
            // There is no else branch. For a detached board both arrays keep their default of
            // null.
            if (enc.Attached)
            {
                // The array is sized from the board's encoder count. A board reporting 4 encoders
                // gives indexes 0 to 3.
                Encoders = new EncoderInfo[enc.encoders.Count];
                for (int i = 0; i < Encoders.Length; i++)
                {
                    // Each slot gets a fresh object, so an attached board never leaves a null
                    // element.
                    Encoders[i] = new EncoderInfo();
                    // The board's raw position count is copied as an int at snapshot time.
                    Encoders[i].Position = enc.encoders[i];
                    // Set to null explicitly because reading a position carries no time of change.
                    Encoders[i].TimeStamp = null;
                }

                // Inputs are sized from the board's input count, independent of the encoder count.
                Inputs = new DigitalInputInfo[enc.inputs.Count];
                for (int i = 0; i < Inputs.Length; i++)
                {
                    Inputs[i] = new DigitalInputInfo();
                    // Each input's boolean state is copied as it reads at snapshot time.
                    Inputs[i].State = enc.inputs[i];
                }
            }
        }

        /// <summary>
        /// With no board to read, both arrays stay null until deserialized data fills them.
        /// </summary>
        public EncoderDeviceInfo()
        {
            // Needed for deserialization
        }
    }

    /// <summary>
    /// PhidgetEncoderBoards State
    /// </summary>
    /// <remarks>
    /// This class represents the state for the service.
    /// </remarks>
    [DataContract]
    public class PhidgetEncoderBoardsState
    {
        #region PUBLIC FIELDS
        #region REFERENCES
        /// <summary>
        /// Backing store for Devices. It starts empty so a new state never returns null.
        /// </summary>
        private EncoderDeviceInfo[] _devices;
        #endregion
        #endregion
        #region INITIALIZATION
        /// <summary>
        /// Constructs an instance of the state class
        /// </summary>
        public PhidgetEncoderBoardsState()
        {
            // An empty array lets callers loop over Devices safely when no boards are attached.
            _devices = new EncoderDeviceInfo[0];
        }
        #endregion
        #region PROPERTIES
        #region puiblic property Devices
        /// <summary>
        /// Information about attached devices
        /// </summary>
        [DataMember]
        public EncoderDeviceInfo[] Devices
        {
            // Returns the stored array itself, so edits made through it change the state directly.
            get { return _devices; }
            // Stores the reference without copying. A null value here makes Devices return null.
            set { _devices = value; }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// PhidgetEncoderBoards Operations Port
    /// </summary>
    public class PhidgetEncoderBoardsOperations : PortSet<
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
        EncoderChange,
        SetEncoder
        >
    {
    }

    /// <summary>
    /// PhidgetEncoderBoards Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<PhidgetEncoderBoardsState, Fault>>
    {
    }
    /// <summary>
    /// PhidgetEncoderBoards Replace Operation
    /// </summary>
    public class Replace : Replace<PhidgetEncoderBoardsState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetEncoderBoards Subscribe Operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetEncoderBoards Selective Subscribe Operation
    /// </summary>
    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// PhidgetEncoderBoards SubscribeRequest type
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
        /// Encoders to subscribe to
        /// </summary>
        [DataMember]
        public List<int> Encoders;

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
    /// An update operation for signalling that a new Phidget Encoder boards has been attached.
    /// </summary>
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about an attach.
    /// </summary>
    [DataContract]
    public class AttachType
    {
        /// <summary>
        /// Information about the encoder device that has been attached.
        /// </summary>
        [DataMember]
        public EncoderDeviceInfo Device;
    }

    /// <summary>
    /// An update operation for signalling that a new Phidget Encoder boards has been detached.
    /// </summary>
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about a detach.
    /// </summary>
    [DataContract]
    public class DetachType
    {
        /// <summary>
        /// Information about the encoder device that has been detached.
        /// </summary>
        [DataMember]
        public EncoderDeviceInfo Device;
    }

    /// <summary>
    /// An update operation for signalling a encoder value has incremented / decremented
    /// </summary>
    public class EncoderChange : Update<EncoderChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// A ask operation for setting an encoders value
    /// </summary>
    public class SetEncoder : Update<SetEncoderRequestType, PortSet<DefaultUpdateResponseType, Fault>> { };
    /// <summary>
    /// Notification about an encoder change
    /// </summary>
    [DataContract]
    public class EncoderChangeRequestType
    {
        /// <summary>
        /// Serial number of device identifying which device attached has changed.
        /// </summary>
        [DataMember]
        public long? SerialNumber;

        /// <summary>
        /// Encoder index.
        /// </summary>
        [DataMember]
        public int Index;

        /// <summary>
        /// Encoder's new value.
        /// </summary>
        [DataMember]
        public int Value;

        /// <summary>
        /// The time of the change.
        /// </summary>
        [DataMember]
        public DateTime TimeStamp;

        /// <summary>
        /// Encoder change (positive or negative).
        /// </summary>
        [DataMember]
        public int Change;
    }

    /// <summary>
    /// An update operation for setting an encoder's value
    /// </summary>
    [DataContract]
    public class SetEncoderRequestType
    {
        /// <summary>
        /// Serial number of device that we wish to modify
        /// </summary>
        [DataMember]
        public long? SerialNumber;

        /// <summary>
        /// Index (port on board) of the encoder to change.
        /// </summary>
        [DataMember]
        public int Index;

        /// <summary>
        /// New value of the encoder.
        /// </summary>
        [DataMember]
        public int Value;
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

    #endregion
}
