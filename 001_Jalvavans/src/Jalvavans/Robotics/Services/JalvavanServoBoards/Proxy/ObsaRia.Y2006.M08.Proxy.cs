/*
 * Defines the servo-board data contracts: a request to set a servo, a report of a servo's current
 * position, a single servo's state, and a device record that adds an array of servo states to the
 * inherited PhidgetDeviceInfo fields. Every type has four operations. CopyTo overwrites an
 * existing instance of the same type, Clone builds a new one, and Serialize and Deserialize are a
 * binary pair that must read exactly what the other wrote, in the same order. Each nullable field
 * is written as a presence byte, 0 for absent and 1 for present, followed by the value only when
 * present. ServoDeviceInfo handles its inherited part first in all four operations and then its
 * servo array.
 */
namespace Phidgets.Robotics.Services.PhidgetServoBoards.Proxy {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Use SetServoRequest to set the position of Servos.</summary>
    [XmlRoot(@"SetServoRequestType", Namespace="http://schemas.devices.example/2006/08/servoboards.html")]
    [global::Microsoft.Dss.Core.Attributes.DataContract()]
    public class SetServoRequestType : ICloneable, global::Microsoft.Dss.Core.IDssSerializable
    {
        
        /// <summary>
        /// Null means no serial number was supplied; Serialize then writes only a 0 flag byte for
        /// it.
        /// </summary>
        private System.Nullable<long> _serialNumber;
        
        /// <summary>
        /// Not nullable, so it has no presence flag and is always written as four bytes; an unset
        /// instance carries 0.
        /// </summary>
        private int _index;
        
        /// <summary>
        /// Null means no position was supplied, encoded the same way as the serial number.
        /// </summary>
        private System.Nullable<double> _position;
        
        /// <summary>
        ///The Phidget ID to contact.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public System.Nullable<long> SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                this._serialNumber = value;
            }
        }
        
        /// <summary>
        ///The index of the servo to set the position of.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }
        
        /// <summary>
        ///The position that the Servo should be set to.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public System.Nullable<double> Position
        {
            get
            {
                return this._position;
            }
            set
            {
                this._position = value;
            }
        }
        
        /// <summary>
        /// Overwrites all three fields of the target. The target must be a SetServoRequestType or a
        /// subclass, otherwise an ArgumentException is thrown before anything is changed.
        /// </summary>
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            SetServoRequestType typedTarget;
            typedTarget = (target as SetServoRequestType);
            if ((typedTarget == null))
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.Position = this.Position;
        }
        
        /// <summary>
        /// All fields are value types, so the copy shares nothing with the source and later edits
        /// to either side stay separate.
        /// </summary>
        public virtual object Clone()
        {
            SetServoRequestType cloned;
            cloned = new SetServoRequestType();
            cloned.SerialNumber = this.SerialNumber;
            cloned.Index = this.Index;
            cloned.Position = this.Position;
            return cloned;
        }
        
        /// <summary>
        /// Wire layout: a flag byte and an optional 8-byte long, then a 4-byte int, then a flag
        /// byte and an optional 8-byte double. For example, a null serial number, Index 2 and
        /// Position 90.0 give a 0 byte, four bytes for 2, a 1 byte and eight bytes for 90.0, which
        /// is 14 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if ((this.SerialNumber.HasValue == false))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Index);
            if ((this.Position.HasValue == false))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this.Position.Value);
            }
        }
        
        /// <summary>
        /// Reads fields in the same order Serialize wrote them and returns this instance. A 0 flag
        /// leaves the field as it already was rather than setting it to null, so reusing an
        /// instance can keep an earlier value. Any nonzero flag counts as present.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                this.SerialNumber = new System.Nullable<long>(reader.ReadInt64());
            }
            // Index sits between the two flags, so reading it out of turn would misalign every
            // later byte.
            this.Index = reader.ReadInt32();
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                this.Position = new System.Nullable<double>(reader.ReadDouble());
            }
            return this;
        }
    }
    
    /// <summary>
    /// Same shape as SetServoRequestType, with CurrentPosition in place of Position. The two binary
    /// encodings are laid out identically, so the bytes alone do not reveal which type was written.
    /// </summary>
    [global::Microsoft.Dss.Core.Attributes.DataContract()]
    [XmlRoot(@"ServoChangeRequestType", Namespace="http://schemas.devices.example/2006/08/servoboards.html")]
    /// <summary>
    ///The information in ServoChangeRequest is what is returned by the service.</summary>
    public class ServoChangeRequestType : ICloneable, global::Microsoft.Dss.Core.IDssSerializable
    {
        
        /// <summary>
        /// Null when no serial number is present; written as a lone 0 flag byte.
        /// </summary>
        private System.Nullable<long> _serialNumber;
        
        private int _index;
        
        private System.Nullable<double> _currentPosition;
        
        /// <summary>
        ///The Phidget ID returning data.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public System.Nullable<long> SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                this._serialNumber = value;
            }
        }
        
        /// <summary>
        ///The index of the servo this data pertains to.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }
        
        /// <summary>
        ///The current position of the Index servo.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public System.Nullable<double> CurrentPosition
        {
            get
            {
                return this._currentPosition;
            }
            set
            {
                this._currentPosition = value;
            }
        }
        
        /// <summary>
        /// Overwrites all three fields, and throws ArgumentException if the target is not a
        /// ServoChangeRequestType.
        /// </summary>
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            ServoChangeRequestType typedTarget;
            typedTarget = (target as ServoChangeRequestType);
            if ((typedTarget == null))
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.CurrentPosition = this.CurrentPosition;
        }
        
        /// <summary>
        /// Produces an independent copy, because every field is a value type.
        /// </summary>
        public virtual object Clone()
        {
            ServoChangeRequestType cloned;
            cloned = new ServoChangeRequestType();
            cloned.SerialNumber = this.SerialNumber;
            cloned.Index = this.Index;
            cloned.CurrentPosition = this.CurrentPosition;
            return cloned;
        }
        
        /// <summary>
        /// Layout matches SetServoRequestType: flag plus optional long, then int, then flag plus
        /// optional double.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if ((this.SerialNumber.HasValue == false))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Index);
            if ((this.CurrentPosition.HasValue == false))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this.CurrentPosition.Value);
            }
        }
        
        /// <summary>
        /// A 0 flag leaves the existing value in place. The method returns this instance so callers
        /// can chain the result.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                this.SerialNumber = new System.Nullable<long>(reader.ReadInt64());
            }
            this.Index = reader.ReadInt32();
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                this.CurrentPosition = new System.Nullable<double>(reader.ReadDouble());
            }
            return this;
        }
    }
    
    /// <summary>
    ///ServoInfo defines the information about a single servo.</summary>
    [XmlRoot(@"ServoInfo", Namespace="http://schemas.devices.example/2006/08/servoboards.html")]
    [global::Microsoft.Dss.Core.Attributes.DataContract()]
    public class ServoInfo : ICloneable, global::Microsoft.Dss.Core.IDssSerializable
    {
        
        /// <summary>
        /// The only field, so a serialized ServoInfo is either 1 byte (absent) or 9 bytes (flag
        /// plus double).
        /// </summary>
        private System.Nullable<double> _currentPosition;
        
        /// <summary>
        ///The current position of the Servo.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public System.Nullable<double> CurrentPosition
        {
            get
            {
                return this._currentPosition;
            }
            set
            {
                this._currentPosition = value;
            }
        }
        
        /// <summary>
        /// Throws ArgumentException for any target that is not a ServoInfo.
        /// </summary>
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            ServoInfo typedTarget;
            typedTarget = (target as ServoInfo);
            if ((typedTarget == null))
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.CurrentPosition = this.CurrentPosition;
        }
        
        public virtual object Clone()
        {
            ServoInfo cloned;
            cloned = new ServoInfo();
            cloned.CurrentPosition = this.CurrentPosition;
            return cloned;
        }
        
        /// <summary>
        /// Writes a 0 byte when no position is set, otherwise a 1 byte followed by the double.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if ((this.CurrentPosition.HasValue == false))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this.CurrentPosition.Value);
            }
        }
        
        /// <summary>
        /// With a 0 flag the current position is left unchanged.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                this.CurrentPosition = new System.Nullable<double>(reader.ReadDouble());
            }
            return this;
        }
    }
    
    /// <summary>
    ///ServoDeviceInfo extends the PhidgetDeviceInfo type to include information
    ///about the Servos on the particular device.</summary>
    [global::Microsoft.Dss.Core.Attributes.DataContract()]
    [XmlRoot(@"ServoDeviceInfo", Namespace="http://schemas.devices.example/2006/08/servoboards.html")]
    public class ServoDeviceInfo : global::Phidgets.Robotics.Services.Proxy.PhidgetDeviceInfo
    {
        
        /// <summary>
        /// Null and empty are distinct here: null writes a single 0 flag, while an empty array
        /// writes a flag, rank and length of 0. Individual elements may also be null.
        /// </summary>
        private ServoInfo[] _servos;
        
        /// <summary>
        ///The information about the Servos connected to the device.</summary>
        [global::Microsoft.Dss.Core.Attributes.DataMember()]
        public ServoInfo[] Servos
        {
            get
            {
                return this._servos;
            }
            set
            {
                this._servos = value;
            }
        }
        
        /// <summary>
        /// Copies the inherited fields through base.CopyTo first, then deep-copies the array into a
        /// new array. If this instance's Servos is null, the target's Servos is left as it was, not
        /// cleared.
        /// </summary>
        public override void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            ServoDeviceInfo typedTarget;
            typedTarget = (target as ServoDeviceInfo);
            if ((typedTarget == null))
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            base.CopyTo(typedTarget);
            if ((this.Servos != null))
            {
                typedTarget.Servos = new ServoInfo[this.Servos.GetLength(0)];
                for (int i1 = 0; (i1 < this.Servos.GetLength(0)); i1 = (i1 + 1))
                {
                    // Each element is cloned, so source and target share no ServoInfo objects;
                    // null slots stay null.
                    typedTarget.Servos[i1] = ((this.Servos[i1] == null) ? null : ((ServoInfo)(((global::Microsoft.Dss.Core.IDssSerializable)(this.Servos[i1])).Clone())));
                }
            }
        }
        
        /// <summary>
        /// Uses base.CopyTo to fill the inherited fields of the new derived instance, then
        /// deep-copies the array the same way CopyTo does.
        /// </summary>
        public override object Clone()
        {
            ServoDeviceInfo cloned;
            cloned = new ServoDeviceInfo();
            base.CopyTo(cloned);
            if ((this.Servos != null))
            {
                cloned.Servos = new ServoInfo[this.Servos.GetLength(0)];
                for (int i0 = 0; (i0 < this.Servos.GetLength(0)); i0 = (i0 + 1))
                {
                    cloned.Servos[i0] = ((this.Servos[i0] == null) ? null : ((ServoInfo)(((global::Microsoft.Dss.Core.IDssSerializable)(this.Servos[i0])).Clone())));
                }
            }
            return cloned;
        }
        
        /// <summary>
        /// Layout: the inherited fields, then a flag byte for the array, then rank, length, and for
        /// each element a flag byte followed by its encoded form.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            if ((this.Servos == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // Always writes a rank of 1. Deserialize reads a rank and then that many lengths
                // before reading any element.
                writer.Write(1);
                writer.Write(this.Servos.GetLength(0));
                for (int i0 = 0; (i0 < this.Servos.GetLength(0)); i0 = (i0 + 1))
                {
                    if ((this.Servos[i0] == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        // Elements are written through the XML helper rather than their own binary
                        // Serialize, so Deserialize must use DeserializeXml to match.
                        global::Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Servos[i0]);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the inherited part first, matching Serialize. For example, two servos with the
        /// second one null read as: flag 1, rank 1, length 2, flag 1 and the XML data, then flag 0.
        /// </summary>
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            // A 0 flag leaves the current Servos untouched rather than setting it to null.
            if ((reader.ReadByte() == 0))
            {
            }
            else
            {
                int rank;
                rank = reader.ReadInt32();
                int[] lengths;
                lengths = new int[rank];
                for (int j0 = 0; (j0 < rank); j0 = (j0 + 1))
                {
                    lengths[j0] = reader.ReadInt32();
                }
                // Only the first length sizes the array, which fits the rank of 1 that Serialize
                // always writes.
                this.Servos = new ServoInfo[lengths[0]];
                for (int i1 = 0; (i1 < lengths[0]); i1 = (i1 + 1))
                {
                    // The array is newly allocated, so a 0 flag leaves that slot null.
                    if ((reader.ReadByte() == 0))
                    {
                    }
                    else
                    {
                        this.Servos[i1] = ((ServoInfo)(global::Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(ServoInfo))));
                    }
                }
            }
            return this;
        }
    }
}
