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
        public Get(GetRequestType body) : base(body) { }
        public Get(GetRequestType body, PortSet<ContactSensorArrayState, Fault> responsePort) : base(body, responsePort) { }
    }

    public class Replace : Replace<ContactSensorArrayState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() : base() { }
        public Replace(ContactSensorArrayState body) : base(body) { }
        public Replace(ContactSensorArrayState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Notification that one sensor changed; the body is that sensor.
    /// </summary>
    public class Update : Update<ContactSensor, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Update() : base() { }
        public Update(ContactSensor body) : base(body) { }
        public Update(ContactSensor body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base() { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    public class ReliableSubscribe : Subscribe<ReliableSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public ReliableSubscribe() : base() { }
        public ReliableSubscribe(ReliableSubscribeRequestType body) : base(body) { }
        public ReliableSubscribe(ReliableSubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }
}
