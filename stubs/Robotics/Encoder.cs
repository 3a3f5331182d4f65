// Stand-in for the generic robotics Encoder contract (proxy side): only the state, operations and
// port set that part 008's PhidgetEncoder service uses as its own main port, including the
// notifications it submits (UpdateTickCount, and Replace with the state).
using System;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.Encoder.Proxy
{
    [DataContract]
    public class EncoderState
    {
        /// <summary>Board serial * 100 + encoder index.</summary>
        [DataMember]
        public int HardwareIdentifier;
        [DataMember]
        public int TicksPerRevolution;
        [DataMember]
        public int CurrentReading;
        [DataMember]
        public int TicksSinceReset;
        [DataMember]
        public DateTime TimeStamp;
    }

    [DataContract]
    public class ResetRequest
    {
    }

    /// <summary>
    /// Notification body: the tick count since the last reset and when it was read.
    /// </summary>
    [DataContract]
    public class UpdateTickCountRequest
    {
        [DataMember]
        public DateTime TimeStamp;
        [DataMember]
        public int Count;

        /// <summary>For the serializer that copies the body across.</summary>
        public UpdateTickCountRequest()
        {
        }

        public UpdateTickCountRequest(DateTime timeStamp, int count)
        {
            TimeStamp = timeStamp;
            Count = count;
        }
    }

    [DataContract]
    public class ReliableSubscribeRequestType : SubscribeRequestType
    {
    }

    public class EncoderOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Reset, UpdateTickCount, Subscribe, ReliableSubscribe>
    {
    }

    public class Get : Get<GetRequestType, PortSet<EncoderState, Fault>>
    {
        public Get() : base() { }
    }

    public class Replace : Replace<EncoderState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() : base() { }
    }

    public class Reset : Update<ResetRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Reset() : base() { }
    }

    public class UpdateTickCount : Update<UpdateTickCountRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public UpdateTickCount() : base() { }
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
