/*
 * Defines the message contract for an encoder-board service: a state tree of boards, encoders and
 * digital inputs, a subscribe request with extra fields, and the Attach, Detach and InputChange
 * update messages with their bodies. Each data type has two copy paths and two stream paths that
 * must stay in step. CopyTo and Clone make deep copies of arrays and lists. Serialize and
 * Deserialize write and read a binary stream in which every nullable value, array and array
 * element sits behind a one-byte presence flag, and objects inside arrays are embedded as XML
 * through BinarySerializationHelper, so Deserialize must read members in exactly the order
 * Serialize wrote them. Contract ties the types to the service identifier and offers helpers to
 * load the service summaries and to ask a constructor service to create an instance.
 */
namespace Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Constructor;
    using Microsoft.Dss.Services.Serializer;
    using Microsoft.Dss.Services.ContractModel;
    using Microsoft.Dss.Services.ContractManager;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using W3C.Soap;
    
    using Proxy = Phidgets.Robotics.Services.Proxy;

    /// <summary>
    /// Proxy Contract Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public sealed class Contract
    {        
        /// <summary>
        /// DSS Service Contract
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetencoderboards.html";
        

        /// <summary>
        /// Service Model Contract Helper Method
        /// </summary>
        /// <returns></returns>
        public static List<ServiceSummary> ServiceModel()
        {
            // Reads service summaries from the assembly that holds Contract, so the result covers
            // the contract types compiled into that same assembly.
            ServiceSummaryLoader loader = new ServiceSummaryLoader();
            return loader.GetServiceSummaries(
                typeof(Contract).Assembly);
        }

        /// <summary>
        /// Creates a new instance of this service
        /// </summary>
        /// <param name="contructorServicePort">Service Port to call to construct a new instance of this service</param>
        /// <param name="partners">Initial partner relationships</param>
        /// <returns></returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // The service info is keyed only by Identifier, and null is passed as its second
            // argument.
            ServiceInfoType serviceInfo = new ServiceInfoType(Identifier, null);
            // The single-argument overload passes null here, and then PartnerList is never
            // assigned rather than set to an empty list.
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            // The Create request is posted without waiting; the caller gets responsePort back and
            // must receive the CreateResponse or a fault from it.
            contructorServicePort.Post(new Create(serviceInfo, responsePort));
            return responsePort;
        }

        /// <summary>
        /// Creates a new instance of this service
        /// </summary>
        /// <param name="contructorServicePort">Service Port to call to construct a new instance of this service</param>
        /// <returns></returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // Null binds to the params array itself, so partners is null in the callee, not an
            // array holding one null element.
            return CreateService(contructorServicePort, null);
        }
    }

    #region Proxy State

    /// <summary>
    /// One encoder reading: a position and the time it was taken, both nullable, so a reading that
    /// was never set can be told apart from position zero or a default time.
    /// </summary>
    [XmlRoot("EncoderInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class EncoderInfo : ICloneable, IDssSerializable
    {
        private Nullable<int> _position;
        [DataMember]
        public Nullable<int> Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private Nullable<System.DateTime> _timeStamp;
        [DataMember]
        public Nullable<System.DateTime> TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            EncoderInfo typedTarget = target as EncoderInfo;
            // Any target that is not an EncoderInfo, null included, raises ArgumentException
            // before a field is touched.
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // Both members are nullable value types, so plain assignment already gives the target
            // its own values and no cloning is needed.
            typedTarget.Position = this.Position;
            typedTarget.TimeStamp = this.TimeStamp;
        }

        public virtual object Clone()
        {
            EncoderInfo value = new EncoderInfo();
            value.Position = this.Position;
            value.TimeStamp = this.TimeStamp;
            return value;
        }

        /// <summary>
        /// Wire layout is a presence byte, then the Int32 position when that byte is 1, then a
        /// second presence byte, then the DateTime through BinarySerializationHelper when that byte
        /// is 1. A reading with Position 42 and no TimeStamp writes 1, 42, 0.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this.Position == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write((Int32)this.Position);
            }
            if (this.TimeStamp == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                BinarySerializationHelper.SerializeDateTime((System.DateTime)this.TimeStamp, writer);
            }
        }

        /// <summary>
        /// Any nonzero flag byte counts as present. When a flag is 0 the property is left as it
        /// was, so deserializing into a reused instance can keep an older value, while a new
        /// instance keeps null.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this.Position = new Nullable<int>(reader.ReadInt32());
            }
            if (reader.ReadByte() != 0)
            {
                this.TimeStamp = new Nullable<System.DateTime>(BinarySerializationHelper.DeserializeDateTime(reader));
            }
            // Returns the same instance it filled, not a new object.
            return this;
        }
    }

    /// <summary>
    /// State of one encoder board: the base PhidgetDeviceInfo members plus arrays of encoder
    /// readings and digital inputs. Arrays and their elements may be null, and every copy and
    /// stream path keeps null slots in place.
    /// </summary>
    [DataContract]
    [XmlRoot("EncoderDeviceInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    public class EncoderDeviceInfo : Proxy.PhidgetDeviceInfo
    {
        private EncoderInfo[] _encoders;
        [DataMember]
        public EncoderInfo[] Encoders
        {
            get { return _encoders; }
            set { _encoders = value; }
        }

        private Proxy.DigitalInputInfo[] _inputs;
        [DataMember]
        public Proxy.DigitalInputInfo[] Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        public override void CopyTo(IDssSerializable target)
        {
            EncoderDeviceInfo typedTarget = target as EncoderDeviceInfo;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // The base members are copied first. Encoders and Inputs on the target are replaced
            // only when the source arrays are non-null, so a null source array leaves the target's
            // existing array untouched.
            base.CopyTo(typedTarget);
            if (this.Encoders != null)
            {
                // A new array of the same length is allocated and each element cloned through
                // IDssSerializable, so the target shares no EncoderInfo objects with this
                // instance; null slots stay null.
                typedTarget.Encoders = new EncoderInfo[this.Encoders.GetLength(0)];
                for (int encodersIndex = 0; encodersIndex < this.Encoders.GetLength(0); encodersIndex++)
                {
                    typedTarget.Encoders[encodersIndex] = this.Encoders[encodersIndex] == null ? null : (EncoderInfo)((IDssSerializable)this.Encoders[encodersIndex]).Clone();
                }
            }
            if (this.Inputs != null)
            {
                typedTarget.Inputs = new Proxy.DigitalInputInfo[this.Inputs.GetLength(0)];
                for (int inputsIndex = 0; inputsIndex < this.Inputs.GetLength(0); inputsIndex++)
                {
                    typedTarget.Inputs[inputsIndex] = this.Inputs[inputsIndex] == null ? null : (Proxy.DigitalInputInfo)((IDssSerializable)this.Inputs[inputsIndex]).Clone();
                }
            }
        }

        public override object Clone()
        {
            EncoderDeviceInfo value = new EncoderDeviceInfo();
            // Clone reuses the base CopyTo for inherited members and then deep-copies the arrays
            // the same way CopyTo does, so a change to one of the two methods must be matched in
            // the other.
            base.CopyTo(value);
            if (this.Encoders != null)
            {
                value.Encoders = new EncoderInfo[this.Encoders.GetLength(0)];
                for (int encodersIndex = 0; encodersIndex < this.Encoders.GetLength(0); encodersIndex++)
                {
                    value.Encoders[encodersIndex] = this.Encoders[encodersIndex] == null ? null : (EncoderInfo)((IDssSerializable)this.Encoders[encodersIndex]).Clone();
                }
            }
            if (this.Inputs != null)
            {
                value.Inputs = new Proxy.DigitalInputInfo[this.Inputs.GetLength(0)];
                for (int inputsIndex = 0; inputsIndex < this.Inputs.GetLength(0); inputsIndex++)
                {
                    value.Inputs[inputsIndex] = this.Inputs[inputsIndex] == null ? null : (Proxy.DigitalInputInfo)((IDssSerializable)this.Inputs[inputsIndex]).Clone();
                }
            }
            return value;
        }

        public override void Serialize(BinaryWriter writer)
        {
            // The base members come first in the stream, and Deserialize reads them first for the
            // same reason.
            base.Serialize(writer);
            if (this.Encoders == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                // Writes the number of array dimensions, always 1 here, then that dimension's
                // length. Three encoders produce flag 1, then 1, then 3, then for each slot a
                // presence byte followed by that element as XML when present.
                writer.Write(1);
                writer.Write(this.Encoders.GetLength(0));
                for (int encodersIndex = 0; encodersIndex < this.Encoders.GetLength(0); encodersIndex++)
                {
                    if (this.Encoders[encodersIndex] == null) writer.Write((byte)0); else
                    {
                        writer.Write((byte)1);
                        // Elements are embedded as XML rather than through their own Serialize, so
                        // Deserialize has to read them back with DeserializeXml.
                        BinarySerializationHelper.SerializeAsXml(writer, this.Encoders[encodersIndex]);
                    }
                }
            }
            // Inputs uses the same layout as Encoders and follows directly after it.
            if (this.Inputs == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this.Inputs.GetLength(0));
                for (int inputsIndex = 0; inputsIndex < this.Inputs.GetLength(0); inputsIndex++)
                {
                    if (this.Inputs[inputsIndex] == null) writer.Write((byte)0); else
                    {
                        writer.Write((byte)1);
                        BinarySerializationHelper.SerializeAsXml(writer, this.Inputs[inputsIndex]);
                    }
                }
            }
        }

        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            if (reader.ReadByte() != 0)
            {
                // Reads the dimension count and then each dimension length, but only the first
                // length sizes the array, which matches the single dimension Serialize writes.
                int encodersOuterDim = reader.ReadInt32();
                int[] encodersDims = new int[encodersOuterDim];
                for (int encodersDimIndex = 0; encodersDimIndex < encodersOuterDim; encodersDimIndex++)
                {
                    encodersDims[encodersDimIndex] = reader.ReadInt32();
                }
                this.Encoders = new EncoderInfo[encodersDims[(int)(0)]];
                for (int encodersIndex = 0; encodersIndex < encodersDims[(int)(0)]; encodersIndex++)
                {
                    // A zero byte leaves the slot null, mirroring a null element on the write
                    // side.
                    if (reader.ReadByte() != 0)
                    {
                        this.Encoders[encodersIndex] = (EncoderInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(EncoderInfo));
                    }
                }
            }
            // Must be read after Encoders, since Serialize writes Inputs second.
            if (reader.ReadByte() != 0)
            {
                int inputsOuterDim = reader.ReadInt32();
                int[] inputsDims = new int[inputsOuterDim];
                for (int inputsDimIndex = 0; inputsDimIndex < inputsOuterDim; inputsDimIndex++)
                {
                    inputsDims[inputsDimIndex] = reader.ReadInt32();
                }
                this.Inputs = new Proxy.DigitalInputInfo[inputsDims[(int)(0)]];
                for (int inputsIndex = 0; inputsIndex < inputsDims[(int)(0)]; inputsIndex++)
                {
                    if (reader.ReadByte() != 0)
                    {
                        this.Inputs[inputsIndex] = (Proxy.DigitalInputInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(Proxy.DigitalInputInfo));
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// Top-level service state: the array of encoder boards. CopyTo and Clone copy every board
    /// through EncoderDeviceInfo.Clone, so no board object is shared between copies.
    /// </summary>
    [XmlRoot("PhidgetEncoderBoardsState", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class PhidgetEncoderBoardsState : ICloneable, IDssSerializable
    {
        private EncoderDeviceInfo[] _devices;
        [DataMember]
        public EncoderDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            PhidgetEncoderBoardsState typedTarget = target as PhidgetEncoderBoardsState;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // When Devices is null the target's Devices is not cleared, so CopyTo onto a populated
            // object keeps its old boards.
            if (this.Devices != null)
            {
                typedTarget.Devices = new EncoderDeviceInfo[this.Devices.GetLength(0)];
                for (int devicesIndex = 0; devicesIndex < this.Devices.GetLength(0); devicesIndex++)
                {
                    typedTarget.Devices[devicesIndex] = this.Devices[devicesIndex] == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Devices[devicesIndex]).Clone();
                }
            }
        }

        public virtual object Clone()
        {
            PhidgetEncoderBoardsState value = new PhidgetEncoderBoardsState();
            if (this.Devices != null)
            {
                value.Devices = new EncoderDeviceInfo[this.Devices.GetLength(0)];
                for (int devicesIndex = 0; devicesIndex < this.Devices.GetLength(0); devicesIndex++)
                {
                    value.Devices[devicesIndex] = this.Devices[devicesIndex] == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Devices[devicesIndex]).Clone();
                }
            }
            return value;
        }

        /// <summary>
        /// Uses the same layout as the arrays in EncoderDeviceInfo: presence byte, dimension count
        /// 1, length, then for each slot a presence byte and the board as XML. An empty array
        /// writes 1, 1, 0 and nothing more, which differs from null, written as a single 0.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this.Devices == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this.Devices.GetLength(0));
                for (int devicesIndex = 0; devicesIndex < this.Devices.GetLength(0); devicesIndex++)
                {
                    if (this.Devices[devicesIndex] == null) writer.Write((byte)0); else
                    {
                        writer.Write((byte)1);
                        BinarySerializationHelper.SerializeAsXml(writer, this.Devices[devicesIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses Serialize; a zero-length array comes back as an empty array, not as null.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                int devicesOuterDim = reader.ReadInt32();
                int[] devicesDims = new int[devicesOuterDim];
                for (int devicesDimIndex = 0; devicesDimIndex < devicesOuterDim; devicesDimIndex++)
                {
                    devicesDims[devicesDimIndex] = reader.ReadInt32();
                }
                this.Devices = new EncoderDeviceInfo[devicesDims[(int)(0)]];
                for (int devicesIndex = 0; devicesIndex < devicesDims[(int)(0)]; devicesIndex++)
                {
                    if (reader.ReadByte() != 0)
                    {
                        this.Devices[devicesIndex] = (EncoderDeviceInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(EncoderDeviceInfo));
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// Extends the base subscribe request with an optional serial number, two boolean flags and two
    /// lists of integer indexes. These members follow the base members in every copy and stream
    /// path.
    /// </summary>
    [XmlRoot("SelectiveSubscribeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        private Nullable<System.Int64> _serialNumber;
        [DataMember]
        public Nullable<System.Int64> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        private bool _attach;
        [DataMember]
        public bool Attach
        {
            get { return _attach; }
            set { _attach = value; }
        }

        private bool _detach;
        [DataMember]
        public bool Detach
        {
            get { return _detach; }
            set { _detach = value; }
        }

        private List<System.Int32> _inputs;
        [DataMember]
        public List<System.Int32> Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        private List<System.Int32> _encoders;
        [DataMember]
        public List<System.Int32> Encoders
        {
            get { return _encoders; }
            set { _encoders = value; }
        }

        public override void CopyTo(IDssSerializable target)
        {
            SelectiveSubscribeRequestType typedTarget = target as SelectiveSubscribeRequestType;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // Base members are copied first. Each list is rebuilt item by item, so the target
            // never shares a List with this instance.
            base.CopyTo(typedTarget);
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Attach = this.Attach;
            typedTarget.Detach = this.Detach;
            // A null source list leaves the target's list as it was instead of setting it to null.
            if (this.Inputs != null)
            {
                typedTarget.Inputs = new List<System.Int32>();
                foreach (int inputsItem in Inputs)
                {
                    typedTarget.Inputs.Add(inputsItem);
                }
            }
            if (this.Encoders != null)
            {
                typedTarget.Encoders = new List<System.Int32>();
                foreach (int encodersItem in Encoders)
                {
                    typedTarget.Encoders.Add(encodersItem);
                }
            }
        }

        public override object Clone()
        {
            SelectiveSubscribeRequestType value = new SelectiveSubscribeRequestType();
            base.CopyTo(value);
            value.SerialNumber = this.SerialNumber;
            value.Attach = this.Attach;
            value.Detach = this.Detach;
            if (this.Inputs != null)
            {
                value.Inputs = new List<System.Int32>();
                foreach (int inputsItem in Inputs)
                {
                    value.Inputs.Add(inputsItem);
                }
            }
            if (this.Encoders != null)
            {
                value.Encoders = new List<System.Int32>();
                foreach (int encodersItem in Encoders)
                {
                    value.Encoders.Add(encodersItem);
                }
            }
            return value;
        }

        public override void Serialize(BinaryWriter writer)
        {
            // Wire order is the base members, then SerialNumber behind its presence byte, then
            // Attach and Detach as one-byte booleans, then each list as a presence byte, a count
            // and that many Int32 values. List items carry no presence byte because ints cannot be
            // null, so an Inputs of [2, 5] writes 1, 2, 2, 5.
            base.Serialize(writer);
            if (this.SerialNumber == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write((Int64)this.SerialNumber);
            }
            // The booleans have no presence byte because they are not nullable, and Deserialize
            // reads them unconditionally.
            writer.Write(this.Attach);
            writer.Write(this.Detach);
            if (this.Inputs == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write(this.Inputs.Count);
                for (int inputsIndex = 0; inputsIndex < this.Inputs.Count; inputsIndex++)
                {
                    writer.Write((Int32)Inputs[inputsIndex]);
                }
            }
            if (this.Encoders == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write(this.Encoders.Count);
                for (int encodersIndex = 0; encodersIndex < this.Encoders.Count; encodersIndex++)
                {
                    writer.Write((Int32)Encoders[encodersIndex]);
                }
            }
        }

        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            if (reader.ReadByte() != 0)
            {
                this.SerialNumber = new Nullable<System.Int64>(reader.ReadInt64());
            }
            this.Attach = reader.ReadBoolean();
            this.Detach = reader.ReadBoolean();
            if (reader.ReadByte() != 0)
            {
                int inputsCount = reader.ReadInt32();
                this.Inputs = new List<System.Int32>();
                for (int inputsIndex = 0; inputsIndex < inputsCount; inputsIndex++)
                {
                    // A placeholder is added first so that the indexed assignment on the next line
                    // stays within the list's current Count.
                    this.Inputs.Add(new System.Int32());
                    this.Inputs[inputsIndex] = reader.ReadInt32();
                }
            }
            if (reader.ReadByte() != 0)
            {
                int encodersCount = reader.ReadInt32();
                this.Encoders = new List<System.Int32>();
                for (int encodersIndex = 0; encodersIndex < encodersCount; encodersIndex++)
                {
                    this.Encoders.Add(new System.Int32());
                    this.Encoders[encodersIndex] = reader.ReadInt32();
                }
            }
            return this;
        }
    }

    #endregion
    #region Proxy Messages

    /// <summary>
    /// Update operation carrying an AttachType body; its reply port set holds either a
    /// DefaultUpdateResponseType or a Fault.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Attach() : 
                base()
        {
        }
        
        public Attach(AttachType body) : 
                base(body)
        {
        }

        /// <summary>
        /// Lets the sender supply its own response port so it can wait on that reply.
        /// </summary>
        public Attach(AttachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Update operation carrying a DetachType body, with the same reply shape as Attach.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Detach() : 
                base()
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
    /// Update operation carrying an InputChangeRequestType body, with the same reply shape as
    /// Attach.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public InputChange() : 
                base()
        {
        }
        
        public InputChange(InputChangeRequestType body) : 
                base(body)
        {
        }

        public InputChange(InputChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }

    #region Proxy Complex Types

    /// <summary>
    /// Body of an Attach message: one board's device info, or null.
    /// </summary>
    [XmlRoot("AttachType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class AttachType : ICloneable, IDssSerializable
    {
        private EncoderDeviceInfo _device;
        [DataMember]
        public EncoderDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            AttachType typedTarget = target as AttachType;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // The device is cloned, so later changes to the source body do not reach the target.
            typedTarget.Device = this.Device == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Device).Clone();
        }

        public virtual object Clone()
        {
            AttachType value = new AttachType();
            value.Device = this.Device == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Device).Clone();
            return value;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The device is written as XML behind a presence byte, not through
            // EncoderDeviceInfo.Serialize.
            if (this.Device == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this.Device = (EncoderDeviceInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(EncoderDeviceInfo));
            }
            return this;
        }
    }

    /// <summary>
    /// Body of a Detach message, with the same shape and the same copy and stream behaviour as
    /// AttachType.
    /// </summary>
    [XmlRoot("DetachType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class DetachType : ICloneable, IDssSerializable
    {
        private EncoderDeviceInfo _device;
        [DataMember]
        public EncoderDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            DetachType typedTarget = target as DetachType;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            typedTarget.Device = this.Device == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Device).Clone();
        }

        public virtual object Clone()
        {
            DetachType value = new DetachType();
            value.Device = this.Device == null ? null : (EncoderDeviceInfo)((IDssSerializable)this.Device).Clone();
            return value;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            if (this.Device == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this.Device = (EncoderDeviceInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(EncoderDeviceInfo));
            }
            return this;
        }
    }

    /// <summary>
    /// Body of an InputChange message: an optional serial number, the index of an input, and its
    /// boolean state.
    /// </summary>
    [XmlRoot("InputChangeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract]
    public class InputChangeRequestType : ICloneable, IDssSerializable
    {
        private Nullable<System.Int64> _serialNumber;
        [DataMember]
        public Nullable<System.Int64> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        private int _index;
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private bool _state;
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            InputChangeRequestType typedTarget = target as InputChangeRequestType;
            if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.State = this.State;
        }

        public virtual object Clone()
        {
            InputChangeRequestType value = new InputChangeRequestType();
            value.SerialNumber = this.SerialNumber;
            value.Index = this.Index;
            value.State = this.State;
            return value;
        }

        /// <summary>
        /// The layout is a presence byte plus an Int64 when SerialNumber is set, then a four-byte
        /// Index and a one-byte State. Serial 100, index 3, state true writes 1, 100, 3, true.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this.SerialNumber == null) writer.Write((byte)0); else
            {
                writer.Write((byte)1);
                writer.Write((Int64)this.SerialNumber);
            }
            writer.Write((Int32)this.Index);
            writer.Write(this.State);
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this.SerialNumber = new Nullable<System.Int64>(reader.ReadInt64());
            }
            // Index and State are always present, so they are read without a flag.
            this.Index = reader.ReadInt32();
            this.State = reader.ReadBoolean();
            return this;
        }
    }

    #endregion
    #endregion
}
