/*
 * Defines the state, request and event types for a text LCD board service, plus a contract helper
 * that builds a creation request and posts it to a DSS constructor port. Each data type makes a
 * deep copy of itself through Clone or CopyTo. Each also writes and reads itself through
 * BinaryWriter and BinaryReader in a fixed field order, where every nullable field and every array
 * element is preceded by a one-byte presence flag (0 absent, 1 present). TextLCDDeviceInfo is the
 * shared payload: State holds an array of them, attach and detach events carry one, and each
 * device holds an array of TextLCDRowInfo rows. Because Deserialize reads fields in exactly the
 * order Serialize writes them, the two methods of a type must change together.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets.Robotics.Services.Proxy;
using Microsoft.Ccr.Core;

namespace Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy
{
    /// <summary>
    /// Text LCD Boards Contract class
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        /// <summary>
        /// The DSS Contract Identifier for the Phidgets Text LCD Boards service
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html";

        /// <summary>
        /// Gets Service Model for the Phidgets Text LCD Boards service
        /// </summary>
        public static System.Collections.Generic.List<Microsoft.Dss.Services.ContractModel.ServiceSummary> ServiceModel()
        {
            // The summaries come from the assembly that contains this Contract type. Nothing is
            // listed by hand here, so adding or removing contract types in that assembly changes
            // the result.
            Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader serviceSummaryLoader = new Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader();
            return serviceSummaryLoader.GetServiceSummaries(typeof(Contract).Assembly);
        }

        /// <summary>
        /// Creates the specified service instance
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort, 
            params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners)
        {
            // The response port is created first and returned to the caller, who listens on it for
            // the CreateResponse or a fault. This method posts the request and returns without
            // waiting.
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<CreateResponse> responsePort = new Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<CreateResponse>();
            // Only the contract identifier is set here. Partners, when given, are attached just
            // below before the request is built.
            Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType serviceInfo = new Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType(Contract.Identifier, null);
            // A null array, which the one-argument overload passes explicitly, leaves PartnerList
            // unset rather than assigning an empty list.
            if (partners != null)
            {
                // The list is filled from the array's elements, so replacing entries in the
                // caller's array afterwards does not alter the request.
                serviceInfo.PartnerList = new System.Collections.Generic.List<PartnerType>(partners);
            }
            // The Create message carries both the service description and the response port, so
            // the constructor knows where to reply.
            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(serviceInfo, responsePort);
            // Posting only queues the message on the constructor port; the outcome arrives later
            // on responsePort.
            contructorServicePort.Post(create);
            return responsePort;
        }

        /// <summary>
        /// Creates the specified service instance
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort)
        {
            // Passes an explicit null, so the request is built with no partner list at all.
            return CreateService(contructorServicePort, null);
        }
    }

    #region State

    /// <summary>
    /// State structure for Phidgets Text LCD Boards
    /// </summary>
    [DataContract]
    [XmlRoot("State", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class State : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Backing field for Devices. A null value and an empty array are kept apart: Serialize
        /// writes a single 0 byte for null, but for an empty array it writes a 1 flag, a rank and a
        /// length of 0.
        /// </summary>
        private TextLCDDeviceInfo[] _devices;
        [DataMember]
        public TextLCDDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a State or a subclass of it. Any other type, or null, raises
            // ArgumentException before any field is touched.
            State cast = target as State;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            // Only a non-null Devices is copied. When it is null, the target keeps whatever array
            // it already held.
            if (Devices != null)
            {
                // A new array of the same length is allocated, so the target never shares this
                // instance's array.
                cast.Devices = new TextLCDDeviceInfo[Devices.GetLength(0)];
                for (int index = 0; index < Devices.GetLength(0); index++)
                {
                    // Each device is cloned, giving a deep copy, and empty slots stay empty. For
                    // example, [A, null, B] becomes [copy of A, null, copy of B].
                    cast.Devices[index] = (Devices[index] == null ? null : (TextLCDDeviceInfo)Devices[index].Clone());
                }
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            // Clone starts from a fresh State, so a null Devices here gives a copy whose Devices
            // is null, unlike CopyTo into an existing target.
            State cast = new State();

            if (Devices != null)
            {
                cast.Devices = new TextLCDDeviceInfo[Devices.GetLength(0)];
                for (int index = 0; index < Devices.GetLength(0); index++)
                {
                    // Same per-element deep copy as CopyTo; later edits to a device in the clone
                    // do not reach this instance.
                    cast.Devices[index] = (Devices[index] == null ? null : (TextLCDDeviceInfo)Devices[index].Clone());
                }
            }
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // First the presence flag for the whole array. For null, this single byte is all that
            // is written for Devices.
            if (Devices == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // Writes the rank, always 1 for this one-dimensional array, and then its length,
                // in the layout Deserialize expects. For example, three devices produce flag 1,
                // int 1, int 3, and then three element records.
                writer.Write((int)1); writer.Write(Devices.GetLength(0));
                for (int index = 0; index < Devices.GetLength(0); index++)
                {
                    // Every element carries its own flag, so null entries come back at the same
                    // positions after a round trip.
                    if (Devices[index] == null) writer.Write((byte)0);
                    else
                    {
                        writer.Write((byte)1);
                        // Devices present in the array are written as embedded XML by the DSS
                        // helper, not through their own binary Serialize.
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, Devices[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Reads the array flag written first by Serialize. A 0 means no further bytes belong
            // to Devices and the property is not assigned.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                // The first int is the number of dimensions, and each dimension's length follows.
                // Serialize writes 1 and then one length.
                int[] dimensions = new int[reader.ReadInt32()];
                for (int index = 0; index < dimensions.Length; index++)
                {
                    dimensions[index] = reader.ReadInt32();
                }
                // The array is sized from the first dimension only, which is the only one
                // Serialize writes.
                Devices = new TextLCDDeviceInfo[dimensions[0]];
                for (int index = 0; index < dimensions[0]; index++)
                {
                    // Per-element flag. A 0 leaves the slot at its default null; a 1 is followed
                    // by the XML written by the helper.
                    if (reader.ReadByte() == 0)
                    {
                        // already null;
                    }
                    else
                    { Devices[index] = (TextLCDDeviceInfo)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(TextLCDDeviceInfo)); }
                }
            }

            // Returns this same instance, filled in place, rather than a new object.
            return this;
        }
    }

    #endregion

    #region SelectiveSubscribeRequestType

    /// <summary>
    /// SelectiveSubscribeRequestType is used to allow a subscription with
    /// individual boards
    /// </summary>
    [DataContract]
    [XmlRoot("SelectiveSubscribeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        /// <summary>
        /// Nullable, so a request can carry no serial number at all; in the stream that is a single
        /// 0 byte.
        /// </summary>
        private long? _serialNumber;
        private bool _attach;
        private bool _detach;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public bool Attach
        {
            get { return _attach; }
            set { _attach = value; }
        }

        [DataMember]
        public bool Detach
        {
            get { return _detach; }
            set { _detach = value; }
        }

        /// <summary>
        /// Copy To base class.
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            // Any target that is not this type or a subclass raises ArgumentException before the
            // base fields are copied.
            SelectiveSubscribeRequestType cast = target as SelectiveSubscribeRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // The inherited subscription fields are copied by the base class first, then the three
            // fields declared in this class.
            base.CopyTo(cast);
            // The nullable long and the two flags are value types, so plain assignment is already
            // a full copy.
            cast.SerialNumber = SerialNumber;
            cast.Attach = this.Attach;
            cast.Detach = this.Detach;
        }

        /// <summary>
        /// Clone base class.
        /// </summary>
        public override object Clone()
        {
            SelectiveSubscribeRequestType cast = new SelectiveSubscribeRequestType();
            // Clone fills a fresh instance by reusing the base CopyTo for inherited fields, then
            // sets the fields declared here directly.
            base.CopyTo(cast);
            cast.SerialNumber = SerialNumber;
            cast.Attach = this.Attach;
            cast.Detach = this.Detach;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            // The base fields come first in the stream. Deserialize reads them first too, so
            // neither side can reorder them alone.
            base.Serialize(writer);

            // Serial number layout: a flag byte, then an 8-byte long only when present. Serial
            // 12345 takes 9 bytes; null takes 1.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // Attach and Detach are always written, one byte each, after the serial number.
            writer.Write((bool)this.Attach);
            writer.Write((bool)this.Detach);
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            // Mirrors Serialize: the base class consumes its fields before this class reads its
            // own.
            base.Deserialize(reader);

            // A 0 flag means no long follows, and SerialNumber is left as it was.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Read in the order written, Attach before Detach; swapping either side would exchange
            // the two values.
            this.Attach = reader.ReadBoolean();
            this.Detach = reader.ReadBoolean();

            return this;
        }
    }

    #endregion

    #region AttachType

    /// <summary>
    /// Attach Event
    /// </summary>
    [DataContract]
    [XmlRoot("AttachType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class AttachType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// The device carried by the attach event; null is allowed and travels as a single 0 flag
        /// byte.
        /// </summary>
        private TextLCDDeviceInfo _device;
        [DataMember]
        public TextLCDDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be an AttachType or a subclass, otherwise ArgumentException is
            // raised.
            AttachType cast = target as AttachType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);


            // The device is cloned so the target event does not share it with this one; a null
            // device copies as null.
            cast.Device = (Device == null ? null : (TextLCDDeviceInfo)Device.Clone());
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            AttachType cast = new AttachType();

            // Clone and CopyTo give the same result here, because Device is the only field.
            cast.Device = (Device == null ? null : (TextLCDDeviceInfo)Device.Clone());
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // One flag byte for the device; when it is present, the XML form follows.
            if (Device == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // The device is written as embedded XML by the DSS helper, the same form State
                // uses for its device entries.
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, Device);
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A 0 flag means no XML follows and Device is not assigned.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            { Device = (TextLCDDeviceInfo)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(TextLCDDeviceInfo)); }

            return this;
        }
    }

    #endregion

    #region DetachType

    /// <summary>
    /// Detach Event
    /// </summary>
    [DataContract]
    [XmlRoot("DetachType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class DetachType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// The device carried by the detach event. It travels in the same layout as in AttachType:
        /// a flag, then XML when present.
        /// </summary>
        private TextLCDDeviceInfo _device;
        [DataMember]
        public TextLCDDeviceInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Only a DetachType or a subclass is accepted as the target, otherwise
            // ArgumentException is raised.
            DetachType cast = target as DetachType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);


            // The cloned device keeps the two events independent; null stays null.
            cast.Device = (Device == null ? null : (TextLCDDeviceInfo)Device.Clone());
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            DetachType cast = new DetachType();

            cast.Device = (Device == null ? null : (TextLCDDeviceInfo)Device.Clone());
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // A null device is written as one 0 byte and nothing else.
            if (Device == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // The device is written as embedded XML, matching DeserializeXml in Deserialize
                // below.
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, Device);
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Reads the flag; only a 1 is followed by the device's XML.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            { Device = (TextLCDDeviceInfo)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(TextLCDDeviceInfo)); }

            return this;
        }
    }

    #endregion

    #region SetDisplayRequestType

    /// <summary>
    /// SetDisplayString: sets a row on a board to a string
    /// </summary>
    [DataContract]
    [XmlRoot("SetDisplayRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SetDisplayRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable serial number; when absent it is one 0 byte in the stream rather than a default
        /// value.
        /// </summary>
        private long? _serialNumber;
        /// <summary>
        /// Index is a plain int with no range check in this class. It is copied and serialized
        /// exactly as given, including negative values.
        /// </summary>
        private int _index;
        /// <summary>
        /// The display text may be null. Its presence has its own flag, separate from the serial
        /// number's.
        /// </summary>
        private string _displayString;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        [DataMember]
        public string DisplayString
        {
            get { return _displayString; }
            set { _displayString = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // A target of any other type raises ArgumentException before anything is copied.
            SetDisplayRequestType cast = target as SetDisplayRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            cast.SerialNumber = SerialNumber;
            cast.Index = Index;
            // Strings are immutable, so copying the reference is enough for an independent copy.
            cast.DisplayString = DisplayString;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            SetDisplayRequestType cast = new SetDisplayRequestType();

            cast.SerialNumber = SerialNumber;
            cast.Index = Index;
            cast.DisplayString = DisplayString;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Stream layout: serial flag [+8 bytes], a 4-byte Index, then a string flag [+string].
            // For example, a null serial, index 1 and "Hi" give byte 0, int 1, byte 1, and then
            // the string.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // Index is always written, even when both nullable fields are absent.
            writer.Write((int)this.Index);
            if (DisplayString == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // BinaryWriter writes the string with a length prefix in the writer's encoding, so
                // the reader learns how many bytes to take.
                writer.Write((string)this.DisplayString);
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Fields are read back in write order: serial flag, Index, string flag.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Index sits between the two flags with no flag of its own, so it is read
            // unconditionally.
            this.Index = reader.ReadInt32();
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                // ReadString consumes the length prefix written by Write(string) and then the
                // text.
                DisplayString = (string)reader.ReadString();
            }

            return this;
        }
    }

    #endregion

    #region SetBacklightRequestType

    /// <summary>
    /// SetBacklight: turns the display backlight on and off.
    /// </summary>
    [DataContract]
    [XmlRoot("SetBacklightRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SetBacklightRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable serial number; when null, only its 0 flag byte is written.
        /// </summary>
        private long? _serialNumber;
        /// <summary>
        /// Plain bool, always present in the stream as one byte after the serial field.
        /// </summary>
        private bool _backlightOn;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public bool BacklightOn
        {
            get { return _backlightOn; }
            set { _backlightOn = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SetBacklightRequestType or a subclass, otherwise
            // ArgumentException is raised.
            SetBacklightRequestType cast = target as SetBacklightRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            cast.SerialNumber = SerialNumber;
            cast.BacklightOn = BacklightOn;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            SetBacklightRequestType cast = new SetBacklightRequestType();

            cast.SerialNumber = SerialNumber;
            cast.BacklightOn = BacklightOn;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: serial flag [+8 bytes], then one byte for BacklightOn. A request with serial
            // 7 and the backlight on is 1, the 8-byte long 7, and then 1.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // The bool is written without a flag because it cannot be null.
            writer.Write((bool)BacklightOn);
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Reads the serial flag first; a 0 means the next byte is already the bool.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Read last, matching its position in Serialize.
            BacklightOn = reader.ReadBoolean();

            return this;
        }
    }

    #endregion

    #region SetCursorBlinkRequestType

    /// <summary>
    /// SetCursorBlink: turns on and off cursor blink.
    /// </summary>
    [DataContract]
    [XmlRoot("SetCursorBlinkRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SetCursorBlinkRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable serial number in the same flag-plus-long form as the other requests.
        /// </summary>
        private long? _serialNumber;
        private bool _cursorBlinkOn;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public bool CursorBlinkOn
        {
            get { return _cursorBlinkOn; }
            set { _cursorBlinkOn = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SetCursorBlinkRequestType or a subclass, otherwise
            // ArgumentException is raised.
            SetCursorBlinkRequestType cast = target as SetCursorBlinkRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            cast.SerialNumber = SerialNumber;
            cast.CursorBlinkOn = CursorBlinkOn;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            SetCursorBlinkRequestType cast = new SetCursorBlinkRequestType();

            cast.SerialNumber = SerialNumber;
            cast.CursorBlinkOn = CursorBlinkOn;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // The serial field comes first: a flag, and 8 more bytes only when a number is set.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // The blink setting always follows as a single byte.
            writer.Write((bool)CursorBlinkOn);
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A 0 flag skips straight to the blink byte and leaves SerialNumber unchanged.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Read in the position Serialize wrote it, after the serial field.
            CursorBlinkOn = reader.ReadBoolean();

            return this;
        }
    }

    #endregion

    #region SetCursorRequestType

    /// <summary>
    /// SetCursor: turns on and off cursor.
    /// </summary>
    [DataContract]
    [XmlRoot("SetCursorRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SetCursorRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable serial number in the same flag-plus-long form as the other requests.
        /// </summary>
        private long? _serialNumber;
        private bool _cursorOn;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public bool CursorOn
        {
            get { return _cursorOn; }
            set { _cursorOn = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SetCursorRequestType or a subclass, otherwise ArgumentException
            // is raised.
            SetCursorRequestType cast = target as SetCursorRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            cast.SerialNumber = SerialNumber;
            cast.CursorOn = CursorOn;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            SetCursorRequestType cast = new SetCursorRequestType();

            cast.SerialNumber = SerialNumber;
            cast.CursorOn = CursorOn;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: serial flag [+8 bytes], then the cursor bool as one byte; at most 10 bytes
            // in all.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // Always written, since a bool cannot be null.
            writer.Write((bool)CursorOn);
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // The flag decides whether 8 bytes of serial number must be consumed before the bool.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Read after the serial field, as written.
            CursorOn = reader.ReadBoolean();

            return this;
        }
    }

    #endregion

    #region SetContrastRequestType

    /// <summary>
    /// SetContrast: set contrast.
    /// </summary>
    [DataContract]
    [XmlRoot("SetContrastRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class SetContrastRequestType : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Nullable serial number in the same flag-plus-long form as the other requests.
        /// </summary>
        private long? _serialNumber;
        /// <summary>
        /// Contrast is a plain int with no range check in this class; any int value is copied and
        /// serialized unchanged.
        /// </summary>
        private int _contrast;

        [DataMember]
        public long? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        [DataMember]
        public int Contrast
        {
            get { return _contrast; }
            set { _contrast = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SetContrastRequestType or a subclass, otherwise
            // ArgumentException is raised.
            SetContrastRequestType cast = target as SetContrastRequestType;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            cast.SerialNumber = SerialNumber;
            cast.Contrast = Contrast;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            SetContrastRequestType cast = new SetContrastRequestType();

            cast.SerialNumber = SerialNumber;
            cast.Contrast = Contrast;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: serial flag [+8 bytes], then 4 bytes of contrast. For example, serial absent
            // and contrast 100 give 5 bytes.
            if (SerialNumber == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((long)SerialNumber.Value);
            }
            // Contrast is always written, with no flag, since it cannot be null.
            writer.Write((int)Contrast);
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Consumes the serial field before the 4-byte contrast.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                SerialNumber = (long)reader.ReadInt64();
            }
            // Read as an Int32, matching the int written by Serialize.
            Contrast = reader.ReadInt32();

            return this;
        }
    }

    #endregion

    #region TextLCDRowInfo

    /// <summary>
    /// Row of a Text LCD.
    /// </summary>
    [DataContract]
    [XmlRoot("TextLCDRowInfo", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class TextLCDRowInfo : ICloneable, IDssSerializable
    {
        /// <summary>
        /// Text of one row. The public property is spelled displayString in lower camel case, and
        /// that spelling is the member name the data contract and XML exposure see.
        /// </summary>
        private string _displayString;

        [DataMember]
        public string displayString
        {
            get { return _displayString; }
            set { _displayString = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a TextLCDRowInfo or a subclass, otherwise ArgumentException is
            // raised.
            TextLCDRowInfo cast = target as TextLCDRowInfo;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            // The only field is an immutable string, so copying the reference is a full copy.
            cast.displayString = displayString;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public virtual object Clone()
        {
            TextLCDRowInfo cast = new TextLCDRowInfo();

            cast.displayString = displayString;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Flag byte, then the length-prefixed string only when the text is present.
            if (displayString == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((string)this.displayString);
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A 0 flag leaves displayString unassigned; otherwise ReadString consumes the length
            // and the text.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                displayString = (string)reader.ReadString();
            }

            return this;
        }
    }

    #endregion

    #region TextLCDDeviceInfo

    /// <summary>
    /// Text LCD device
    /// </summary>
    [DataContract]
    [XmlRoot("TextLCDDeviceInfo", Namespace = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html")]
    public class TextLCDDeviceInfo : PhidgetDeviceInfo
    {
        /// <summary>
        /// Rows of the display. Null and empty arrays are encoded differently, the same way as
        /// Devices in State.
        /// </summary>
        private TextLCDRowInfo[] _rows;
        /// <summary>
        /// The four settings below are nullable, so "not given" is kept distinct from false or 0
        /// through copies and through the binary stream.
        /// </summary>
        private bool? _backlightOn;
        private bool? _cursorOn;
        private bool? _cursorBlinkOn;
        private int? _contrast;

        [DataMember]
        public TextLCDRowInfo[] Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        [DataMember]
        public bool? BacklightOn
        {
            get { return _backlightOn; }
            set { _backlightOn = value; }
        }

        [DataMember]
        public bool? CursorOn
        {
            get { return _cursorOn; }
            set { _cursorOn = value; }
        }

        [DataMember]
        public bool? CursorBlinkOn
        {
            get { return _cursorBlinkOn; }
            set { _cursorBlinkOn = value; }
        }

        [DataMember]
        public int? Contrast
        {
            get { return _contrast; }
            set { _contrast = value; }
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            // The target must be a TextLCDDeviceInfo or a subclass, otherwise ArgumentException is
            // raised before the base fields are copied.
            TextLCDDeviceInfo cast = target as TextLCDDeviceInfo;
            if (cast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            // Inherited device fields are copied by the base class first, then the fields declared
            // here.
            base.CopyTo(cast);

            // Only a non-null Rows is copied; with null, the target keeps the rows it already had.
            if (Rows != null)
            {
                cast.Rows = new TextLCDRowInfo[Rows.GetLength(0)];
                for (int index = 0; index < Rows.GetLength(0); index++)
                {
                    // Each row is cloned, so edits to the copy's rows do not reach this device;
                    // null rows stay null.
                    cast.Rows[index] = (Rows[index] == null ? null : (TextLCDRowInfo)Rows[index].Clone());
                }
            }
            // The nullable settings are value types, so assignment copies them, including the null
            // case.
            cast.BacklightOn = BacklightOn;
            cast.CursorOn = CursorOn;
            cast.CursorBlinkOn = CursorBlinkOn;
            cast.Contrast = Contrast;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public override object Clone()
        {
            TextLCDDeviceInfo cast = new TextLCDDeviceInfo();
            // Clone reuses the base CopyTo on a fresh instance for the inherited fields.
            base.CopyTo(cast);

            if (Rows != null)
            {
                cast.Rows = new TextLCDRowInfo[Rows.GetLength(0)];
                for (int index = 0; index < Rows.GetLength(0); index++)
                {
                    // Same per-row deep copy as CopyTo.
                    cast.Rows[index] = (Rows[index] == null ? null : (TextLCDRowInfo)Rows[index].Clone());
                }
            }
            cast.BacklightOn = BacklightOn;
            cast.CursorOn = CursorOn;
            cast.CursorBlinkOn = CursorBlinkOn;
            cast.Contrast = Contrast;
            return cast;
        }

        /// <summary>
        /// Serializes the instance to a BinaryWriter
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            // Base fields come first in the stream, and Deserialize reads them first as well.
            base.Serialize(writer);

            if (Rows == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // Rank 1 and then the row count, followed by one flagged record per row. Two rows
                // give flag 1, int 1, int 2, and then two records.
                writer.Write((int)1); writer.Write(Rows.GetLength(0));
                for (int index = 0; index < Rows.GetLength(0); index++)
                {
                    if (Rows[index] == null) writer.Write((byte)0);
                    else
                    {
                        writer.Write((byte)1);
                        // Rows are written as embedded XML by the DSS helper rather than through
                        // their own binary Serialize.
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, Rows[index]);
                    }
                }
            }
            // Each nullable setting is a flag byte followed by its value only when present.
            // BacklightOn true and CursorOn null give 1, 1 and then 0.
            if (BacklightOn == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((bool)BacklightOn.Value);
            }
            if (CursorOn == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((bool)CursorOn.Value);
            }
            if (CursorBlinkOn == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((bool)CursorBlinkOn.Value);
            }
            // Contrast is written last: a flag, then 4 bytes when it is set.
            if (Contrast == null) writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                writer.Write((int)Contrast.Value);
            }
        }

        /// <summary>
        /// Deserializes the instance from a BinaryReader
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            // Base fields are consumed first, mirroring Serialize.
            base.Deserialize(reader);

            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                // Reads the rank and then each dimension's length, as written by Serialize.
                int[] dimensions = new int[reader.ReadInt32()];
                for (int index = 0; index < dimensions.Length; index++)
                {
                    dimensions[index] = reader.ReadInt32();
                }
                // Sized from the first dimension only, which is the one Serialize writes for this
                // one-dimensional array.
                Rows = new TextLCDRowInfo[dimensions[0]];
                for (int index = 0; index < dimensions[0]; index++)
                {
                    // A 0 flag leaves the row slot null; a 1 is followed by the row's XML.
                    if (reader.ReadByte() == 0)
                    {
                        // already null;
                    }
                    else
                    { Rows[index] = (TextLCDRowInfo)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(TextLCDRowInfo)); }
                }
            }
            // Each setting's flag decides whether a value byte follows. With a 0 flag, the
            // property is not assigned.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                BacklightOn = (bool)reader.ReadBoolean();
            }
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                CursorOn = (bool)reader.ReadBoolean();
            }
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                CursorBlinkOn = (bool)reader.ReadBoolean();
            }
            // Contrast is read last, as a 4-byte Int32 when its flag is 1.
            if (reader.ReadByte() == 0)
            {
                // already null;
            }
            else
            {
                Contrast = (int)reader.ReadInt32();
            }

            // Returns this same instance, now filled, so callers can use the result of Deserialize
            // directly.
            return this;
        }
    }

    #endregion
}
