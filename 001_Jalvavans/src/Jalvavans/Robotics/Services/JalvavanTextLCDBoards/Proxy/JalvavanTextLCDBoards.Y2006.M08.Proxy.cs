/*
 * Gives client code typed helpers for sending requests to a text LCD board service over DSS, plus
 * the message classes those requests travel in. Each helper on the operations port set builds one
 * operation and fills its body, swapping a null body for a freshly constructed default. It then
 * posts the operation to the port set itself and hands back the operation's response port. The
 * caller waits on that port for either the typed reply or a Fault. The operation classes below
 * only bind a request body type and a reply port type to a standard DSSP verb (Get, Replace,
 * Subscribe or Update) and pass their constructor arguments to it.
 */
namespace Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Authorization;
    using W3C.Soap;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;
    using Microsoft.Dss.Services.Authorization.Proxy;
    using Microsoft.Dss.Core.DsspHttp;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml;
    using System.Xml.Serialization;

    
    /// <summary>
    /// Phidget Text LCD Boards Operations Port
    /// </summary>
    [ServicePort()]
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class PhidgetTextLCDBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, SetDisplay, SetBacklight, SetCursorBlink, SetCursor, SetContrast>
    {
        /// <summary>
        /// Sends a lookup with an empty request body; the reply arrives as a LookupResponse on the
        /// returned port, or as a Fault on failure. Every parameterless helper below follows this
        /// same four-step pattern.
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            // A new body is built on each call, so no request object is shared between two posts.
            LookupRequestType body = new LookupRequestType();
            // Passing the body to the constructor sets it in one step; the overloads that take a
            // caller's body instead use the empty constructor and assign Body afterwards.
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            // Post on a CCR port set resolves to the overload for this operation's type and places
            // it on the inner port of that type.
            this.Post(op);
            // Returned as soon as the post is made, before any reply exists; the caller must
            // receive on this port, for example through an arbiter choice, to learn the outcome.
            return op.ResponsePort;
        }
        /// <summary>
        /// Same as the parameterless form, but it sends a lookup request the caller built.
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup op = new DsspDefaultLookup();
            // A null argument falls back to an empty request, giving the same body the
            // parameterless overload sends.
            op.Body = body == null?new LookupRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Asks the service to drop, DSSP's shutdown verb, with an empty request; success is
        /// signalled by a DefaultDropResponseType on the returned port.
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Null is replaced with an empty drop request, as in every other body-taking overload.
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop op = new DsspDefaultDrop();
            op.Body = body == null?new DropRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Issues DSSP's HTTP GET operation with an empty request; the reply is an HttpResponseType
        /// rather than the State that Get returns.
        /// </summary>
        public virtual PortSet<HttpResponseType, Fault> HttpGet()
        {
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet op = new HttpGet(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Lets the caller pass a prepared HTTP GET request; null becomes an empty one.
        /// </summary>
        public virtual PortSet<HttpResponseType, Fault> HttpGet(HttpGetRequestType body)
        {
            HttpGet op = new HttpGet();
            op.Body = body == null?new HttpGetRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Requests the service's current State; this and the next overload are the only helpers
        /// whose success reply is the state itself.
        /// </summary>
        public virtual PortSet<State, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Takes a caller-built GetRequestType; a null argument yields an empty request.
        /// </summary>
        public virtual PortSet<State, Fault> Get(GetRequestType body)
        {
            Get op = new Get();
            op.Body = body == null?new GetRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// With no caller state to send, this posts a Replace carrying whatever a newly constructed
        /// State holds.
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            State body = new State();
            Replace op = new Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(State body)
        {
            Replace op = new Replace();
            // A null body is not rejected: it becomes a new State, so Replace(null) sends the same
            // default state as the parameterless overload rather than failing.
            op.Body = body == null?new State():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Subscribes with an empty selective request; the returned port only reports whether the
        /// subscription succeeded.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe();
            op.Body = new SelectiveSubscribeRequestType();
            // Notifications are delivered to this port, which is separate from the ResponsePort
            // carrying the subscribe outcome.
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Only the body is defaulted on null; notificationPort is assigned exactly as given.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe();
            op.Body = body == null?new SelectiveSubscribeRequestType():body;
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Plain subscription with the same flow as SelectiveSubscribe, but with a
        /// SubscribeRequestType body.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe();
            op.Body = new SubscribeRequestType();
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Null body becomes an empty SubscribeRequestType; the notification port is kept as
        /// passed.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort)
        {
            Subscribe op = new Subscribe();
            op.Body = body == null?new SubscribeRequestType():body;
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Posts an Attach update with a default AttachType; like every Update-based helper here,
        /// success comes back as a DefaultUpdateResponseType.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Attach()
        {
            AttachType body = new AttachType();
            Attach op = new Attach(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> Attach(AttachType body)
        {
            Attach op = new Attach();
            op.Body = body == null?new AttachType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Counterpart of Attach, posting a Detach update with a default DetachType body.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Detach()
        {
            DetachType body = new DetachType();
            Detach op = new Detach(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> Detach(DetachType body)
        {
            Detach op = new Detach();
            op.Body = body == null?new DetachType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// This and the four setters after it each post one Update operation with their own request
        /// type; the parameterless forms send a freshly constructed request, so whatever values
        /// that type starts with are what reach the service.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetDisplay()
        {
            SetDisplayRequestType body = new SetDisplayRequestType();
            SetDisplay op = new SetDisplay(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetDisplay(SetDisplayRequestType body)
        {
            SetDisplay op = new SetDisplay();
            op.Body = body == null?new SetDisplayRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Sends a default backlight request; pass a filled SetBacklightRequestType to the next
        /// overload to choose the setting.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetBacklight()
        {
            SetBacklightRequestType body = new SetBacklightRequestType();
            SetBacklight op = new SetBacklight(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetBacklight(SetBacklightRequestType body)
        {
            SetBacklight op = new SetBacklight();
            op.Body = body == null?new SetBacklightRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Same pattern for cursor blinking, with a default SetCursorBlinkRequestType.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetCursorBlink()
        {
            SetCursorBlinkRequestType body = new SetCursorBlinkRequestType();
            SetCursorBlink op = new SetCursorBlink(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetCursorBlink(SetCursorBlinkRequestType body)
        {
            SetCursorBlink op = new SetCursorBlink();
            op.Body = body == null?new SetCursorBlinkRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Same pattern for the cursor, with a default SetCursorRequestType.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetCursor()
        {
            SetCursorRequestType body = new SetCursorRequestType();
            SetCursor op = new SetCursor(body);
            this.Post(op);
            return op.ResponsePort;
        }
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetCursor(SetCursorRequestType body)
        {
            SetCursor op = new SetCursor();
            op.Body = body == null?new SetCursorRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Same pattern for contrast, with a default SetContrastRequestType.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetContrast()
        {
            SetContrastRequestType body = new SetContrastRequestType();
            SetContrast op = new SetContrast(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// As with every helper here, the method returns before the service has acted on the
        /// request; the outcome only shows up on the returned port.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetContrast(SetContrastRequestType body)
        {
            SetContrast op = new SetContrast();
            op.Body = body == null?new SetContrastRequestType():body;
            this.Post(op);
            return op.ResponsePort;
        }
    }
    
    /// <summary>
    /// PhidgetTextLCDBoardsOperations Get Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, PortSet<State, Fault>>
    {
        /// <summary>
        /// Used by the body-taking Get helper, which sets Body right after construction.
        /// </summary>
        public Get()
        {
        }
        /// <summary>
        /// Used by the parameterless Get helper to supply the body at construction.
        /// </summary>
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        /// <summary>
        /// Lets a caller supply its own reply port, for example to gather replies from several
        /// requests on one port; no helper above uses this form.
        /// </summary>
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// PhidgetTextLCDBoardsOperations Replace Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Wraps the DSSP Replace verb with State as the body, so a whole state object travels in
        /// the request.
        /// </summary>
        public Replace()
        {
        }
        /// <summary>
        /// Used by the parameterless Replace helper with a new State.
        /// </summary>
        public Replace(State body) : 
                base(body)
        {
        }
        public Replace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Selective Subscribe Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SelectiveSubscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        /// <summary>
        /// Built on the same DSSP Subscribe base as Subscribe below and differing only in request
        /// body type; being distinct classes, the two land on different inner ports of the
        /// operations port set.
        /// </summary>
        public SelectiveSubscribe()
        {
        }
        public SelectiveSubscribe(SelectiveSubscribeRequestType body) : 
                base(body)
        {
        }
        public SelectiveSubscribe(SelectiveSubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Subscribe Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        /// <summary>
        /// Used by the body-taking Subscribe helper, which then sets Body and NotificationPort.
        /// </summary>
        public Subscribe()
        {
        }
        public Subscribe(SubscribeRequestType body) : 
                base(body)
        {
        }
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Attach Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class Attach : Microsoft.Dss.ServiceModel.Dssp.Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Attach and every class after it derive from DSSP Update and share the reply port type
        /// PortSet&lt;DefaultUpdateResponseType, Fault&gt;; only the body type differs.
        /// </summary>
        public Attach()
        {
        }
        public Attach(AttachType body) : 
                base(body)
        {
        }
        public Attach(AttachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Detach Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class Detach : Microsoft.Dss.ServiceModel.Dssp.Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Same shape as Attach, carrying a DetachType body.
        /// </summary>
        public Detach()
        {
        }
        public Detach(DetachType body) : 
                base(body)
        {
        }
        public Detach(DetachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// SetDisplay Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SetDisplay : Microsoft.Dss.ServiceModel.Dssp.Update<SetDisplayRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Carries a SetDisplayRequestType body; its helpers are the SetDisplay overloads on the
        /// port set.
        /// </summary>
        public SetDisplay()
        {
        }
        public SetDisplay(SetDisplayRequestType body) : 
                base(body)
        {
        }
        public SetDisplay(SetDisplayRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// SetBacklight Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SetBacklight : Microsoft.Dss.ServiceModel.Dssp.Update<SetBacklightRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Carries a SetBacklightRequestType body in an Update.
        /// </summary>
        public SetBacklight()
        {
        }
        public SetBacklight(SetBacklightRequestType body) : 
                base(body)
        {
        }
        public SetBacklight(SetBacklightRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// SetCursorBlink Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SetCursorBlink : Microsoft.Dss.ServiceModel.Dssp.Update<SetCursorBlinkRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Carries a SetCursorBlinkRequestType body in an Update.
        /// </summary>
        public SetCursorBlink()
        {
        }
        public SetCursorBlink(SetCursorBlinkRequestType body) : 
                base(body)
        {
        }
        public SetCursorBlink(SetCursorBlinkRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// SetCursor Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SetCursor : Microsoft.Dss.ServiceModel.Dssp.Update<SetCursorRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Carries a SetCursorRequestType body in an Update.
        /// </summary>
        public SetCursor()
        {
        }
        public SetCursor(SetCursorRequestType body) : 
                base(body)
        {
        }
        public SetCursor(SetCursorRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// SetContrast Operation
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class SetContrast : Microsoft.Dss.ServiceModel.Dssp.Update<SetContrastRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Carries a SetContrastRequestType body; the empty constructor serves the body-taking
        /// SetContrast helper.
        /// </summary>
        public SetContrast()
        {
        }
        public SetContrast(SetContrastRequestType body) : 
                base(body)
        {
        }
        /// <summary>
        /// Takes a caller-provided reply port; no helper on the port set uses this overload.
        /// </summary>
        public SetContrast(SetContrastRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
}
