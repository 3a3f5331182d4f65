/*
 * Declares the client-side port of the motor control board service, with the contract identifier
 * clients use to find it and the message classes for reading, replacing and subscribing to its
 * state. Two helpers post for the caller: SelectiveSubscribe for filtered notifications and
 * SetMotor for driving one motor. Each returns the response port without waiting on it.
 */
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy
{
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        /// <summary>
        /// Clients name this string as the partner contract to locate the service.
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html";
    }

    /// <summary>
    /// PhidgetMotorControlBoards main operations port
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema = false)]
    public class PhidgetMotorControlBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, InputChange, SetMotor, MotorChange>
    {

        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe(body ?? new SelectiveSubscribeRequestType());
            // The notification target travels on the message, separate from the port that gets the
            // subscribe reply.
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// The reply is the default update response or a Fault. The service answers with a Fault
        /// when no serial number is given and there is not exactly one board.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetMotor(SetMotorRequestType body)
        {
            // A null body becomes a default request.
            SetMotor op = new SetMotor(body ?? new SetMotorRequestType());
            this.Post(op);
            return op.ResponsePort;
        }
    }

    /// <summary>
    /// Get answers with the whole State; Replace overwrites it.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
        public Get() { }
        public Get(GetRequestType body) : base(body) { }
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() { }
        public Replace(State body) : base(body) { }
        public Replace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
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
}
