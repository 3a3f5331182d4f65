#if !DOXYGEN_SHOULD_SKIP_THIS
using System;
using System.Collections.Generic;

using W3C.Soap;
using xml = System.Xml.Serialization;

using System.IO;
using System.ComponentModel.Design;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core;
using dssp = Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.Dssp;
using ServiceInfoType = Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType;
using Microsoft.Dss.Services.Constructor;

namespace Phidgets.Robotics.Services.Proxy
{
    /// <summary>
    /// Phidget Contract
    /// </summary>
    [xml.XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        /// <summary>
        /// XML Namespace for this Contract
        /// </summary>
        public const String Identifier = "http://schemas.phidgets.com/2006/08/PhidgetCommon.html";

        /// <summary>
        /// Service model
        /// Returns all services and their preferred aliases
        /// </summary>
        public static List<Microsoft.Dss.Services.ContractModel.ServiceSummary> ServiceModel()
        {
            Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader loader = new Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }


        #region CreateService methods

        /// <summary>
        /// Create Phidget service
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort,
            params PartnerType[] partners) 
        {
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            if (partners != null)
                serviceInfo.PartnerList = new List<PartnerType>(partners);

            contructorServicePort.Post(new Create(serviceInfo, response));
            return response;
        }

        /// <summary>
        /// Create Phidget Service with no partners
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort) 
        {
            return CreateService(contructorServicePort, null); 
        }

        #endregion
    }
    
    #region DataTypes

    /// <summary>
    /// Digital Input Data Type Definition
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContract()]
    [xml.XmlRoot("DigitalInputInfo", Namespace = "http://schemas.phidgets.com/2006/08/PhidgetCommon.html")]
    public class DigitalInputInfo : System.ICloneable, IDssSerializable
    {
        private Nullable<bool>  _state;
        /// <summary>
        /// State Property
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember()]
        public Nullable<bool>  State
        {
            get { return _state; }
            set { _state = value; }
        }
        
        /// <summary>
        /// Copy To
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
			DigitalInputInfo targetValue = target as DigitalInputInfo;
            if (targetValue == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            targetValue.State = this.State;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            DigitalInputInfo target = new DigitalInputInfo();
            target.State = this.State;
            return target;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            if (State == null)
                writer.Write((Byte)0);
            else
            {
                writer.Write((Byte)1); // Not null
                writer.Write((Boolean)State);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() == 0) // null?
                return this;
			State =  reader.ReadBoolean();
            return this;
        }
    }

    /// <summary>
    /// Digital Output Data Type Definition
    /// </summary>
    [xml.XmlRoot("DigitalOutputInfo", Namespace = "http://schemas.phidgets.com/2006/08/PhidgetCommon.html")]
    [Microsoft.Dss.Core.Attributes.DataContract()]
    public class DigitalOutputInfo : System.ICloneable, IDssSerializable
    {
        private Nullable<bool>  _state;
        /// <summary>
        /// State Property
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember()]
        public Nullable<bool>  State
        {
            get { return _state; }
            set { _state = value; }
        }
        
        /// <summary>
        /// Copy To
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            DigitalOutputInfo targetValue = target as DigitalOutputInfo;
            if (targetValue == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            targetValue.State = this.State;
        }


        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            DigitalOutputInfo target = new DigitalOutputInfo();
            target.State = this.State;
            return target;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            if (State == null)
                writer.Write((Byte)0);
            else
            {
                writer.Write((Byte)1); // Not null
                writer.Write((Boolean)State);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() == 0) // null?
                return this;
			State =  reader.ReadBoolean();
            return this;
        }
    }
    #endregion


}
#endif //DOXYGEN_SHOULD_SKIP_THIS
