using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractManager;
using Microsoft.Dss.Services.ContractModel;
namespace Phidgets.Robotics.Services.PhidgetInterfaceKitTest.Proxy
{
    /// <summary>
    /// Phidget Interface Kit Test Contract Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public sealed class Contract
    {
        /// <summary>
        /// Service Namespace Identity String
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetinterfacekittest.html";
        /// <summary>
        /// Loads the service description
        /// </summary>
        /// <returns>The service summaries of this assembly</returns>
        public static List<ServiceSummary> ServiceModel()
        {
            // This reads the service summaries from this proxy assembly's metadata, not from a
            // running service.
            ServiceSummaryLoader loader = new ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }
        
        /// <summary>
        /// Requests the creation of the service with the given partners
        /// </summary>
        /// <param name="contructorServicePort">The constructor service port that will create the service</param>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[]partners)
        {
            DsspResponsePort<CreateResponse> createResponsePort = new DsspResponsePort<CreateResponse>();
            // The service is identified only by the contract namespace. The second argument leaves
            // the service URI unset.
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            // A null partner array, which the parameterless overload passes, leaves PartnerList at
            // its default instead of creating an empty list.
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            // The request is asynchronous. The caller must wait on the returned port for either a
            // CreateResponse or a Fault.
            contructorServicePort.Post(new Create(serviceInfo, createResponsePort));
            return createResponsePort;
        }
        
        /// <summary>
        /// Requests the creation of the service without partners
        /// </summary>
        /// <param name="contructorServicePort">The constructor service port that will create the service</param>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // The cast picks the params overload with a null array, so no partner list is built.
            return CreateService(contructorServicePort, ((PartnerType[])(null)));
        }
    }
    
    /// <summary>
    /// PhidgetInterfaceKitTestState Class. This class stores the service state for the PhidgetInterfaceKitTest service
    /// </summary>
    [XmlRoot("PhidgetInterfaceKitTestState", Namespace = "http://schemas.phidgets.com/2006/09/phidgetinterfacekittest.html")]
    [DataContract()]
    public class PhidgetInterfaceKitTestState : ICloneable, IDssSerializable
    {
        
        private bool[] _inputs;
        
        private bool[] _outputs;
        
        private int[] _sensors;
        
        private string _status;
        
        /// <summary>
        /// Get on the digital inputs of the PhidgetInterfaceKit
        /// </summary>
        [DataMemberAttribute()]
        public bool[] Inputs
        {
            get
            {
                return _inputs;
            }
            set
            {
                _inputs = value;
            }
        }
        
        /// <summary>
        /// Digital outputs of the PhidgetInterfaceKit
        /// </summary>
        [DataMemberAttribute()]
        public bool[] Outputs
        {
            get
            {
                return _outputs;
            }
            set
            {
                _outputs = value;
            }
        }
        
        /// <summary>
        /// Get on the sensor input of the PhidgetInterfaceKit
        /// </summary>
        [DataMemberAttribute()]
        public int[] Sensors
        {
            get
            {
                return _sensors;
            }
            set
            {
                _sensors = value;
            }
        }
        
        /// <summary>
        /// Display case for the status bar
        /// </summary>
        [DataMemberAttribute()]
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        
        /// <summary>
        /// Performs a deep copy of the current state to another state
        /// </summary>
        /// <param name="target">The target state property</param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Only another PhidgetInterfaceKitTestState can receive the copy. Any other
            // IDssSerializable, or null, throws ArgumentException.
            PhidgetInterfaceKitTestState tState = target as PhidgetInterfaceKitTestState;
            if (tState == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // A null source array is skipped, so the target keeps its own value for that field
            // instead of becoming null. This differs from Clone, which starts from a fresh
            // instance.
            if ((this.Inputs != null))
            {
                // A new array is allocated so that the target never shares storage with this
                // state. Later edits to either copy's elements stay separate.
                tState.Inputs = new bool[Inputs.GetLength(0)];
                Inputs.CopyTo(tState.Inputs, 0);
            }
            if ((this.Outputs != null))
            {
                tState.Outputs = new bool[Outputs.GetLength(0)];
                Outputs.CopyTo(tState.Outputs, 0);
            }
            if ((this.Sensors != null))
            {
                tState.Sensors = new int[Sensors.GetLength(0)];
                Sensors.CopyTo(tState.Sensors, 0);
            }
            // Strings are immutable, so sharing the reference is enough for a deep copy.
            tState.Status = this.Status;
        }
        
        /// <summary>
        /// Creates a deep copy of this instance
        /// </summary>
        /// <returns>A copy of this class</returns>
        public virtual object Clone()
        {
            // Because the copy starts from a new instance, fields that are null here stay null in
            // the copy.
            PhidgetInterfaceKitTestState newCopy = new PhidgetInterfaceKitTestState();
            if ((this.Inputs != null))
            {
                newCopy.Inputs = new bool[Inputs.GetLength(0)];
                Inputs.CopyTo(newCopy.Inputs, 0);
            }
            if ((this.Outputs != null))
            {
                newCopy.Outputs = new bool[Outputs.GetLength(0)];
                Outputs.CopyTo(newCopy.Outputs, 0);
            }
            if ((this.Sensors != null))
            {
                newCopy.Sensors = new int[Sensors.GetLength(0)];
                Sensors.CopyTo(newCopy.Sensors, 0);
            }
            newCopy.Status = this.Status;
            return newCopy;
        }
        
        /// <summary>
        /// Manually Serializes the PhidgetInterfaceKitTestState class.
        /// </summary>
        /// <param name="writer">Writer to serialize to</param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            int X;
            // The field order and the marker byte (0 for null, 1 for present) must match
            // Deserialize exactly. For example, Inputs of {true,false} gives byte 1, int 1, int 2,
            // then two booleans, which is 11 bytes.
            if ((Inputs == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // This writes the rank of the array, which is always 1 here. Deserialize reads
                // this count before the lengths, so removing it would shift every later field in
                // the stream.
                writer.Write(1);
                writer.Write(Inputs.GetLength(0));
                for (X = 0; (X < Inputs.GetLength(0)); X = (X + 1))
                {
                    writer.Write(Inputs[X]);
                }
            }
            if ((Outputs == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(1);
                writer.Write(Outputs.GetLength(0));
                for (X = 0; (X < Outputs.GetLength(0)); X = (X + 1))
                {
                    writer.Write(Outputs[X]);
                }
            }
            if ((Sensors == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(1);
                writer.Write(Sensors.GetLength(0));
                for (X = 0; (X < Sensors.GetLength(0)); X = (X + 1))
                {
                    writer.Write(Sensors[X]);
                }
            }
            if ((Status == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(Status);
            }
        }
        
        /// <summary>
        /// Manually Deserializes the PhidgetInterfaceKitTestState class.
        /// </summary>
        /// <param name="reader">Reader to deserialize from</param>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            int X;
            // A zero marker leaves the field as it already is rather than setting it to null. So
            // deserializing into a reused instance keeps the old array for any field that was
            // serialized as null.
            if ((reader.ReadByte() != ((byte)(0))))
            {
                // Each present array is preceded by a dimension count and then one length per
                // dimension, matching what Serialize writes: 1, then the length. Only dims[0] is
                // used for the array size.
                int[] dims = new int[reader.ReadInt32()];
                for (X = 0; (X < dims.GetLength(0)); X = (X + 1))
                {
                    dims[X] = reader.ReadInt32();
                }
                Inputs = new bool[dims[0]];
                for (X = 0; (X < dims[0]); X = (X + 1))
                {
                    Inputs[X] = reader.ReadBoolean();
                }
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                int[] dims = new int[reader.ReadInt32()];
                for (X = 0; (X < dims.GetLength(0)); X = (X + 1))
                {
                    dims[X] = reader.ReadInt32();
                }
                Outputs = new bool[dims[0]];
                for (X = 0; (X < dims[0]); X = (X + 1))
                {
                    Outputs[X] = reader.ReadBoolean();
                }
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                int[] dims = new int[reader.ReadInt32()];
                for (X = 0; (X < dims.GetLength(0)); X = (X + 1))
                {
                    dims[X] = reader.ReadInt32();
                }
                Sensors = new int[dims[0]];
                for (X = 0; (X < dims[0]); X = (X + 1))
                {
                    Sensors[X] = reader.ReadInt32();
                }
            }
            // The string is written with BinaryWriter's length-prefixed format, so ReadString
            // reads it back whole. A null Status only sends the zero marker byte.
            if ((reader.ReadByte() != ((byte)(0))))
            {
                Status = reader.ReadString();
            }
            // The same instance is filled in and returned, not a new object.
            return this;
        }
    }
}
