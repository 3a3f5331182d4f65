using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core.DsspHttp;
using W3C.Soap;

using servoboards = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using PhidgetServoBoardsTypes = Phidgets.Robotics.Services.Proxy;

namespace Phidgets.Robotics.Services.PhidgetServo
{
    // use DataContract attribute to make this object serializable
    [DataContract]
    public class ServoState
    {
        /// <summary>
        ///  The identifier of this Servo
        /// </summary>
        [DataMember]
        public int Identifier;

        /// <summary>
        ///  The common name of this sensor
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        ///  The position of this Servo
        /// </summary>
        [DataMember]
        public double? Position = null;

        /// <summary>
        /// Parameterless constructor used for the default state and for deserialization; Position
        /// stays null until the board reports one.
        /// </summary>
        public ServoState() { }

        /// <summary>
        /// Identifier packs the board serial number and the servo channel as serial * 100 +
        /// channel, so 12345 means board 123, channel 45; an identifier below 100 leaves the serial
        /// number unset.
        /// </summary>
        public ServoState(string name, int identifier) { 
            Identifier = identifier;
            Name = name;
        }
    }


    /// <summary>
    /// Only Get, Replace and SetServoPower are handled here; lookup and drop go to the base service
    /// defaults.
    /// </summary>
    public class ServoOperations :
        PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, SetServoPower>
    {
    }

    /// <summary>
    /// Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<ServoState, Fault>>
    {
    }
    /// <summary>
    /// Replace is accepted only once per run; it carries the identifier that selects board and
    /// channel.
    /// </summary>
    public class Replace : Replace<ServoState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    // Add Set Servo Power operation
    /// <summary>
    /// SetServoPower Operation
    /// </summary>
    public class SetServoPower : Update<SetServoPowerRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

    // define the type SetServoPower message
    /// <summary>
    /// Set Servo Power Request
    /// </summary>
    [DataContract()]
    public class SetServoPowerRequest
    {
        /// <summary>
        /// Sent to the board unchanged as the servo position; nothing here checks its range.
        /// </summary>
        [DataMember]
        public double TargetPower;

        public SetServoPowerRequest()
        {
        }

        /// <summary>
        /// Convenience constructor for callers building a request in one step.
        /// </summary>
        public SetServoPowerRequest(double targetPower)
        {
            TargetPower = targetPower;
        }
    }
}
