/*
 * Defines the client-side messages for the servo service: the contract identity and creation
 * helpers, a request carrying a single target power value, and a port set that accepts lookup,
 * drop, get, replace and set-power messages. Callers use the ServoOperations helpers, each of
 * which wraps a request body in its message class, posts it and hands back that message's response
 * port. Replies then arrive asynchronously as either a typed response or a Fault. Get, Replace and
 * SetServoPower only bind a body type to a response port type and forward their constructors to
 * the DSS base operations.
 */
using System;
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractManager;
using Microsoft.Dss.Services.ContractModel;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

using Phidgets.Robotics.Services.PhidgetServo.Proxy;
using Phidgets.Robotics.Services.PhidgetEncoder.Proxy;
using Phidgets.Robotics.Services.PhidgetDigitalInput.Proxy;
using Phidgets.Robotics.Services.PhidgetMotor.Proxy;

namespace Phidgets.Robotics.Services.PhidgetServo.Proxy
{
    /// <summary>
    /// Contract Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public sealed class Contract
    {
        /// <summary>
        /// Service Contract Identifier
        /// </summary>
        public const String Identifier   = "http://schemas.phidgets.com/2006/08/phidgetservo.html";
        
        /// <summary>
        /// Create ServiceModel
        /// </summary>
        public static System.Collections.Generic.List<ServiceSummary> ServiceModel()
        {
            ServiceSummaryLoader loader = new ServiceSummaryLoader();
            // Summaries are loaded from the assembly compiled around this Contract type, found
            // through typeof(Contract).
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }
        
        /// <summary>
        /// Create Contract
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[] partners)
        {
            // A fresh response port for each call keeps the replies to separate create requests
            // apart.
            var responsePort = new DsspResponsePort<CreateResponse>();
            var info = new ServiceInfoType( Contract.Identifier, null);
            if (partners != null)
            {
                // Reached only when an array is supplied; the one-argument overload passes null,
                // so no list is assigned then, while an empty array becomes an empty list.
                info.PartnerList = new System.Collections.Generic.List<PartnerType>(partners);
            }
            
            var createOperation = new Microsoft.Dss.Services.Constructor.Create( info, responsePort );
            // Posting returns at once; creation finishes later, and its CreateResponse or Fault
            // lands on responsePort.
            contructorServicePort.Post( createOperation );

            return responsePort;
        }

        /// <summary>
        /// Create Contract
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // The null literal binds to the params array itself, giving partners == null rather
            // than a one-element array.
            return CreateService(contructorServicePort, null);
        }
    }
}

namespace Phidgets.Robotics.Services.PhidgetServo.Proxy
{
    /// <summary>
    /// SetServoPowerRequest Class
    /// Type describing an update command sent to the Phidget Servo controller.
    /// </summary>
    [XmlRoot( ElementName="SetServoPowerRequest", Namespace="http://schemas.phidgets.com/2006/08/phidgetservo.html")]
    [DataContract()]
    public class SetServoPowerRequest : ICloneable, IDssSerializable
    { 
        
        #region Fields
        
        /// <summary>
        /// Backing field for TargetPower; it is the only state this request carries, so CopyTo,
        /// Clone and the binary format all cover just this value.
        /// </summary>
        private double _targetPower;

        #endregion
        /// <summary>
        /// TargetPower
        /// power level for servo
        /// </summary>
        [DataMember()]
        public double TargetPower
        {
            get { return _targetPower; }
            set { _targetPower = value; }
        }

        #region ICloneable Members
        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The as cast yields null for a null target or for any other type, and both cases end
            // in ArgumentException before anything is written.
            SetServoPowerRequest tTarget = target as SetServoPowerRequest;
            if( tTarget == null )
                throw new ArgumentException( "CopyTo({0}) requires type {0}", GetType().FullName );
            
            // Only TargetPower exists to copy; a new field added to the class must also be copied
            // here, in Clone and in both serialization methods.
            tTarget.TargetPower = TargetPower;
            
            
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual Object Clone()
        {
            // Builds a separate instance with the same power: a request holding 0.5 clones to
            // another request holding 0.5, so later edits to one do not touch the other.
            SetServoPowerRequest retVal = new SetServoPowerRequest();
            retVal.TargetPower = TargetPower;
            return retVal;
        }
        #endregion

        #region IDssSerializable Members
        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // BinaryWriter.Write(double) emits 8 bytes, and Deserialize must read exactly one
            // double in the same position to stay in step.
            writer.Write(TargetPower);
            
            
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Overwrites this instance rather than building a new one, and returns it so the
            // caller gets the filled object.
            TargetPower = (double)reader.ReadDouble();
            return this;
        }
        #endregion
    }

    /// <summary>
    /// ServoOperations Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    [ServicePort()]
    public class ServoOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, SetServoPower>
    {
        /// <summary>
        /// DefaultLookupOperation
        /// </summary>
        /// <returns>DefaultLookupResponseType</returns>
        public virtual PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup()
        {
            // Both lookup helpers send a default LookupRequestType when none is given; the reply
            // is a LookupResponse or a Fault.
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            // base.Post hands the message to the port set, which routes it by type to whatever
            // receiver is attached to this port.
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// DefaultLookupOperation
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup op = new DsspDefaultLookup();
            // A null body is replaced with a default request, so the posted message always has a
            // body.
            op.Body = body ?? new LookupRequestType();
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// DefaultDropOperation
        /// </summary>
        /// <returns>DefaultDropResponseType</returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            // Drop returns its port straight away; completion is signalled later by a
            // DefaultDropResponseType or a Fault arriving there.
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// DefaultDropOperation
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop op = new DsspDefaultDrop();
            // Null falls back to an empty DropRequestType, matching the parameterless overload.
            op.Body = body ?? new DropRequestType();
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// GetOperation
        /// </summary>
        /// <returns>ServoState</returns>
        public virtual PortSet<ServoState, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            // The ServoState answer arrives on op.ResponsePort, which is returned before any reply
            // exists.
            Get op = new Get(body);
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// GetOperation
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<ServoState, Fault> Get(GetRequestType body)
        {
            Get op = new Get();
            // Null becomes a default GetRequestType, so Get(null) behaves like Get().
            op.Body = body ?? new GetRequestType();
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// ReplaceOperation
        /// </summary>
        /// <returns>DefaultReplaceResponseType</returns>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // The parameterless Replace sends a newly constructed ServoState, so whatever that
            // type's defaults are become the requested state.
            ServoState body = new ServoState();
            Replace op = new Replace(body);
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// ReplaceOperation
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(ServoState body)
        {
            Replace op = new Replace();
            // Passing null gives the same default ServoState as Replace(), while a non-null body
            // is posted as given and not copied here.
            op.Body = body ?? new ServoState();
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// SetServoPowerOperation
        /// </summary>
        /// <returns>DefaultUpdateResponseType</returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetServoPower()
        {
            // Sends a request with TargetPower left at 0.0, the default for a double field.
            SetServoPowerRequest body = new SetServoPowerRequest();
            SetServoPower op = new SetServoPower(body);
            base.Post( op );
            return op.ResponsePort;
        }
        
        /// <summary>
        /// SetServoPowerOperation
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SetServoPower(SetServoPowerRequest body)
        {
            // SetServoPower is posted as an update, and its reply is DefaultUpdateResponseType or
            // Fault.
            SetServoPower op = new SetServoPower();
            // A null body falls back to a new request with TargetPower 0.0.
            op.Body = body ?? new SetServoPowerRequest();
            base.Post( op );
            return op.ResponsePort;
        }
        

    }

    /// <summary>
    /// Get Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, PortSet<ServoState, Fault>>
    {
        /// <summary>
        /// Get Constructor
        /// </summary>
        public Get() : 
                base()
        {
        }
        
        /// <summary>
        /// Get Constructor
        /// </summary>
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Get Constructor
        ///</summary>
        public Get(GetRequestType body, PortSet<ServoState, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
        

    }

    /// <summary>
    /// Replace Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<ServoState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Replace Constructor
        /// </summary>
        public Replace() : 
                base()
        {
        }
        
        /// <summary>
        /// Replace Constructor
        /// </summary>
        public Replace(ServoState body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Replace Constructor
        ///</summary>
        public Replace(ServoState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
        

    }

    /// <summary>
    /// SetServoPower Class
    /// Update the power level of the servo motors
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class SetServoPower : Microsoft.Dss.ServiceModel.Dssp.Update<SetServoPowerRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// SetServoPower Constructor
        /// </summary>
        public SetServoPower() : 
                base()
        {
        }
        
        /// <summary>
        /// SetServoPower Constructor
        /// </summary>
        public SetServoPower(SetServoPowerRequest body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// SetServoPower Constructor
        ///</summary>
        public SetServoPower(SetServoPowerRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
        

    }

}
