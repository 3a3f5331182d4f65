/*
 * Client-side port definition for a DSS service whose Get and Replace operations carry a
 * TextLCDDeviceInfo from the PhidgetTextLCDBoards proxy namespace instead of a state class of its
 * own. Each operation method builds its message, filling in a default body when it is given none
 * or null, posts the message to this port set and returns the response port where the reply or a
 * Fault arrives. Besides lookup, drop, get and replace, the set also accepts HTTP GET and HTTP
 * POST messages.
 */
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.ContractManager;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractModel;
using System.Xml.Serialization;

namespace Phidgets.Robotics.Services.PhidgetTextLCDTest.Proxy
{    
    /// <summary>
    /// PhidgetTextLCDTest Port Definition
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    [ServicePort]
    public class PhidgetTextLCDTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, HttpPost>
    {
        /// <summary>
        /// The returned port receives a LookupResponse on success or a Fault.
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup dsspOp = new DsspDefaultLookup(body);            
            // Posting returns at once; nothing here waits for the reply.
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup dsspOp = new DsspDefaultLookup();
            dsspOp.Body = body == null ? new LookupRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        /// <summary>
        /// The reply to a drop arrives as a DefaultDropResponseType on the returned port.
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop dsspOp = new DsspDefaultDrop(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop dsspOp = new DsspDefaultDrop();
            dsspOp.Body = body == null ? new DropRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        /// <summary>
        /// The reply is the boards proxy's TextLCDDeviceInfo, so a successful Get hands back that
        /// device info object directly.
        /// </summary>
        public virtual PortSet<Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get dsspOp = new Get(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo, Fault> Get(GetRequestType body)
        {
            Get dsspOp = new Get();
            dsspOp.Body = body == null ? new GetRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // The type is written fully qualified because no using directive imports its
            // namespace; the default instance posted here carries whatever values its constructor
            // sets.
            Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo body = new Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo();
            Replace dsspOp = new Replace(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo body)
        {
            Replace dsspOp = new Replace();
            // Null is replaced by a newly constructed TextLCDDeviceInfo, so this method never
            // posts a null body.
            dsspOp.Body = body == null ? new Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<HttpResponseType, Fault> HttpGet()
        {
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet dsspOp = new HttpGet(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<HttpResponseType, Fault> HttpGet(HttpGetRequestType body)
        {
            HttpGet dsspOp = new HttpGet();
            dsspOp.Body = body == null ? new HttpGetRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        /// <summary>
        /// HttpPost carries a POST request body to the service; an empty HttpPostRequestType is
        /// sent when the caller gives none, and the reply is an HttpResponseType.
        /// </summary>
        public virtual PortSet<HttpResponseType, Fault> HttpPost()
        {
            HttpPostRequestType body = new HttpPostRequestType();
            HttpPost dsspOp = new HttpPost(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<HttpResponseType, Fault> HttpPost(HttpPostRequestType body)
        {
            HttpPost dsspOp = new HttpPost();
            dsspOp.Body = body == null ? new HttpPostRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }
    }

    /// <summary>
    /// PhidgetTextLCDTest Get Operation
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo, Fault>>
    {
        /// <summary>
        /// Body is left unset here, which is why the Get(GetRequestType) method assigns it after
        /// construction; the two-argument form lets a caller supply its own response port.
        /// </summary>
        public Get()
        {
        }

        public Get(GetRequestType body) : base(body)
        {
        }

        public Get(GetRequestType body, PortSet<Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo, Fault> responsePort) : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// PhidgetTextLCDTest Replace Operation
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// PhidgetTextLCDTest Replace Operation
        /// </summary>
        public Replace()
        {
        }

        /// <summary>
        /// PhidgetTextLCDTest Replace Operation
        /// </summary>
        public Replace(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo body) : base(body)
        {
        }

        /// <summary>
        /// PhidgetTextLCDTest Replace Operation
        /// </summary>
        public Replace(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort)
        {
        }
    }
}
