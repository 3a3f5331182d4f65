/*
 * Defines five message payloads for interface kit boards: a detach notice that carries one device
 * info record, and four requests that each pair an optional serial number with an index and either
 * a bool state or an int value. Every type can be duplicated or moved in three ways: CopyTo fills
 * an existing instance of the same type, Clone builds a new one, and Serialize with Deserialize
 * write and read a compact binary form. An optional member is written as a one-byte presence flag,
 * followed by the value only when the flag is 1. Deserialize must read fields in exactly the order
 * Serialize writes them.
 */
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.Dss.Core;
using System.IO;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy
{
    #region Proxy Classes

    /// <summary>
    /// Carries the device record for a detach event; Device may be null, and every member below
    /// handles that case.
    /// </summary>
    [DataContract, XmlRoot("DetachType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
    public class DetachType : ICloneable, IDssSerializable
    {
        InterfaceKitDeviceInfo _device;
		
        [DataMember]
        public InterfaceKitDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }
        #region ICopyable Members
		
        /// <summary>
        /// Throws ArgumentException when target is null or of another type, because the as-cast
        /// then yields null.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            DetachType typedTarget = target as DetachType;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", GetType().FullName);
			
            // A non-null Device is copied through its IDssSerializable Clone rather than by
            // assigning the reference, so target and source do not share one device object.
            typedTarget.Device = Device == null ? null : (InterfaceKitDeviceInfo)((IDssSerializable)Device).Clone();
        }
		
        #endregion
		
        #region ICloneable Members
		
        /// <summary>
        /// Builds a fresh DetachType with the same Device handling as CopyTo, so a null Device
        /// stays null in the clone.
        /// </summary>
        public virtual object Clone()
        {
            DetachType target = new DetachType();
            target.Device = Device == null ? null : (InterfaceKitDeviceInfo)((IDssSerializable)Device).Clone();
            return target;
        }
		
        #endregion
		
        #region IBinarySerializable Members
		
        /// <summary>
        /// Binary layout: one flag byte (0 means no device, 1 means a device follows), then the
        /// device as XML only when the flag is 1.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (Device == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // Device has no binary form of its own here, so it is embedded as XML inside the
                // binary stream and must be read back with the matching XML helper.
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, Device);
            }
        }
		
        /// <summary>
        /// Fills this instance from the stream and returns it, which lets a caller create and
        /// populate an instance in one expression.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // A 0 flag leaves Device as it already was, so a reused instance keeps its earlier
            // Device while a new one stays null.
            if (0 == reader.ReadByte())
            {
            }
            else
            {
                // Reads back the XML written by Serialize, converting it with the fixed type
                // InterfaceKitDeviceInfo.
                this.Device = (InterfaceKitDeviceInfo)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(InterfaceKitDeviceInfo));
            }
            return this;
        }
		
        #endregion
    }

    /// <summary>
    /// Reports an input change: an optional board serial number, the input index and its new on/off
    /// state.
    /// </summary>
    [DataContract, XmlRoot("InputChangeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
    public class InputChangeRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// A null SerialNumber is carried through copy, clone and binary form as absent, not as
        /// zero.
        /// </summary>
        Nullable<long> _serialNumber;
		
        [DataMember]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        int _index;
		
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        bool _state;
		
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
        #region ICopyable Members
		
        /// <summary>
        /// Every field is a value type, so plain assignment gives the target an independent copy; a
        /// null SerialNumber copies as null.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            InputChangeRequestType typedTarget = target as InputChangeRequestType;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", GetType().FullName);
			
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.State = this.State;
        }
		
        #endregion
		
        #region ICloneable Members
		
        public virtual object Clone()
        {
            InputChangeRequestType target = new InputChangeRequestType();
            target.SerialNumber = this.SerialNumber;
            target.Index = this.Index;
            target.State = this.State;
            return target;
        }
		
        #endregion
		
        #region IBinarySerializable Members
		
        /// <summary>
        /// Layout: flag byte, 8-byte serial only when present, 4-byte Index, 1-byte State. Example:
        /// serial 12345, Index 3, State true gives 1+8+4+1 = 14 bytes; with no serial it is 1+4+1 =
        /// 6 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!SerialNumber.HasValue) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.State);
        }
		
        /// <summary>
        /// Reads in the same order Serialize writes; reading Index before the flag would shift
        /// every later field.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (0 == reader.ReadByte())
            {
            }
            else
            {
                // A flag of 1 means exactly 8 serial bytes follow, read as Int64 and stored as a
                // non-null value.
                this.SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.State = reader.ReadBoolean();
            return this;
        }
		
        #endregion
    }

    /// <summary>
    /// Same shape and binary layout as InputChangeRequestType, but under its own XML element name
    /// for output changes.
    /// </summary>
    [DataContract, XmlRoot("OutputChangeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
    public class OutputChangeRequestType : ICloneable, IDssSerializable
    {
        Nullable<long> _serialNumber;
		
        [DataMember]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        int _index;
		
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        bool _state;
		
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
        #region ICopyable Members
		
        /// <summary>
        /// Like the other request types, throws ArgumentException unless target is an
        /// OutputChangeRequestType.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            OutputChangeRequestType typedTarget = target as OutputChangeRequestType;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", GetType().FullName);
			
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.State = this.State;
        }
		
        #endregion
		
        #region ICloneable Members
		
        public virtual object Clone()
        {
            OutputChangeRequestType target = new OutputChangeRequestType();
            target.SerialNumber = this.SerialNumber;
            target.Index = this.Index;
            target.State = this.State;
            return target;
        }
		
        #endregion
		
        #region IBinarySerializable Members
		
        /// <summary>
        /// Layout matches the input change request: flag, optional 8-byte serial, 4-byte Index,
        /// 1-byte State.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!SerialNumber.HasValue) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.State);
        }
		
        /// <summary>
        /// A 0 flag skips the serial read and leaves SerialNumber untouched before Index and State
        /// are read.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (0 == reader.ReadByte())
            {
            }
            else
            {
                this.SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.State = reader.ReadBoolean();
            return this;
        }
		
        #endregion
    }

    /// <summary>
    /// Reports a sensor change; it carries an int Value in place of the bool State used by the
    /// other requests.
    /// </summary>
    [DataContract, XmlRoot("SensorChangeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
    public class SensorChangeRequestType : ICloneable, IDssSerializable
    {
        Nullable<long> _serialNumber;
		
        [DataMember]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        int _index;
		
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        int _value;
		
        [DataMember]
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #region ICopyable Members
		
        public virtual void CopyTo(IDssSerializable target)
        {
            SensorChangeRequestType typedTarget = target as SensorChangeRequestType;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", GetType().FullName);
			
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.Value = this.Value;
        }
		
        #endregion
		
        #region ICloneable Members
		
        public virtual object Clone()
        {
            SensorChangeRequestType target = new SensorChangeRequestType();
            target.SerialNumber = this.SerialNumber;
            target.Index = this.Index;
            target.Value = this.Value;
            return target;
        }
		
        #endregion
		
        #region IBinarySerializable Members
		
        /// <summary>
        /// Layout: flag, optional 8-byte serial, 4-byte Index, 4-byte Value. Example: serial
        /// present, Index 2, Value 500 gives 1+8+4+4 = 17 bytes; without a serial it is 9 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!SerialNumber.HasValue) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.Value);
        }
		
        /// <summary>
        /// Reads Value as Int32, matching the 4 bytes Serialize writes; reading it as a smaller
        /// type would desynchronize anything read after this payload.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (0 == reader.ReadByte())
            {
            }
            else
            {
                this.SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.Value = reader.ReadInt32();
            return this;
        }
		
        #endregion
    }

    /// <summary>
    /// Request to set one output: optional board serial number, output index and the state to
    /// apply.
    /// </summary>
    [DataContract, XmlRoot("SetOutputRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
    public class SetOutputRequestType : ICloneable, IDssSerializable
    {
        Nullable<long> _serialNumber;
		
        [DataMember]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        int _index;
		
        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        bool _state;
		
        [DataMember]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }
        #region ICopyable Members
		
        /// <summary>
        /// Copies all three fields by value; throws ArgumentException for a target of any other
        /// type.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetOutputRequestType typedTarget = target as SetOutputRequestType;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", GetType().FullName);
			
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.State = this.State;
        }
		
        #endregion
		
        #region ICloneable Members
		
        public virtual object Clone()
        {
            SetOutputRequestType target = new SetOutputRequestType();
            target.SerialNumber = this.SerialNumber;
            target.Index = this.Index;
            target.State = this.State;
            return target;
        }
		
        #endregion
		
        #region IBinarySerializable Members
		
        /// <summary>
        /// Same layout as the change requests: flag, optional 8-byte serial, 4-byte Index, 1-byte
        /// State.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!SerialNumber.HasValue) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.State);
        }
		
        /// <summary>
        /// Mirrors Serialize field for field and returns this, with SerialNumber left unchanged
        /// when the flag is 0.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (0 == reader.ReadByte())
            {
            }
            else
            {
                this.SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.State = reader.ReadBoolean();
            return this;
        }
		
        #endregion
    }

    #endregion
}
