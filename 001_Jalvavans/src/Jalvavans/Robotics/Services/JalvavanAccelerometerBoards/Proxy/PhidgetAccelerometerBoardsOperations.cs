/*
 * Declares the message port of the accelerometer board service as its clients see it, and one
 * message class per operation that can be posted on it. Each class pairs a request body type with
 * a response port that gets either the result or a Fault. The port set lists these classes beside
 * the default lookup, drop and HTTP get messages, so any of them can be posted to one port.
 * SelectiveSubscribe is the only helper that builds the message for the caller: it wraps the
 * request, attaches the port where notifications go, posts it and hands back the response port.
 */
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy
{
    /// <summary>
    /// PhidgetAccelerometerBoards main operations port
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema = false)]
    public class PhidgetAccelerometerBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, AccelerationChange>
    {

        /// <summary>
        /// Returns at once, without waiting. The caller must receive on the returned port to learn
        /// whether the subscription was accepted. The notifications themselves arrive on
        /// notificationPort, not here.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            // A null body is replaced by a new request with its default field values, so the
            // posted message always has a body.
            SelectiveSubscribe op = new SelectiveSubscribe(body ?? new SelectiveSubscribeRequestType());
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
    }

    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<PhidgetAccelerometerBoardsState, Fault>>
    {
        public Get() { }
        public Get(GetRequestType body) : base(body) { }
        public Get(GetRequestType body, PortSet<PhidgetAccelerometerBoardsState, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<PhidgetAccelerometerBoardsState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() { }
        public Replace(PhidgetAccelerometerBoardsState body) : base(body) { }
        public Replace(PhidgetAccelerometerBoardsState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public SelectiveSubscribe() { }
        public SelectiveSubscribe(SelectiveSubscribeRequestType body) : base(body) { }
        public SelectiveSubscribe(SelectiveSubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Attach, Detach and AccelerationChange all have the update shape: a typed body and a port for
    /// the default update response or a Fault.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Attach() { }
        public Attach(AttachType body) : base(body) { }
        public Attach(AttachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Detach() { }
        public Detach(DetachType body) : base(body) { }
        public Detach(DetachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class AccelerationChange : Update<AccelerationChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public AccelerationChange() { }
        public AccelerationChange(AccelerationChangeRequestType body) : base(body) { }
        public AccelerationChange(AccelerationChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }
}
