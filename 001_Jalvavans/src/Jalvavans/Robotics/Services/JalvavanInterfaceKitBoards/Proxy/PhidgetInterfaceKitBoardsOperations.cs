/*
 * Declares the client-side message port of the interface kit board service and one message class
 * per operation it accepts. Get and Replace carry the whole State, and the two subscribe messages
 * register listeners. Attach, Detach, InputChange, OutputChange and SensorChange are update
 * messages that a subscriber receives on its notification port and tells apart by class. SetOutput
 * has the same update shape. Only SelectiveSubscribe has a helper method; every other operation is
 * sent by constructing its class and posting it to the port.
 */
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy
{
    /// <summary>
    /// PhidgetInterfaceKitBoards main operations port
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema = false)]
    public class PhidgetInterfaceKitBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, InputChange, OutputChange, SensorChange, SetOutput>
    {

        /// <summary>
        /// Posts the request and returns its response port at once, without waiting. Notifications
        /// for the chosen boards and channels are delivered to notificationPort, so the caller
        /// needs a receiver there for each message class it expects.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            // A null body becomes a new request with default field values rather than a message
            // without a body.
            SelectiveSubscribe op = new SelectiveSubscribe(body ?? new SelectiveSubscribeRequestType());
            // Set before the post, so the target is already on the message by the time any handler
            // can see it.
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
    }

    /// <summary>
    /// Get answers with the service's State or a Fault; Replace sends a State and answers with the
    /// default replace response.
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

    /// <summary>
    /// InputChange, OutputChange and SensorChange each carry one channel's new value. The test
    /// service reads Index with State for inputs and outputs, and Index with Value for sensors.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public InputChange() { }
        public InputChange(InputChangeRequestType body) : base(body) { }
        public InputChange(InputChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class OutputChange : Update<OutputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public OutputChange() { }
        public OutputChange(OutputChangeRequestType body) : base(body) { }
        public OutputChange(OutputChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class SensorChange : Update<SensorChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SensorChange() { }
        public SensorChange(SensorChangeRequestType body) : base(body) { }
        public SensorChange(SensorChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// The default update response only confirms that the message was handled; it carries no state
    /// back.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class SetOutput : Update<SetOutputRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SetOutput() { }
        public SetOutput(SetOutputRequestType body) : base(body) { }
        public SetOutput(SetOutputRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }
}
