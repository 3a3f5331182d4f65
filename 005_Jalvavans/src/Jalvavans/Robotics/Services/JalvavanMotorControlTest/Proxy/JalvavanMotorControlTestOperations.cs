namespace Phidgets.Robotics.Services.PhidgetMotorControlTest.Proxy
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.ServiceModel.Dssp;
    using xml = System.Xml;
    using System.Xml.Serialization;
    using W3C.Soap;


    /// <summary>
    /// PhidgetMotorControlTestOperations Port
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema=false)]
    public class PhidgetMotorControlTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, HttpPost>
    {
        #region Base partner service operations

        /// <summary>
        /// Post an instance of DsspDefaultLookup to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type LookupResponse</returns>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            // The parameterless overloads always send a fresh default body, so callers can request
            // the operation without building one.
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup operation = new DsspDefaultLookup(body);
            // Posts on this port set itself; the matching handler on the service side picks the
            // message by its type.
            base.Post(operation);
            // Completion or failure is observed only through this port, as either the response
            // type or a Fault.
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of DsspDefaultLookup to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type LookupResponse</returns>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup operation = new DsspDefaultLookup();
            // A null body is replaced with a default one, so the message never goes out with a
            // null body; a supplied body is sent as is, not copied here.
            operation.Body = body == null ? new LookupRequestType() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of DsspDefaultDrop to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type DefaultDropResponseType</returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            // Drop asks the service to shut down; the response only confirms the request was
            // handled.
            DsspDefaultDrop operation = new DsspDefaultDrop(body);
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of DsspDefaultDrop to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type DefaultDropResponseType</returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop operation = new DsspDefaultDrop();
            operation.Body = body == null ? new DropRequestType() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }
        #endregion
        #region Http handlers

        /// <summary>
        /// Post an instance of HttpGet to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type HttpResponseType</returns>
        public virtual PortSet<HttpResponseType, Fault> HttpGet()
        {
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet operation = new HttpGet(body);
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of HttpGet to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type HttpResponseType</returns>
        public virtual PortSet<HttpResponseType, Fault> HttpGet(HttpGetRequestType body)
        {
            HttpGet operation = new HttpGet();
            // Same null rule as the other overloads: null becomes a default request body.
            operation.Body = body == null ? new HttpGetRequestType() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of HttpPost to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type HttpResponseType</returns>
        public virtual PortSet<HttpResponseType, Fault> HttpPost()
        {
            HttpPostRequestType body = new HttpPostRequestType();
            HttpPost operation = new HttpPost(body);
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of HttpPost to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type HttpResponseType</returns>
        public virtual PortSet<HttpResponseType, Fault> HttpPost(HttpPostRequestType body)
        {
            HttpPost operation = new HttpPost();
            // Same null rule: null becomes a default request body.
            operation.Body = body == null ? new HttpPostRequestType() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }

        #endregion
        #region Service specific operations

        /// <summary>
        /// Post an instance of Get to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type PhidgetMotorControlTestState</returns>
        public virtual PortSet<PhidgetMotorControlTestState, Fault> Get()
        {
            // The answer is a state instance of this proxy type, not the service's own type, so
            // callers depend only on this assembly.
            GetRequestType body = new GetRequestType();
            Get operation = new Get(body);
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of Get to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type PhidgetMotorControlTestState</returns>
        public virtual PortSet<PhidgetMotorControlTestState, Fault> Get(GetRequestType body)
        {
            Get operation = new Get();
            operation.Body = body == null ? new GetRequestType() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of Replace to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type DefaultReplaceResponseType</returns>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // With no argument this sends a freshly constructed state, which resets all three
            // fields to their defaults: zero power, false input and null status.
            PhidgetMotorControlTestState body = new PhidgetMotorControlTestState();
            Replace operation = new Replace(body);
            base.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post an instance of Replace to the DsspOperation port 
        /// </summary>
        /// <returns>A response port for a message of type DefaultReplaceResponseType</returns>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(PhidgetMotorControlTestState body)
        {
            Replace operation = new Replace();
            // A null body is swapped for a default state, which also resets the service's state
            // rather than leaving it unchanged.
            operation.Body = body == null ? new PhidgetMotorControlTestState() : body;
            base.Post(operation);
            return operation.ResponsePort;
        }

        #endregion
    }


    /// <summary>
    /// Get Operation of type Microsoft.Dss.ServiceModel.Dssp.GetRequestType. The response port is PortSet&lt;PhidgetMotorControlTestState,Fault&gt;.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Get : Get<GetRequestType, PortSet<PhidgetMotorControlTestState, Fault>>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Get() : 
                base()
        {
        }
        /// <summary>
        /// Initialization constructor
        /// </summary>
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        /// <summary>
        /// Initialization constructor
        /// </summary>
        public Get(GetRequestType body, PortSet<PhidgetMotorControlTestState, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    /// <summary>
    /// Replace Operation of type PhidgetMotorControlTestState. The response port is PortSet&lt;DefaultReplaceResponseType,Fault&gt;.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Replace : Replace<PhidgetMotorControlTestState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Replace() : 
                base()
        {
        }
        /// <summary>
        /// Initialization constructor
        /// </summary>
        public Replace(PhidgetMotorControlTestState body) : 
                base(body)
        {
        }
        /// <summary>
        /// Initialization constructor
        /// </summary>
        public Replace(PhidgetMotorControlTestState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
}
