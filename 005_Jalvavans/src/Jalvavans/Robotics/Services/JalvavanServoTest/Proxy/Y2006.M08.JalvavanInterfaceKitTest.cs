using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using S=W3C.Soap;
using servoboards = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using Microsoft.Dss.Core.DsspHttp;
namespace Phidgets.Robotics.Services.PhidgetServoTest.Proxy
{
    /// <summary>
    /// PhidgetServoTestOperations Portset
    /// </summary>
    [ServicePort()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class PhidgetServoTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, HttpPost>
    {
        /// <summary>
        /// Implementation of DsspDefaultLookup Operation
        /// </summary>
        public virtual PortSet<LookupResponse, S.Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            // Post only queues the message. The result comes back later on op.ResponsePort, which
            // holds either the LookupResponse or a Fault.
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of DsspDefaultLookup Operation
        /// </summary>
        public virtual PortSet<LookupResponse, S.Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup op = new DsspDefaultLookup();
            // A null body is replaced with a default request, so the posted message never carries
            // a null Body.
            op.Body = body ?? new LookupRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implementation of DsspDefaultDrop Operation
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, S.Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of DsspDefaultDrop Operation
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, S.Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop op = new DsspDefaultDrop();
            // A null body becomes a default drop request, so the service always receives a
            // well-formed message.
            op.Body = body ?? new DropRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implementation of Get Operation
        /// </summary>
        public virtual PortSet<servoboards.ServoDeviceInfo, S.Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of Get Operation
        /// </summary>
        public virtual PortSet<servoboards.ServoDeviceInfo, S.Fault> Get(GetRequestType body)
        {
            Get op = new Get();
            // A null body is swapped for a default GetRequestType. The response port then yields
            // either the ServoDeviceInfo state or a Fault.
            op.Body = body ?? new GetRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implementation of Replace Operation
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, S.Fault> Replace()
        {
            // With no argument, the service state is replaced with a freshly constructed
            // ServoDeviceInfo.
            servoboards.ServoDeviceInfo body = new servoboards.ServoDeviceInfo();
            Replace op = new Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of Replace Operation
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, S.Fault> Replace(servoboards.ServoDeviceInfo body)
        {
            Replace op = new Replace();
            // Passing null gives the same result as the parameterless Replace: the state is
            // overwritten with a default ServoDeviceInfo and is not left unchanged.
            op.Body = body ?? new servoboards.ServoDeviceInfo();
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implementation of HttpGet Operation
        /// </summary>
        public virtual PortSet<HttpResponseType, S.Fault> HttpGet()
        {
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet op = new HttpGet(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of HttpGet Operation
        /// </summary>
        public virtual PortSet<HttpResponseType, S.Fault> HttpGet(HttpGetRequestType body)
        {
            HttpGet op = new HttpGet();
            // A null body is replaced with an empty HttpGetRequestType so that the message can
            // still be posted.
            op.Body = body ?? new HttpGetRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implementation of HttpPost Operation
        /// </summary>
        public virtual PortSet<HttpResponseType, S.Fault> HttpPost()
        {
            HttpPostRequestType body = new HttpPostRequestType();
            HttpPost op = new HttpPost(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Implementation of HttpPost Operation
        /// </summary>
        public virtual PortSet<HttpResponseType, S.Fault> HttpPost(HttpPostRequestType body)
        {
            HttpPost op = new HttpPost();
            // A null body is replaced with an empty HttpPostRequestType so that the message can
            // still be posted.
            op.Body = body ?? new HttpPostRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
    }
    
    /// <summary>
    /// Gets the current service state
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class Get : Get<GetRequestType, PortSet<servoboards.ServoDeviceInfo, S.Fault>>
    {
        
        /// <summary>
        /// Default Get Constructor
        /// </summary>
        public Get()
        {
        }
        
        /// <summary>
        /// Get Constructor, taking an initial parameters
        /// </summary>
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Get Constructor, taking an initial parameters and a response port
        /// </summary>
        public Get(GetRequestType body, PortSet<servoboards.ServoDeviceInfo, S.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Replaces the current service state.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class Replace : Replace<servoboards.ServoDeviceInfo, PortSet<DefaultReplaceResponseType, S.Fault>>
    {
        
        /// <summary>
        /// Default Replace Constructor
        /// </summary>
        public Replace()
        {
        }
        
        /// <summary>
        /// Replace Constructor, taking an initial parameters
        /// </summary>
        public Replace(servoboards.ServoDeviceInfo body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Replace Constructor, taking an initial parameters and a response port
        /// </summary>
        public Replace(servoboards.ServoDeviceInfo body, PortSet<DefaultReplaceResponseType, S.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
}
