/*
 * Holds one servo's optional position, integer identifier and optional name as a DSS data contract
 * with an XML root, and copies that state in three ways: into another instance, into a new
 * instance, or through a binary stream. Serialize and Deserialize must stay in step, since each
 * writes or reads a flag byte before the position and before the name, with the identifier always
 * between them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;

namespace Phidgets.Robotics.Services.PhidgetServo.Proxy
{
    /// <summary>
    /// PhidgetServo State
    /// </summary>
    [XmlRoot("ServoState", Namespace = "http://schemas.phidgets.com/2006/08/phidgetservo.html")]
    [DataContract()]
    public class ServoState : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Null means no position is known, in which case Serialize writes only a zero flag byte
        /// for it.
        /// </summary>
        private Nullable<double> _position;

        private int _identifier;

        private string _name;

        /// <summary>
        /// Position
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<double> Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        /// <summary>
        /// Identifier
        /// </summary>
        [DataMemberAttribute()]
        public int Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            // Any target that is null or not a ServoState makes the cast yield null, which leads
            // to the ArgumentException.
            ServoState typedTarget = target as ServoState;
            if (typedTarget == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.Position = Position;
            typedTarget.Identifier = Identifier;
            typedTarget.Name = Name;
        }
        
        public virtual object Clone()
        {
            // The clone gets the same three values, so later changes to either instance leave the
            // other untouched.
            ServoState _clone = new ServoState();
            _clone.Position = Position;
            _clone.Identifier = Identifier;
            _clone.Name = Name;
            return _clone;
        }

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // For position 90 and name "A" the stream is the byte 1, an 8-byte double, a 4-byte
            // int, the byte 1, then a length-prefixed string.
            if (Position.HasValue)
            {
                writer.Write((byte)1);
                writer.Write(Position.Value);
            }
            else
            {
                writer.Write((byte)0);
            }
            writer.Write(Identifier);
            if (Name != null)
            {
                writer.Write((byte)1);
                writer.Write(Name);
            }
            else
            {
                writer.Write((byte)0);
            }
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Any nonzero flag counts as present. A zero flag leaves the property unchanged, so a
            // reused instance keeps its earlier Position or Name instead of being reset to null.
            byte hasValue = reader.ReadByte();
            if (System.Convert.ToBoolean(hasValue))
            {
                Position = reader.ReadDouble();
            }
            Identifier = reader.ReadInt32();
            hasValue = reader.ReadByte();
            if (System.Convert.ToBoolean(hasValue))
            {
                Name = reader.ReadString();
            }
            // Returns this same instance after filling it.
            return this;
        }
    }
}
