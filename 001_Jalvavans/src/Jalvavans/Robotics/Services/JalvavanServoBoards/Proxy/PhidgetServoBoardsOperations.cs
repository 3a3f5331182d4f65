/*
 * Declares the client-side view of the servo board service: its contract identifier, the State and
 * request bodies exchanged with it, the message classes and the operations port. State holds one
 * ServoDeviceInfo per board, and AttachType and DetachType each wrap the one board that changed. A
 * SelectiveSubscribeRequestType narrows notifications to a board and a set of servos. The port's
 * helpers build Get, SelectiveSubscribe and SetServo messages, post them and return the response
 * port.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetServoBoards.Proxy
{
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetservoboards.html";
    }

    /// <summary>
    /// Servo board service state: one entry per board that has attached.
    /// </summary>
    [DataContract()]
    [XmlRoot("State", Namespace = "http://schemas.devices.example/2006/08/servoboards.html")]
    public class State
    {
        [DataMember()]
        public ServoDeviceInfo[] Devices;
    }

    [DataContract()]
    [XmlRoot("SelectiveSubscribeRequestType", Namespace = "http://schemas.devices.example/2006/08/servoboards.html")]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        /// <summary>
        /// Nullable, so leaving it unset can be told apart from any real serial number.
        /// </summary>
        [DataMember()]
        public long? SerialNumber;

        /// <summary>
        /// Attach and Detach default to true, so a request that sets neither still asks for attach
        /// and detach notices.
        /// </summary>
        [DataMember()]
        public bool Attach = true;

        [DataMember()]
        public bool Detach = true;

        /// <summary>
        /// Servo indexes of interest. No list is created by default, so this stays null unless the
        /// caller sets it.
        /// </summary>
        [DataMember()]
        public List<int> Servos;
    }

    [DataContract()]
    [XmlRoot("AttachType", Namespace = "http://schemas.devices.example/2006/08/servoboards.html")]
    public class AttachType
    {
        /// <summary>
        /// Attach and detach bodies carry the whole device record, not only a serial number.
        /// </summary>
        [DataMember()]
        public ServoDeviceInfo Device;
    }

    [DataContract()]
    [XmlRoot("DetachType", Namespace = "http://schemas.devices.example/2006/08/servoboards.html")]
    public class DetachType
    {
        [DataMember()]
        public ServoDeviceInfo Device;
    }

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

    /// <summary>
    /// PhidgetServoBoards main operations port; the helpers post the message and return its
    /// response port without waiting.
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema = false)]
    public class PhidgetServoBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, SetServo, ServoChange>
    {
        /// <summary>
        /// Returns the State response port without waiting; a null body becomes a default
        /// GetRequestType.
        /// </summary>
        public virtual PortSet<State, Fault> Get(GetRequestType body)
        {
            Get op = new Get(body ?? new GetRequestType());
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Notifications go to notificationPort; the returned port only reports whether the
        /// subscription was accepted.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe(body ?? new SelectiveSubscribeRequestType());
            // Set before the post, so the target is already on the message when it is handled.
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Posts one SetServo message and returns the port that gets the update response or a
        /// Fault.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetServo(SetServoRequestType body)
        {
            SetServo op = new SetServo(body ?? new SetServoRequestType());
            this.Post(op);
            return op.ResponsePort;
        }
    }
}
