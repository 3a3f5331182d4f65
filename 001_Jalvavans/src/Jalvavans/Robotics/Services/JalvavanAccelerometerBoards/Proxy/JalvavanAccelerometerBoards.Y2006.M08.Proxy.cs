/*
 * Defines the service contract identifier and the data types exchanged with the accelerometer
 * board service. These are the service state (an array of devices), a filtered subscribe request,
 * attach and detach notifications carrying one device, a request to change one axis's
 * acceleration, per-axis readings, and the shared device-information base. Every data type offers
 * CopyTo, Clone, Serialize and Deserialize: the copies are deep for nested objects, and the binary
 * form puts a presence byte (0 absent, 1 present) before each nullable or reference field.
 * Serialize and Deserialize of a type must read and write the same fields in the same order, or
 * every later field in the stream is misread. Nested device and axis objects inside arrays or
 * single device fields travel as XML through BinarySerializationHelper, not through their own
 * binary Serialize.
 */
namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy {
    
    
    /// <summary>
    /// Phidget Accelerometer Proxy Contract Class
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public sealed class Contract {
        
        /// <summary>
        /// DSS Service Contract Identifier
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html";
        
        /// <summary>
        /// Retrieves the Service Model package for this service contract
        /// </summary>
        public static System.Collections.Generic.List<Microsoft.Dss.Services.ContractModel.ServiceSummary> ServiceModel() {
            // Builds a fresh loader and reads the summaries from the assembly that declares
            // Contract, so the result depends on that assembly, not on the Identifier constant.
            Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader loader = new Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }
        
        /// <summary>
        /// Convenience routine for calling CreateService on an Xml Web Service proxy endpoint
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort, params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners) {
            // The response port is created here, given to the Create message, and returned to the
            // caller. The method does not wait: the reply arrives on this port after the
            // constructor service handles the posted request.
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> resultPort = new Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse>();
            // The service is described only by this contract's Identifier. The second argument is
            // passed as null.
            Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType serviceInfo = new Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType(Contract.Identifier, null);
            // A null partners array leaves PartnerList at whatever ServiceInfoType sets by
            // default. A non-null array is copied into a new List, so later edits to the caller's
            // array do not reach the request.
            if (partners != null) {
                serviceInfo.PartnerList = new System.Collections.Generic.List<Microsoft.Dss.ServiceModel.Dssp.PartnerType>(partners);
            }
            Microsoft.Dss.Services.Constructor.Create createRequest = new Microsoft.Dss.Services.Constructor.Create(serviceInfo, resultPort);
            // Post only queues the message on the constructor port. Creation happens
            // asynchronously, so callers must receive on the returned port to learn the outcome.
            contructorServicePort.Post(createRequest);
            return resultPort;
        }
        
        /// <summary>
        /// Convenience routine for calling CreateService on an Xml Web Service proxy endpoint
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort) {
            // With a params parameter, passing null hands a null array to the overload rather than
            // an array holding one null. That is why the other overload checks partners for null.
            return CreateService(contructorServicePort, null);
        }
    }
    
    /// <summary>
    /// Phidget Accelerometer Service State
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("PhidgetAccelerometerBoardsState", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class PhidgetAccelerometerBoardsState : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        /// <summary>
        /// Backing field for Devices. It can be null, which is distinct from an empty array, and
        /// individual elements can be null. Clone, CopyTo and the binary form all keep both cases
        /// apart.
        /// </summary>
        private AccelerometerDeviceInfo[] _devices;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public AccelerometerDeviceInfo[] Devices {
            get {
                return this._devices;
            }
            set {
                this._devices = value;
            }
        }
        
        /// <summary>
        /// Throws ArgumentException when target is not this type. When Devices is null, the
        /// target's Devices is not touched, so it keeps whatever it held before. Otherwise a new
        /// array of the same length is built, so the two states never share array storage.
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            PhidgetAccelerometerBoardsState typedTarget = target as PhidgetAccelerometerBoardsState;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            if ((this.Devices != null)) {
                typedTarget.Devices = new AccelerometerDeviceInfo[this.Devices.GetLength(0)];
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1)) {
                    // Each device is copied through IDssSerializable.Clone, which dispatches to
                    // AccelerometerDeviceInfo's override, so its axis array is deep-copied too.
                    // Null slots stay null at the same index.
                    typedTarget.Devices[i] = ((this.Devices[i] == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Devices[i])).Clone())));
                }
            }
        }
        
        /// <summary>
        /// Makes a new state with the same deep copy as CopyTo. A null Devices stays null, because
        /// a new instance starts with the field unset.
        /// </summary>
        public virtual object Clone() {
            PhidgetAccelerometerBoardsState target = new PhidgetAccelerometerBoardsState();
            if ((this.Devices != null)) {
                target.Devices = new AccelerometerDeviceInfo[this.Devices.GetLength(0)];
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1)) {
                    target.Devices[i] = ((this.Devices[i] == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Devices[i])).Clone())));
                }
            }
            return target;
        }
        
        /// <summary>
        /// Layout: a byte 0 when Devices is null. Otherwise a byte 1, an Int32 dimension count, an
        /// Int32 length, and then a presence byte per element, followed by XML for each present
        /// one. Example: two devices with the second null gives 01, int 1, int 2, 01 plus XML, 00.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.Devices == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                // The dimension count is always 1 here because the array is one-dimensional.
                // Deserialize reads this count and then that many lengths before the elements.
                writer.Write(((int)(1)));
                writer.Write(((int)(this.Devices.GetLength(0))));
                for (int i = 0; (i < this.Devices.GetLength(0)); i = (i + 1)) {
                    if ((this.Devices[i] == null)) {
                        writer.Write(((byte)(0)));
                    }
                    else {
                        writer.Write(((byte)(1)));
                        // Devices are written as XML, so Deserialize must read them back with
                        // DeserializeXml. Their binary Serialize is not used on this path.
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Devices[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// A leading 0 returns at once without assigning Devices, so a reused instance keeps its
        /// previous array. The method fills this instance and returns it rather than creating a new
        /// one.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
                return this;
            }
            // length0 is the dimension count written by Serialize, and one Int32 length is read
            // per dimension. Only the first length sizes the array.
            int length0 = reader.ReadInt32();
            int[] length = new int[length0];
            for (int i0 = 0; (i0 < length0); i0 = (i0 + 1)) {
                length[i0] = reader.ReadInt32();
            }
            // A new array replaces any earlier Devices. Slots whose presence byte is 0 are skipped
            // and so remain null.
            this.Devices = new AccelerometerDeviceInfo[length[0]];
            for (int i1 = 0; (i1 < length[0]); i1 = (i1 + 1)) {
                if ((reader.ReadByte() == ((byte)(0)))) {
                    continue;
                }
                this.Devices[i1] = ((AccelerometerDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(AccelerometerDeviceInfo))));
            }
            return this;
        }
    }
    
    /// <summary>
    /// Phidget Acceleromter Selective Subscribe Request
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SelectiveSubscribeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class SelectiveSubscribeRequestType : Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType {
        
        /// <summary>
        /// The subscribe request adds four fields to the inherited subscription data. SerialNumber
        /// is nullable so it can be absent, Attach and Detach are plain flags that are always sent,
        /// and Axes is a list that can be null.
        /// </summary>
        private System.Nullable<long> _serialNumber;
        
        private bool _attach;
        
        private bool _detach;
        
        private System.Collections.Generic.List<int> _axes;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<long> SerialNumber {
            get {
                return this._serialNumber;
            }
            set {
                this._serialNumber = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public bool Attach {
            get {
                return this._attach;
            }
            set {
                this._attach = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public bool Detach {
            get {
                return this._detach;
            }
            set {
                this._detach = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Collections.Generic.List<int> Axes {
            get {
                return this._axes;
            }
            set {
                this._axes = value;
            }
        }
        
        /// <summary>
        /// base.CopyTo runs first so the inherited subscription fields are copied before this
        /// type's fields. Axes is copied into a new list of ints, so the lists are not shared. A
        /// null Axes leaves the target's list unchanged.
        /// </summary>
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            SelectiveSubscribeRequestType typedTarget = target as SelectiveSubscribeRequestType;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            base.CopyTo(typedTarget);
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Attach = this.Attach;
            typedTarget.Detach = this.Detach;
            if ((this.Axes != null)) {
                typedTarget.Axes = new System.Collections.Generic.List<int>();
                foreach (int Axes___entry in this.Axes) {
                    typedTarget.Axes.Add(Axes___entry);
                }
            }
        }
        
        public override object Clone() {
            SelectiveSubscribeRequestType target = new SelectiveSubscribeRequestType();
            // The inherited fields are filled by running base.CopyTo against the new instance, and
            // then this type's fields are set on it. The result is therefore a
            // SelectiveSubscribeRequestType carrying both sets.
            base.CopyTo(target);
            target.SerialNumber = this.SerialNumber;
            target.Attach = this.Attach;
            target.Detach = this.Detach;
            if ((this.Axes != null)) {
                target.Axes = new System.Collections.Generic.List<int>();
                foreach (int Axes___entry in this.Axes) {
                    target.Axes.Add(Axes___entry);
                }
            }
            return target;
        }
        
        /// <summary>
        /// The base fields are written first, then this type's fields. These are a presence byte
        /// plus an Int64 SerialNumber, one byte each for Attach and Detach, then a presence byte,
        /// an Int32 count and one Int32 per axis. Unlike the arrays, the list has no dimension
        /// count. Example: serial 12345, Attach true, Detach false, Axes [0, 2] gives 01, 12345,
        /// 01, 00, 01, 2, 0, 2.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer) {
            base.Serialize(writer);
            if ((this.SerialNumber == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Attach);
            writer.Write(this.Detach);
            if ((this.Axes == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Axes.Count);
                for (int i = 0; (i < this.Axes.Count); i = (i + 1)) {
                    writer.Write(this.Axes[i]);
                }
            }
        }
        
        /// <summary>
        /// Reads in the same order as Serialize, with the base fields first. An absent SerialNumber
        /// leaves the property as it was. An absent Axes returns early, so any earlier Axes list
        /// also survives.
        /// </summary>
        public override object Deserialize(System.IO.BinaryReader reader) {
            base.Deserialize(reader);
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.SerialNumber = reader.ReadInt64();
            }
            this.Attach = reader.ReadBoolean();
            this.Detach = reader.ReadBoolean();
            if ((reader.ReadByte() == ((byte)(0)))) {
                return this;
            }
            int listLength = reader.ReadInt32();
            this.Axes = new System.Collections.Generic.List<int>();
            for (int i = 0; (i < listLength); i = (i + 1)) {
                // Adding a 0 and then assigning by index gives the same list as adding the read
                // value directly.
                this.Axes.Add(0);
                this.Axes[i] = reader.ReadInt32();
            }
            return this;
        }
    }
    
    /// <summary>
    /// Carries the one device the notification is about. Device can be null, and that case is kept
    /// by copying and by the binary form.
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("AttachType", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class AttachType : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        private AccelerometerDeviceInfo _device;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public AccelerometerDeviceInfo Device {
            get {
                return this._device;
            }
            set {
                this._device = value;
            }
        }
        
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            AttachType typedTarget = target as AttachType;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Unlike the state's CopyTo, a null Device here does overwrite the target's Device
            // with null. A non-null device is deep-copied through its Clone override.
            typedTarget.Device = ((this.Device == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Device)).Clone())));
        }
        
        public virtual object Clone() {
            AttachType target = new AttachType();
            target.Device = ((this.Device == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Device)).Clone())));
            return target;
        }
        
        /// <summary>
        /// One presence byte, then the device as XML when present. A null device costs a single
        /// byte.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.Device == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }
        
        /// <summary>
        /// A 0 byte leaves Device unchanged and returns this instance. Otherwise the XML payload is
        /// read back as AccelerometerDeviceInfo.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
                return this;
            }
            this.Device = ((AccelerometerDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(AccelerometerDeviceInfo))));
            return this;
        }
    }
    
    /// <summary>
    /// Has the same shape and binary layout as AttachType but its own XML root name, so the two
    /// notifications stay distinct message types.
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("DetachType", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class DetachType : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        private AccelerometerDeviceInfo _device;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public AccelerometerDeviceInfo Device {
            get {
                return this._device;
            }
            set {
                this._device = value;
            }
        }
        
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            DetachType typedTarget = target as DetachType;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // A null Device overwrites the target with null. A present one is cloned, so the
            // copies share no device or axis objects.
            typedTarget.Device = ((this.Device == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Device)).Clone())));
        }
        
        public virtual object Clone() {
            DetachType target = new DetachType();
            target.Device = ((this.Device == null) ? null : ((AccelerometerDeviceInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Device)).Clone())));
            return target;
        }
        
        /// <summary>
        /// Writes a presence byte, then XML for the device, matching the order Deserialize expects.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.Device == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Device);
            }
        }
        
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
                return this;
            }
            this.Device = ((AccelerometerDeviceInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(AccelerometerDeviceInfo))));
            return this;
        }
    }
    
    /// <summary>
    /// Phidget Acceleromter Change Change Acceleration Of Axis Request Type
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("AccelerationChangeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class AccelerationChangeRequestType : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        /// <summary>
        /// SerialNumber is nullable and can be absent on the wire. Index and Acceleration are value
        /// types and are always written.
        /// </summary>
        private System.Nullable<long> _serialNumber;
        
        private int _index;
        
        private double _acceleration;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<long> SerialNumber {
            get {
                return this._serialNumber;
            }
            set {
                this._serialNumber = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public int Index {
            get {
                return this._index;
            }
            set {
                this._index = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public double Acceleration {
            get {
                return this._acceleration;
            }
            set {
                this._acceleration = value;
            }
        }
        
        /// <summary>
        /// All three fields are value types or nullables, so plain assignment already yields an
        /// independent copy.
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            AccelerationChangeRequestType typedTarget = target as AccelerationChangeRequestType;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.Acceleration = this.Acceleration;
        }
        
        public virtual object Clone() {
            AccelerationChangeRequestType target = new AccelerationChangeRequestType();
            target.SerialNumber = this.SerialNumber;
            target.Index = this.Index;
            target.Acceleration = this.Acceleration;
            return target;
        }
        
        /// <summary>
        /// Layout: a presence byte with an Int64 serial when present, then an Int32 Index and a
        /// double Acceleration with no presence bytes. Example: no serial, Index 1, Acceleration
        /// 0.5 gives 00, int 1, double 0.5, which is 13 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.SerialNumber == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.Acceleration);
        }
        
        /// <summary>
        /// An absent serial leaves SerialNumber as it was. Index and Acceleration are always
        /// overwritten, since they are always present in the stream.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.Acceleration = reader.ReadDouble();
            return this;
        }
    }
    
    /// <summary>
    /// AxisInfo for the Accelerometer
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("AxisInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class AxisInfo : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        /// <summary>
        /// The reading is nullable so an axis can exist without a value. Each AxisInfo is one slot
        /// in AccelerometerDeviceInfo.Axes.
        /// </summary>
        private System.Nullable<double> _acceleration;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<double> Acceleration {
            get {
                return this._acceleration;
            }
            set {
                this._acceleration = value;
            }
        }
        
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            AxisInfo typedTarget = target as AxisInfo;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.Acceleration = this.Acceleration;
        }
        
        public virtual object Clone() {
            AxisInfo target = new AxisInfo();
            target.Acceleration = this.Acceleration;
            return target;
        }
        
        /// <summary>
        /// Takes 1 byte when Acceleration is null and 9 bytes when set: the presence byte plus an
        /// 8-byte double.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.Acceleration == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Acceleration.Value);
            }
        }
        
        /// <summary>
        /// A 0 byte leaves Acceleration untouched. Otherwise it reads the double written by
        /// Serialize.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Acceleration = reader.ReadDouble();
            }
            return this;
        }
    }
}

namespace Phidgets.Robotics.Services.Proxy {
    
    /// <summary>
    /// Phidget Device Information
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("PhidgetDeviceInfo", Namespace="http://schemas.phidgets.com/2006/08/PhidgetCommon.html")]
    public class PhidgetDeviceInfo : System.ICloneable, Microsoft.Dss.Core.IDssSerializable {
        
        /// <summary>
        /// All six fields are reference types or nullables. Each is written with its own presence
        /// byte, so any combination of them can be absent.
        /// </summary>
        private string _type;
        
        private string _name;
        
        private string _label;
        
        private System.Nullable<long> _serialNumber;
        
        private System.Nullable<long> _version;
        
        private System.Nullable<bool> _attached;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public string Label {
            get {
                return this._label;
            }
            set {
                this._label = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<long> SerialNumber {
            get {
                return this._serialNumber;
            }
            set {
                this._serialNumber = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<long> Version {
            get {
                return this._version;
            }
            set {
                this._version = value;
            }
        }
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public System.Nullable<bool> Attached {
            get {
                return this._attached;
            }
            set {
                this._attached = value;
            }
        }
        
        /// <summary>
        /// Copies only field values. The strings are immutable and the others are nullable value
        /// types, so no mutable object is shared with the target. Derived types call this for the
        /// common fields.
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            PhidgetDeviceInfo typedTarget = target as PhidgetDeviceInfo;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.Type = this.Type;
            typedTarget.Name = this.Name;
            typedTarget.Label = this.Label;
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Version = this.Version;
            typedTarget.Attached = this.Attached;
        }
        
        public virtual object Clone() {
            PhidgetDeviceInfo target = new PhidgetDeviceInfo();
            target.Type = this.Type;
            target.Name = this.Name;
            target.Label = this.Label;
            target.SerialNumber = this.SerialNumber;
            target.Version = this.Version;
            target.Attached = this.Attached;
            return target;
        }
        
        /// <summary>
        /// Writes a fixed order of Type, Name, Label, SerialNumber, Version and Attached, each
        /// preceded by a presence byte. BinaryWriter length-prefixes the strings, and an empty
        /// string still gets presence byte 1, so it reads back as a string and not as null.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer) {
            if ((this.Type == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Type);
            }
            if ((this.Name == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Name);
            }
            if ((this.Label == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Label);
            }
            if ((this.SerialNumber == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.SerialNumber.Value);
            }
            if ((this.Version == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Version.Value);
            }
            if ((this.Attached == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(this.Attached.Value);
            }
        }
        
        /// <summary>
        /// Reads the fields in the same order as Serialize. Fields marked absent keep their current
        /// values on this instance rather than being reset to null.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader) {
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Type = reader.ReadString();
            }
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Name = reader.ReadString();
            }
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Label = reader.ReadString();
            }
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.SerialNumber = reader.ReadInt64();
            }
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Version = reader.ReadInt64();
            }
            if ((reader.ReadByte() == ((byte)(0)))) {
            }
            else {
                this.Attached = reader.ReadBoolean();
            }
            return this;
        }
    }
}

namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy {
    
    /// <summary>
    /// Accelerometer Device Information
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("AccelerometerDeviceInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html")]
    public class AccelerometerDeviceInfo : Phidgets.Robotics.Services.Proxy.PhidgetDeviceInfo {
        
        /// <summary>
        /// The axis array can be null or hold null slots. The index in the array is the only thing
        /// that identifies an axis here.
        /// </summary>
        private AxisInfo[] _axes;
        
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]
        public AxisInfo[] Axes {
            get {
                return this._axes;
            }
            set {
                this._axes = value;
            }
        }
        
        /// <summary>
        /// Throws for a target of another type. It copies the base device fields first, then
        /// deep-copies each axis into a new array. A null Axes leaves the target's array unchanged.
        /// </summary>
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target) {
            AccelerometerDeviceInfo typedTarget = target as AccelerometerDeviceInfo;
            if ((typedTarget == null)) {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            base.CopyTo(typedTarget);
            if ((this.Axes != null)) {
                typedTarget.Axes = new AxisInfo[this.Axes.GetLength(0)];
                for (int i = 0; (i < this.Axes.GetLength(0)); i = (i + 1)) {
                    typedTarget.Axes[i] = ((this.Axes[i] == null) ? null : ((AxisInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Axes[i])).Clone())));
                }
            }
        }
        
        public override object Clone() {
            AccelerometerDeviceInfo target = new AccelerometerDeviceInfo();
            // Fills the inherited device fields through base.CopyTo on the new instance, then
            // deep-copies the axes.
            base.CopyTo(target);
            if ((this.Axes != null)) {
                target.Axes = new AxisInfo[this.Axes.GetLength(0)];
                for (int i = 0; (i < this.Axes.GetLength(0)); i = (i + 1)) {
                    target.Axes[i] = ((this.Axes[i] == null) ? null : ((AxisInfo)(((Microsoft.Dss.Core.IDssSerializable)(this.Axes[i])).Clone())));
                }
            }
            return target;
        }
        
        /// <summary>
        /// The base device fields come first, then Axes in the same array layout as the state's
        /// Devices: a presence byte, a dimension count of 1, the length, and per-axis presence
        /// bytes.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer) {
            base.Serialize(writer);
            if ((this.Axes == null)) {
                writer.Write(((byte)(0)));
            }
            else {
                writer.Write(((byte)(1)));
                writer.Write(((int)(1)));
                writer.Write(((int)(this.Axes.GetLength(0))));
                for (int i = 0; (i < this.Axes.GetLength(0)); i = (i + 1)) {
                    if ((this.Axes[i] == null)) {
                        writer.Write(((byte)(0)));
                    }
                    else {
                        writer.Write(((byte)(1)));
                        // Axes are written as XML, so Deserialize reads each back with
                        // DeserializeXml typed as AxisInfo.
                        Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.Axes[i]);
                    }
                }
            }
        }
        
        public override object Deserialize(System.IO.BinaryReader reader) {
            // base.Deserialize must run first to consume the six device-info fields, leaving the
            // reader at the Axes presence byte. A 0 there returns with the existing Axes kept.
            base.Deserialize(reader);
            if ((reader.ReadByte() == ((byte)(0)))) {
                return this;
            }
            int length0 = reader.ReadInt32();
            int[] length = new int[length0];
            for (int i0 = 0; (i0 < length0); i0 = (i0 + 1)) {
                length[i0] = reader.ReadInt32();
            }
            // The first dimension length sizes a new array that replaces any earlier Axes. Slots
            // marked with 0 stay null.
            this.Axes = new AxisInfo[length[0]];
            for (int i1 = 0; (i1 < length[0]); i1 = (i1 + 1)) {
                if ((reader.ReadByte() == ((byte)(0)))) {
                    continue;
                }
                this.Axes[i1] = ((AxisInfo)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(AxisInfo))));
            }
            return this;
        }
    }
}
