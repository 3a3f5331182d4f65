// Stand-in for the generic robotics ContactSensor (array) contract (proxy side): only the state,
// operations and port set that part 008's PhidgetDigitalInput service uses as its own main port,
// including the Update notification it submits with one ContactSensor as body.
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.ContactSensor.Proxy
{
    [DataContract]
    public class ContactSensor
    {
        /// <summary>Board serial * 100 + input index.</summary>
        [DataMember]
        public int HardwareIdentifier;
        [DataMember]
        public string Name;
        [DataMember]
        public bool Pressed;
        [DataMember]
        public DateTime TimeStamp;
    }

    [DataContract]
    public class ContactSensorArrayState
    {
        [DataMember]
        public List<ContactSensor> Sensors;
    }

    [DataContract]
    public class ReliableSubscribeRequestType : SubscribeRequestType
    {
    }

    public class ContactSensorArrayOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Update, Subscribe, ReliableSubscribe>
    {
    }

    public class Get : Get<GetRequestType, PortSet<ContactSensorArrayState, Fault>>
    {
        public Get() : base() { }
    }

    public class Replace : Replace<ContactSensorArrayState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() : base() { }
    }

    /// <summary>
    /// Notification that one sensor changed; the body is that sensor.
    /// </summary>
    public class Update : Update<ContactSensor, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Update() : base() { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base() { }
    }

    public class ReliableSubscribe : Subscribe<ReliableSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public ReliableSubscribe() : base() { }
    }
}
