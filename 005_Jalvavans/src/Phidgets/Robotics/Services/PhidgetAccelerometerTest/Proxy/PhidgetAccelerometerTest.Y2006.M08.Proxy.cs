/*
 * Client-side proxy types for a DSS service whose state holds three double axis readings and a
 * status string. Contract.CreateService builds a create request carrying the contract identifier
 * and any partners, posts it to a constructor port and returns the port where the reply will
 * arrive. The state class copies itself field by field and writes itself to a binary stream in a
 * fixed order, which Deserialize must read back in the same order. The operations port set wraps
 * each DSS message in a helper that fills in a default body, posts the message and hands back its
 * response port.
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
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Phidgets.Robotics.Services.PhidgetAccelerometerTest.Proxy
{
    #region CONTRACT
    /// <summary>
    /// PhidgetAccelerometerTest Contract Class
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        /// <summary>
        /// DSS Contract Identifier for PhidgetAccelerometerTest
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetaccelerometertest.html";

        /// <summary>
        /// Service Model Contracts
        /// </summary>
        public static List<ServiceSummary> ServiceModel()
        {
            // The loader reads summaries from the assembly that contains Contract, so the result
            // depends on everything compiled into that assembly rather than on this class alone.
            ServiceSummaryLoader loader = new ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }

        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[] partners)
        {            
            // The response port is created here and returned before any reply exists; the
            // constructor service posts its answer to it later.
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            // A null partners array, as the single-argument overload passes, leaves PartnerList
            // untouched; a non-null array is copied into a new list, so later changes to the
            // caller's array do not reach serviceInfo.
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(serviceInfo, response);
            // Posting does not wait, so the caller must receive on the returned port to learn
            // whether creation succeeded.
            contructorServicePort.Post(create);
            return response;
        }
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // Passing the null literal for the params parameter makes partners itself null, so the
            // partner branch above is skipped and no empty list is attached.
            return CreateService(contructorServicePort, null);
        }
    }
    #endregion

    /// <summary>
    /// PhidgetAccelerometerTest State
    /// </summary>
    [DataContract()]
    [XmlRootAttribute("PhidgetAccelerometerTestState", Namespace = Contract.Identifier)]
    public class PhidgetAccelerometerTestState : ICloneable, IDssSerializable
    {
        private double _xAxis;
        /// <summary>
        /// The four fields here are the exact set that CopyTo, Clone, Serialize and Deserialize
        /// handle, so a new state field has to be added to all four methods.
        /// </summary>
        [DataMember()]
        public double xAxis
        {
            get { return _xAxis; }
            set { _xAxis = value; }
        }

        private double _yAxis;
        [DataMember()]
        public double yAxis
        {
            get { return _yAxis; }
            set { _yAxis = value; }
        }

        private double _zAxis;
        [DataMember()]
        public double zAxis
        {
            get { return _zAxis; }
            set { _zAxis = value; }
        }

        private string _status;
        [DataMember()]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Overwrites every field of an existing instance; a target that is not this class or a
        /// subclass throws ArgumentException before anything is copied.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            PhidgetAccelerometerTestState s = target as PhidgetAccelerometerTestState;
            if (s == null)
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", GetType ().FullName);
            s.xAxis = this.xAxis;
            s.yAxis = this.yAxis;
            s.zAxis = this.zAxis;
            s.Status = this.Status;
        }

        /// <summary>
        /// Builds a new instance with the same four values as CopyTo; Status shares the source's
        /// string reference, and since strings are immutable neither copy can change it for the
        /// other.
        /// </summary>
        public virtual object Clone()
        {
            PhidgetAccelerometerTestState target = new PhidgetAccelerometerTestState();
            target.xAxis = this.xAxis;
            target.yAxis = this.yAxis;
            target.zAxis = this.zAxis;
            target.Status = this.Status;
            return target;
        }

        /// <summary>
        /// Writes the three axes as 8-byte doubles, then a flag byte of 0 for a null Status or 1
        /// followed by the length-prefixed string. For example, Status "ok" gives 24 axis bytes,
        /// flag 1, a length byte of 2 and two UTF-8 bytes, 28 bytes in all.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(xAxis);
            writer.Write(yAxis);
            writer.Write(zAxis);
            if (Status == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(Status);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            // Reads in exactly the order Serialize writes; changing either side alone misaligns
            // every value after the change.
            xAxis = reader.ReadDouble();
            yAxis = reader.ReadDouble();
            zAxis = reader.ReadDouble();
            // A zero flag reads no string and leaves Status at whatever this instance already
            // held; it is not reset to null.
            if (reader.ReadByte() == 0)
                ;
            else
                Status = reader.ReadString();
            // Returns this same instance, filled in place, not a new object.
            return this;
        }
    }

    /// <summary>
    /// PhidgetAccelerometerTest Port Definition
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    [ServicePort]
    public class PhidgetAccelerometerTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet>
    {
        /// <summary>
        /// Every pair of overloads follows one pattern: the parameterless form posts a freshly
        /// built default body, the body form substitutes a new default for null, and both return
        /// the operation's response port for the reply or a Fault.
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup dsspOp = new DsspDefaultLookup(body);            
            // base.Post routes the message by its type to the matching port of this PortSet.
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

        public virtual PortSet<PhidgetAccelerometerTestState, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get dsspOp = new Get(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<PhidgetAccelerometerTestState, Fault> Get(GetRequestType body)
        {
            Get dsspOp = new Get();
            dsspOp.Body = body == null ? new GetRequestType() : body;
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // With no argument, the posted state has all three axes at 0.0 and Status null, so the
            // service state is replaced with those defaults.
            PhidgetAccelerometerTestState body = new PhidgetAccelerometerTestState();
            Replace dsspOp = new Replace(body);            
            base.Post(dsspOp);
            return dsspOp.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(PhidgetAccelerometerTestState body)
        {
            Replace dsspOp = new Replace();
            // A null body becomes the same default state that the parameterless overload posts.
            dsspOp.Body = body == null ? new PhidgetAccelerometerTestState() : body;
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
    }

    /// <summary>
    /// PhidgetAccelerometerTest Get Operation
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<PhidgetAccelerometerTestState, Fault>>
    {
        /// <summary>
        /// The parameterless constructor leaves Body unset, which is why Get(GetRequestType)
        /// assigns Body after construction; the two-argument form lets a caller supply its own
        /// response port.
        /// </summary>
        public Get()
        {
        }

        public Get(GetRequestType body) : base(body)
        {
        }

        public Get(GetRequestType body, PortSet<PhidgetAccelerometerTestState, Fault> responsePort) : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// PhidgetAccelerometerTest Replace Operation
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<PhidgetAccelerometerTestState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// PhidgetAccelerometerTest Replace Operation
        /// </summary>
        public Replace()
        {
        }

        /// <summary>
        /// PhidgetAccelerometerTest Replace Operation
        /// </summary>
        public Replace(PhidgetAccelerometerTestState body) : base(body)
        {
        }

        /// <summary>
        /// PhidgetAccelerometerTest Replace Operation
        /// </summary>
        public Replace(PhidgetAccelerometerTestState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort)
        {
        }
    }
}
