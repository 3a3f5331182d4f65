/*
 * Holds the data records for a motor control board service: per-motor velocities and acceleration,
 * per-board motor and digital input arrays, a state made of board records, a filtered subscribe
 * request, attach and detach messages that each carry one board, and a digital input change
 * message. Every class implements the same four members with the same field order. Clone and
 * CopyTo make deep copies. Serialize writes a binary layout, and Deserialize reads that layout
 * back in exactly the same order. Optional values and references are always preceded by a one-byte
 * presence flag, and nested records inside arrays or single references are written as XML through
 * BinarySerializationHelper. Adding a property means updating all four members in matching order,
 * or copies and round trips will drift apart.
 */
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization; 

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy
{
    /// <summary>
    /// MotorInfo Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("MotorInfo", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class MotorInfo : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable so that "not set" stays distinct from a velocity of zero. Serialize writes the
        /// unset case as a zero flag byte with no double after it.
        /// </summary>
        private Nullable<double> _currentVelocity;

        [DataMember()]
        public Nullable<double> CurrentVelocity
        {
            get { return _currentVelocity; }
            set { _currentVelocity = value; }
        }

        private Nullable<double> _targetVelocity;

        [DataMember()]
        public Nullable<double> TargetVelocity
        {
            get { return _targetVelocity; }
            set { _targetVelocity = value; }
        }

        private Nullable<double> _acceleration;

        [DataMember()]
        public Nullable<double> Acceleration
        {
            get { return _acceleration; }
            set { _acceleration = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The as cast yields null both for a null target and for a target of another type.
            // Either case throws ArgumentException before any property of the target is written.
            MotorInfo copyTarget = target as MotorInfo;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // All three properties are nullable doubles, which are value types, so plain
            // assignment leaves the target fully independent of this instance.
            copyTarget.CurrentVelocity = this.CurrentVelocity;
            copyTarget.TargetVelocity = this.TargetVelocity;
            copyTarget.Acceleration = this.Acceleration;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            // Copies the same three properties as CopyTo but into a fresh instance. Both methods
            // must list the same properties.
            MotorInfo clone = new MotorInfo();
            clone.CurrentVelocity = this.CurrentVelocity;
            clone.TargetVelocity = this.TargetVelocity;
            clone.Acceleration = this.Acceleration;
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Each property is written as one flag byte (0 absent, 1 present), followed by an
            // 8-byte double only when present. Example: CurrentVelocity 1.5, TargetVelocity null
            // and Acceleration 2.0 give 1, 1.5, 0, 1, 2.0, which is 9 + 1 + 9 = 19 bytes.
            if (!this.CurrentVelocity.HasValue)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(this.CurrentVelocity.Value);
            }
            if (!this.TargetVelocity.HasValue)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(this.TargetVelocity.Value);
            }
            if (!this.Acceleration.HasValue)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(this.Acceleration.Value);
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Reads in the order Serialize writes, and any nonzero flag counts as present. A zero
            // flag consumes no double and leaves the property as it was, so on a new instance that
            // property stays null.
            if (reader.ReadByte() != 0)
            {
                this.CurrentVelocity = new System.Nullable<double>(reader.ReadDouble());
            }
            if (reader.ReadByte() != 0)
            {
                this.TargetVelocity = new System.Nullable<double>(reader.ReadDouble());
            }
            if (reader.ReadByte() != 0)
            {
                this.Acceleration = new System.Nullable<double>(reader.ReadDouble());
            }
            // Returns this instance filled in place rather than a new object, so callers cast the
            // result back to MotorInfo.
            return this;
        }
    }

    /// <summary>
    /// MotorControlDeviceInfo Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("MotorControlDeviceInfo", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class MotorControlDeviceInfo : Phidgets.Robotics.Services.Proxy.PhidgetDeviceInfo
    {
        /// <summary>
        /// Both the array and its individual slots may be null. CopyTo, Clone and Serialize all
        /// keep a null array distinct from an empty one, and a null slot distinct from a filled
        /// one.
        /// </summary>
        private MotorInfo[] _motors;

        [DataMember()]
        public MotorInfo[] Motors
        {
            get { return _motors; }
            set { _motors = value; }
        }

        private Phidgets.Robotics.Services.Proxy.DigitalInputInfo[] _inputs;

        [DataMember()]
        public Phidgets.Robotics.Services.Proxy.DigitalInputInfo[] Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            // Same type guard as MotorInfo.CopyTo: a null or wrongly typed target throws before
            // anything is copied.
            MotorControlDeviceInfo copyTarget = target as MotorControlDeviceInfo;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // The base class copies its own members first. Then each array is replaced by a new
            // array of cloned elements, so the target shares no motor or input objects with this
            // instance. Example: Motors {m0, null} becomes a new array {clone of m0, null}.
            base.CopyTo(copyTarget);
            // When Motors is null here, the target's Motors is left untouched rather than set to
            // null.
            if (this.Motors != null)
            {
                copyTarget.Motors = new MotorInfo[this.Motors.GetLength(0)];
                for (int i = 0; (i < this.Motors.GetLength(0)); i = (i + 1))
                {
                    // Goes through IDssSerializable.Clone on each element. Null slots are kept as
                    // null instead of being cloned.
                    copyTarget.Motors[i] = this.Motors[i] == null ? null : (MotorInfo)((IDssSerializable)this.Motors[i]).Clone();
                }
            }
            if (this.Inputs != null)
            {
                copyTarget.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[this.Inputs.GetLength(0)];
                for (int i = 0; (i < this.Inputs.GetLength(0)); i = (i + 1))
                {
                    // Inputs get the same element-by-element clone, using DigitalInputInfo's own
                    // Clone.
                    copyTarget.Inputs[i] = this.Inputs[i] == null ? null : (Phidgets.Robotics.Services.Proxy.DigitalInputInfo)((IDssSerializable)this.Inputs[i]).Clone();
                }
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public override object Clone()
        {
            MotorControlDeviceInfo clone = new MotorControlDeviceInfo();
            // The new instance first receives the base class members through base.CopyTo, then
            // gets freshly cloned arrays just as CopyTo builds them.
            base.CopyTo(clone);
            if (this.Motors != null)
            {
                clone.Motors = new MotorInfo[this.Motors.GetLength(0)];
                for (int i = 0; (i < this.Motors.GetLength(0)); i = (i + 1))
                {
                    clone.Motors[i] = this.Motors[i] == null ? null : (MotorInfo)((IDssSerializable)this.Motors[i]).Clone();
                }
            }
            if (this.Inputs != null)
            {
                clone.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[this.Inputs.GetLength(0)];
                for (int i = 0; (i < this.Inputs.GetLength(0)); i = (i + 1))
                {
                    clone.Inputs[i] = this.Inputs[i] == null ? null : (Phidgets.Robotics.Services.Proxy.DigitalInputInfo)((IDssSerializable)this.Inputs[i]).Clone();
                }
            }
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            // Base members are written first. Deserialize reads the base first as well, so this
            // order must match on both sides.
            base.Serialize(writer);
            // Array layout: flag byte, then int32 dimension count, then int32 length, then for
            // each element a flag byte followed, when nonzero, by the element as XML. Example:
            // Motors {m0, null} gives 1, 1, 2, 1, <m0 as XML>, 0.
            if (this.Motors == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // The literal 1 is an int, so this writes four bytes. It is the dimension count
                // that Deserialize reads into length0.
                writer.Write(1);
                writer.Write(this.Motors.GetLength(0));
                for (int i = 0; (i < this.Motors.GetLength(0)); i = (i + 1))
                {
                    if (this.Motors[i] == null) writer.Write((byte)0);
                    else
                    {
                        writer.Write((byte)1);
                        // Elements are written by the XML helper rather than by
                        // MotorInfo.Serialize, so the element bytes do not follow the
                        // flag-and-double layout.
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Motors[i]);
                    }
                }
            }
            if (this.Inputs == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this.Inputs.GetLength(0));
                for (int i = 0; (i < this.Inputs.GetLength(0)); i = (i + 1))
                {
                    if (this.Inputs[i] == null) writer.Write((byte)0);
                    else
                    {
                        writer.Write((byte)1);
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Inputs[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            // A zero flag skips the whole array and leaves Motors unchanged.
            if (reader.ReadByte() != 0)
            {
                // length0 is the number of dimensions, and each dimension's length goes into
                // dimTable. Only dimTable[0] sizes the one-dimensional array. With Serialize's
                // output, length0 is 1 and dimTable[0] is the element count.
                int length0 = reader.ReadInt32();
                int[] dimTable = new int[length0];
                for (int i = 0; (i < length0); i = (i + 1))
                {
                    dimTable[i] = reader.ReadInt32();
                }
                this.Motors = new MotorInfo[dimTable[0]];
                for (int i = 0; (i < dimTable[0]); i = (i + 1))
                {
                    // Each slot has its own flag. A zero flag leaves that slot at its default of
                    // null.
                    if (reader.ReadByte() != 0)
                    {
                        this.Motors[i] = ((MotorInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(MotorInfo))));
                    }
                }
            }
            // Inputs use the same flag, dimension count, length and per-element layout as Motors,
            // read right after them.
            if (reader.ReadByte() != 0)
            {
                int length1 = reader.ReadInt32();
                int[] dimTable = new int[length1];
                for (int i = 0; (i < length1); i = (i + 1))
                {
                    dimTable[i] = reader.ReadInt32();
                }
                this.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[dimTable[0]];
                for (int i = 0; (i < dimTable[0]); i = (i + 1))
                {
                    if (reader.ReadByte() != 0)
                    {
                        this.Inputs[i] = ((Phidgets.Robotics.Services.Proxy.DigitalInputInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(Phidgets.Robotics.Services.Proxy.DigitalInputInfo))));
                    }
                }
            }
            // Returns this instance, now holding the base members and both arrays read from the
            // stream.
            return this;
        }
    }

    /// <summary>
    /// State Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("State", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class State : ICloneable, IDssSerializable
    {
        /// <summary>
        /// The whole state is this single array of board records. It may be null, and it may
        /// contain null slots.
        /// </summary>
        private MotorControlDeviceInfo[] _devices;

        [DataMember()]
        public MotorControlDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            State copyTarget = target as State;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Each board is deep-copied through MotorControlDeviceInfo.Clone, which in turn clones
            // that board's motors and inputs. A null Devices leaves the target's array unchanged.
            if (this.Devices != null)
            {
                copyTarget.Devices = new MotorControlDeviceInfo[this.Devices.GetLength(0)];
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1))
                {
                    copyTarget.Devices[i] = this.Devices[i] == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Devices[i]).Clone();
                }
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            State clone = new State();
            if (this.Devices != null)
            {
                clone.Devices = new MotorControlDeviceInfo[this.Devices.GetLength(0)];
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1))
                {
                    clone.Devices[i] = this.Devices[i] == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Devices[i]).Clone();
                }
            }
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Same array layout as MotorControlDeviceInfo: flag byte, int32 dimension count of 1,
            // int32 length, then a flag and XML for each board.
            if (this.Devices == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this.Devices.GetLength(0));
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1))
                {
                    if (this.Devices[i] == null) writer.Write((byte)0);
                    else
                    {
                        writer.Write((byte)1);
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Devices[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Mirrors Serialize. A zero leading flag reads nothing more and leaves Devices
            // unchanged, and a zero element flag leaves that slot null.
            if (reader.ReadByte() != 0)
            {
                int length0 = reader.ReadInt32();
                int[] dimTable = new int[length0];
                for (int i = 0; (i < length0); i = (i + 1))
                {
                    dimTable[i] = reader.ReadInt32();
                }
                this.Devices = new MotorControlDeviceInfo[dimTable[0]];
                for (int i = 0; (i < dimTable[0]); i = (i + 1))
                {
                    if (reader.ReadByte() != 0)
                    {
                        this.Devices[i] = ((MotorControlDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(MotorControlDeviceInfo))));
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// SelectiveSubscribeRequestType Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("SelectiveSubscribeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        /// <summary>
        /// Optional serial number. It is written as a flag byte plus an 8-byte long only when set.
        /// </summary>
        private Nullable<long> _serialNumber;

        [DataMember()]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Attach and Detach are plain bools with no presence flag. Each is written and read as
        /// exactly one byte.
        /// </summary>
        private bool _attach;

        [DataMember()]
        public bool Attach
        {
            get { return _attach; }
            set { _attach = value; }
        }

        private bool _detach;

        [DataMember()]
        public bool Detach
        {
            get { return _detach; }
            set { _detach = value; }
        }

        /// <summary>
        /// Inputs and Motors are lists of ints. A null list is kept distinct from an empty one
        /// through the flag byte in Serialize.
        /// </summary>
        private List<int> _inputs;

        [DataMember()]
        public List<int> Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        private List<int> _motors;

        [DataMember()]
        public List<int> Motors
        {
            get { return _motors; }
            set { _motors = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            SelectiveSubscribeRequestType copyTarget = target as SelectiveSubscribeRequestType;
            if (copyTarget == (null))
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Base members are copied first. Each list is rebuilt item by item into a new List, so
            // later changes to either object's list do not reach the other; a null list leaves the
            // target's list untouched.
            base.CopyTo(copyTarget);
            copyTarget.SerialNumber = this.SerialNumber;
            copyTarget.Attach = this.Attach;
            copyTarget.Detach = this.Detach;
            if (this.Inputs != null)
            {
                copyTarget.Inputs = new List<int>();
                foreach (System.Int32 item in this.Inputs)
                    copyTarget.Inputs.Add(item);
            }
            if (this.Motors != null)
            {
                copyTarget.Motors = new List<int>();
                foreach (System.Int32 item in this.Motors)
                    copyTarget.Motors.Add(item);
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public override object Clone()
        {
            SelectiveSubscribeRequestType clone = new SelectiveSubscribeRequestType();
            // Base members reach the clone through base.CopyTo. The rest is copied exactly as
            // CopyTo does.
            base.CopyTo(clone);
            clone.SerialNumber = this.SerialNumber;
            clone.Attach = this.Attach;
            clone.Detach = this.Detach;
            if (this.Inputs != null)
            {
                clone.Inputs = new List<int>();
                foreach (System.Int32 item in this.Inputs)
                    clone.Inputs.Add(item);
            }
            if (this.Motors != null)
            {
                clone.Motors = new List<int>();
                foreach (System.Int32 item in this.Motors)
                    clone.Motors.Add(item);
            }
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            // Base members go first. Layout: serial flag plus long, Attach byte, Detach byte, then
            // each list as flag byte, int32 count and one int32 per item. Example: SerialNumber
            // null, Attach true, Detach false, Inputs {0, 2}, Motors null gives 0, 1, 0, 1, 2, 0,
            // 2, 0, which is 17 bytes.
            base.Serialize(writer);
            if (!this.SerialNumber.HasValue)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Attach);
            writer.Write(this.Detach);
            if (this.Inputs == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // Lists carry only a count and no dimension-count int, unlike the arrays above.
                // Deserialize therefore reads no dimension table here.
                writer.Write(Inputs.Count);
                for (int i = 0; (i < Inputs.Count); i = (i + 1))
                {
                    writer.Write(Inputs[i]);
                }
            }
            if (this.Motors == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(Motors.Count);
                for (int i = 0; (i < Motors.Count); i = (i + 1))
                {
                    writer.Write(Motors[i]);
                }
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            // Reads the base members first, matching Serialize.
            base.Deserialize(reader);
            if (reader.ReadByte() != 0)
            {
                this.SerialNumber = new System.Nullable<long>(reader.ReadInt64());
            }
            // Both bools are read unconditionally, because Serialize writes them with no flag.
            this.Attach = reader.ReadBoolean();
            this.Detach = reader.ReadBoolean();
            if (reader.ReadByte() != 0)
            {
                // Reads the count, then appends a 0 placeholder and overwrites it with the next
                // int. The resulting list holds the values in stream order, for example a count of
                // 2 followed by 0, 2 yields {0, 2}.
                int length0 = reader.ReadInt32();
                this.Inputs = new List<int>();
                for (int i = 0; (i < length0); i = (i + 1))
                {
                    this.Inputs.Add(0);
                    this.Inputs[i] = reader.ReadInt32();
                }
            }
            // Motors are read with the same count-and-items layout, after Inputs.
            if (reader.ReadByte() != 0)
            {
                int length1 = reader.ReadInt32();
                this.Motors = new List<int>();
                for (int i = 0; (i < length1); i = (i + 1))
                {
                    this.Motors.Add(0);
                    this.Motors[i] = reader.ReadInt32();
                }
            }
            return this;
        }
    }

    /// <summary>
    /// AttachType Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("AttachType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class AttachType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// One board record, which may be null.
        /// </summary>
        private MotorControlDeviceInfo _device;

        [DataMember()]
        public MotorControlDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            AttachType copyTarget = target as AttachType;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // The board is deep-copied through its Clone so the target does not share it. A null
            // board stays null.
            copyTarget.Device = this.Device == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Device).Clone();
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            AttachType clone = new AttachType();
            clone.Device = this.Device == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Device).Clone();
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: flag byte, then the board as XML when present. A null board is written as a
            // single zero byte.
            if (this.Device == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A zero flag leaves Device unchanged. Otherwise the board is read back through the
            // XML helper.
            if (reader.ReadByte() != 0)
            {
                this.Device = ((MotorControlDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(MotorControlDeviceInfo))));
            }
            return this;
        }
    }

    /// <summary>
    /// DetachType Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("DetachType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class DetachType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Same shape and byte layout as AttachType: one optional board record.
        /// </summary>
        private MotorControlDeviceInfo _device;

        [DataMember()]
        public MotorControlDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            DetachType copyTarget = target as DetachType;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Deep copy through the board's Clone, with null kept as null.
            copyTarget.Device = this.Device == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Device).Clone();
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            DetachType clone = new DetachType();
            clone.Device = this.Device == null ? null : (MotorControlDeviceInfo)((IDssSerializable)this.Device).Clone();
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Writes a flag byte, then the board as XML when present.
            if (this.Device == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A zero flag leaves Device unchanged.
            if (reader.ReadByte() != 0)
            {
                this.Device = ((MotorControlDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(MotorControlDeviceInfo))));
            }
            return this;
        }
    }

    /// <summary>
    /// InputChangeRequestType Class
    /// </summary>
    [DataContract()]        
    [XmlRoot("InputChangeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
    public class InputChangeRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Optional serial number, written with a presence flag.
        /// </summary>
        private Nullable<long> _serialNumber;

        [DataMember()]
        public Nullable<long> SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Index and State are value types with no presence flag, so they are always written.
        /// </summary>
        private int _index;

        [DataMember()]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private bool _state;

        [DataMember()]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            InputChangeRequestType copyTarget = target as InputChangeRequestType;
            if (copyTarget == null)
            {
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // All three properties are value types, so assignment gives the target independent
            // copies.
            copyTarget.SerialNumber = this.SerialNumber;
            copyTarget.Index = this.Index;
            copyTarget.State = this.State;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            InputChangeRequestType clone = new InputChangeRequestType();
            clone.SerialNumber = this.SerialNumber;
            clone.Index = this.Index;
            clone.State = this.State;
            return clone;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: flag byte plus 8-byte long for SerialNumber, then int32 Index, then one byte
            // for State. Example: serial 12345, index 3, state true gives 1 + 8 + 4 + 1 = 14
            // bytes. With a null serial it is 1 + 4 + 1 = 6 bytes.
            if (!this.SerialNumber.HasValue)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.State);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A zero flag consumes no long and leaves SerialNumber unchanged.
            if (reader.ReadByte() != 0)
            {
                this.SerialNumber = new System.Nullable<long>(reader.ReadInt64());
            }
            // Index and State follow directly, in the order Serialize wrote them.
            this.Index = reader.ReadInt32();
            this.State = reader.ReadBoolean();
            return this;
        }
    }
}
