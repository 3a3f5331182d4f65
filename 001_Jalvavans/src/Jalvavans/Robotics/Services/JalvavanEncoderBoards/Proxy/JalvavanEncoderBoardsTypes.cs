/*
 * Defines the message types and the operation port for an encoder-board service built on the DSS
 * and CCR libraries. Two message bodies carry encoder data: a change record and a set request.
 * Each can copy itself, clone itself, and write or read its own binary form, and the read order
 * must match the write order field for field. The operations port set has one helper per operation
 * type; each helper builds the operation, posts it to the port set itself and returns that
 * operation's response port, where the caller receives the result or a fault. The small classes at
 * the end bind each request body to its response-port type.
 */
namespace Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy
{
    using Microsoft.Dss.ServiceModel.Dssp;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.Core.Transforms;
    using Microsoft.Dss.Services.Serializer;
    using dssp = Microsoft.Dss.ServiceModel.Dssp;
    using System.IO;


    /// <summary>
    /// The XmlRoot attribute fixes the element name and namespace used for XML serialization, and
    /// DataContract with the DataMember properties marks which members DSS carries in the message.
    /// </summary>
    [XmlRoot("EncoderChangeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract()]
    public class EncoderChangeRequestType : System.ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        /// <summary>
        /// Nullable, so the binary form needs a presence byte ahead of it; the other fields are
        /// always written.
        /// </summary>
        private System.Nullable<long> _serialNumber;
        
        private int _index;
        
        private int _value;
        
        /// <summary>
        /// Written and read through the DSS BinarySerializationHelper rather than a BinaryWriter
        /// overload, so both directions must keep using that helper.
        /// </summary>
        private System.DateTime _timeStamp;
        
        private int _change;
        
        [DataMember()]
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
        
        [DataMember()]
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
        
        [DataMember()]
        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
        
        [DataMember()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this._timeStamp;
            }
            set
            {
                this._timeStamp = value;
            }
        }
        
        [DataMember()]
        public int Change
        {
            get
            {
                return this._change;
            }
            set
            {
                this._change = value;
            }
        }

        /// <summary>
        /// Copies all five fields into the target. The `as` cast returns null for a null target or
        /// one of another type, so either case throws ArgumentException before any field is
        /// written.
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            EncoderChangeRequestType typedTarget = target as EncoderChangeRequestType;
            if (typedTarget == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.Value = this.Value;
            typedTarget.TimeStamp = this.TimeStamp;
            typedTarget.Change = this.Change;
        }
        
        /// <summary>
        /// Every field is a value type (long?, int, DateTime), so assigning them field by field
        /// gives a clone that shares no mutable state with the original.
        /// </summary>
        public virtual object Clone()
        {
            EncoderChangeRequestType recordClone = new EncoderChangeRequestType();
            recordClone.SerialNumber = this.SerialNumber;
            recordClone.Index = this.Index;
            recordClone.Value = this.Value;
            recordClone.TimeStamp = this.TimeStamp;
            recordClone.Change = this.Change;
            return recordClone;
        }

        /// <summary>
        /// Binary layout: a presence byte, then the 8-byte serial number only if present, 4-byte
        /// Index, 4-byte Value, the timestamp, and 4-byte Change. For example, with a serial number
        /// 1 + 8 + 4 + 4 = 17 bytes come before the timestamp; without one only 9 do.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!this.SerialNumber.HasValue)
            {
                // A zero marker tells Deserialize to skip the 8-byte serial number, so null
                // round-trips without sending a placeholder value.
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.Value);
            Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeDateTime(this.TimeStamp, writer);
            writer.Write(this.Change);
        }

        /// <summary>
        /// Reads the fields in exactly the order Serialize wrote them and fills this instance,
        /// which it also returns. Any nonzero marker byte counts as present. A zero marker leaves
        /// SerialNumber as it was, so it is null only when the instance started out null.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            byte selectorByteSerialNumber = reader.ReadByte();
            if (selectorByteSerialNumber == 0)
            {
            }
            else
            {
                // Reads the 8 bytes written by the long overload in Serialize; if the marker and
                // the payload disagree, every later field is read from the wrong offset.
                SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.Value = reader.ReadInt32();
            // Must mirror SerializeDateTime so the four bytes of Change that follow line up.
            this.TimeStamp = Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeDateTime(reader);
            this.Change = reader.ReadInt32();
            return this;
        }
    }
    
    /// <summary>
    /// Request body for the SetEncoder operation: the same board, index and value fields as the
    /// change record, without timestamp or change.
    /// </summary>
    [XmlRoot("SetEncoderRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetencoderboards.html")]
    [DataContract()]
    public class SetEncoderRequestType : System.ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        private System.Nullable<long> _serialNumber;
        
        private int _index;
        
        private int _value;
        
        [DataMember()]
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
        
        [DataMember()]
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
        
        [DataMember()]
        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Same contract as the change record's CopyTo: a null target or one of another type throws
        /// before anything is copied.
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            SetEncoderRequestType typedTarget = target as SetEncoderRequestType;
            if (typedTarget == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            typedTarget.SerialNumber = this.SerialNumber;
            typedTarget.Index = this.Index;
            typedTarget.Value = this.Value;
        }
        
        /// <summary>
        /// All three fields are value types, so the clone is fully independent of the source.
        /// </summary>
        public virtual object Clone()
        {
            SetEncoderRequestType recordClone = new SetEncoderRequestType();
            recordClone.SerialNumber = this.SerialNumber;
            recordClone.Index = this.Index;
            recordClone.Value = this.Value;
            return recordClone;
        }

        /// <summary>
        /// Layout is a presence byte, the optional 8-byte serial number, then 4-byte Index and
        /// 4-byte Value. That is 17 bytes in total with a serial number and 9 without.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (!this.SerialNumber.HasValue)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(SerialNumber.Value);
            }
            writer.Write(this.Index);
            writer.Write(this.Value);
        }

        /// <summary>
        /// Mirrors Serialize. A zero marker leaves SerialNumber untouched rather than resetting it
        /// to null.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            byte selectorByteSerialNumber = reader.ReadByte();
            if (selectorByteSerialNumber == 0)
            {
            }
            else
            {
                SerialNumber = reader.ReadInt64();
            }
            this.Index = reader.ReadInt32();
            this.Value = reader.ReadInt32();
            return this;
        }
    }
    
    /// <summary>
    /// A CCR PortSet with one port per listed operation type; Post routes each message to the port
    /// that matches its runtime type. IncludeInSchema=false keeps this class out of the generated
    /// XML schema.
    /// </summary>
    [ServicePort()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class PhidgetEncoderBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Get, Replace, SelectiveSubscribe, Subscribe, Attach, Detach, InputChange, EncoderChange, SetEncoder>
    {

        /// <summary>
        /// The parameterless helpers fill in a newly constructed default body, so a caller only has
        /// to receive on the returned port.
        /// </summary>
        public virtual PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// The body-taking overloads replace a null body with a new default one, so the operation
        /// never goes out without a body.
        /// </summary>
        public virtual PortSet<LookupResponse, W3C.Soap.Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup op = new DsspDefaultLookup();
            op.Body = body ?? new LookupRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultDropResponseType, W3C.Soap.Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultDropResponseType, W3C.Soap.Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop op = new DsspDefaultDrop();
            op.Body = body ?? new DropRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<HttpResponseType, W3C.Soap.Fault> HttpGet()
        {
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet op = new HttpGet(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<HttpResponseType, W3C.Soap.Fault> HttpGet(HttpGetRequestType body)
        {
            HttpGet op = new HttpGet();
            op.Body = body ?? new HttpGetRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<PhidgetEncoderBoardsState, W3C.Soap.Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<PhidgetEncoderBoardsState, W3C.Soap.Fault> Get(GetRequestType body)
        {
            Get op = new Get();
            op.Body = body ?? new GetRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, W3C.Soap.Fault> Replace()
        {
            PhidgetEncoderBoardsState body = new PhidgetEncoderBoardsState();
            Replace op = new Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultReplaceResponseType, W3C.Soap.Fault> Replace(PhidgetEncoderBoardsState body)
        {
            Replace op = new Replace();
            op.Body = body ?? new PhidgetEncoderBoardsState();
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// The notification port travels with the operation so that the receiving side knows where
        /// to post notifications. Nothing here checks it for null.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, W3C.Soap.Fault> SelectiveSubscribe(IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe();
            op.Body = new SelectiveSubscribeRequestType();
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Same as the overload above, with the caller's request body or a default one when the
        /// body is null.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, W3C.Soap.Fault> SelectiveSubscribe(SelectiveSubscribeRequestType body, IPort notificationPort)
        {
            SelectiveSubscribe op = new SelectiveSubscribe();
            op.Body = body ?? new SelectiveSubscribeRequestType();
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Plain subscription; the body is always a new default SubscribeRequestType.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, W3C.Soap.Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe();
            op.Body = new SubscribeRequestType();
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<SubscribeResponseType, W3C.Soap.Fault> Subscribe(SubscribeRequestType body, IPort notificationPort)
        {
            Subscribe op = new Subscribe();
            op.Body = body ?? new SubscribeRequestType();
            op.NotificationPort = notificationPort;
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Attach, Detach, InputChange, EncoderChange and SetEncoder all answer on a
        /// DefaultUpdateResponseType or Fault port, so a caller handles them all the same way.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> Attach()
        {
            AttachType body = new AttachType();
            Attach op = new Attach(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> Attach(AttachType body)
        {
            Attach op = new Attach();
            op.Body = body ?? new AttachType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> Detach()
        {
            DetachType body = new DetachType();
            Detach op = new Detach(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> Detach(DetachType body)
        {
            Detach op = new Detach();
            op.Body = body ?? new DetachType();
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> InputChange()
        {
            InputChangeRequestType body = new InputChangeRequestType();
            InputChange op = new InputChange(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> InputChange(InputChangeRequestType body)
        {
            InputChange op = new InputChange();
            op.Body = body ?? new InputChangeRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Posts a change record whose fields are all defaults: null serial number, zeros, and the
        /// default DateTime.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> EncoderChange()
        {
            EncoderChangeRequestType body = new EncoderChangeRequestType();
            EncoderChange op = new EncoderChange(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> EncoderChange(EncoderChangeRequestType body)
        {
            EncoderChange op = new EncoderChange();
            op.Body = body ?? new EncoderChangeRequestType();
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// With no body supplied, this posts a set request with a null serial number, Index 0 and
        /// Value 0.
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> SetEncoder()
        {
            SetEncoderRequestType body = new SetEncoderRequestType();
            SetEncoder op = new SetEncoder(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual PortSet<DefaultUpdateResponseType, W3C.Soap.Fault> SetEncoder(SetEncoderRequestType body)
        {
            SetEncoder op = new SetEncoder();
            op.Body = body ?? new SetEncoderRequestType();
            this.Post(op);
            return op.ResponsePort;
        }
    }
    
    /// <summary>
    /// Binds GetRequestType to a response port that yields either the full service state or a
    /// Fault.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class Get : Get<GetRequestType, PortSet<PhidgetEncoderBoardsState, W3C.Soap.Fault>> {
        
        /// <summary>
        /// Leaves Body unset, which is why the port-set helpers assign Body right after
        /// constructing with this overload.
        /// </summary>
        public Get() : 
                base()
        {
        }
        
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Lets the caller supply its own response port, for example one that is shared across
        /// several requests, instead of the one the base class creates.
        /// </summary>
        public Get(GetRequestType body, PortSet<PhidgetEncoderBoardsState, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Its body is a whole service state, so a Replace carries the complete new state rather than a
    /// change.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class Replace : Replace<PhidgetEncoderBoardsState, PortSet<DefaultReplaceResponseType, W3C.Soap.Fault>> {
        
        public Replace() : 
                base()
        {
        }
        
        public Replace(PhidgetEncoderBoardsState body) : 
                base(body)
        {
        }
        
        public Replace(PhidgetEncoderBoardsState body, PortSet<DefaultReplaceResponseType, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Derives from the DSS generic Subscribe but takes the selective request body, so it shares
    /// the subscription response type with plain Subscribe.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, W3C.Soap.Fault>>
    {
        
        public SelectiveSubscribe() : 
                base()
        {
        }
        
        public SelectiveSubscribe(SelectiveSubscribeRequestType body) : 
                base(body)
        {
        }
        
        public SelectiveSubscribe(SelectiveSubscribeRequestType body, PortSet<SubscribeResponseType, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Plain subscription operation with the standard subscribe request body and the same response
    /// port type as SelectiveSubscribe.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, W3C.Soap.Fault>>
    {
        
        public Subscribe() : 
                base()
        {
        }
        
        public Subscribe(SubscribeRequestType body) : 
                base(body)
        {
        }
        
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
}
