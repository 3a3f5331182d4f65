// Stand-in for the generic robotics Motor contract (proxy side): only the state, operations and
// port set that part 008's PhidgetMotor service uses as its own main port.
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.Motor.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2006/05/motor.html";
    }

    [DataContract]
    public class MotorState
    {
        [DataMember]
        public string Name;
        /// <summary>Board serial * 100 + motor index.</summary>
        [DataMember]
        public int HardwareIdentifier;
        [DataMember]
        public double PowerScalingFactor;
        [DataMember]
        public double CurrentPower;
    }

    [DataContract]
    public class SetMotorPowerRequest
    {
        [DataMember]
        public double TargetPower;
    }

    public class MotorOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, SetMotorPower>
    {
    }

    public class Get : Get<GetRequestType, PortSet<MotorState, Fault>>
    {
        public Get() : base() { }
    }

    public class Replace : Replace<MotorState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() : base() { }
    }

    public class SetMotorPower : Update<SetMotorPowerRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SetMotorPower() : base() { }
    }
}
