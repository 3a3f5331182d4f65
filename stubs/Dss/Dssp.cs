// Stand-in for the DSS runtime's protocol library (Microsoft.Dss.ServiceModel.Dssp): the operation
// classes (Get, Replace, Update, Subscribe, Lookup, Drop) and the standard request/response bodies.
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Microsoft.Dss.ServiceModel.Dssp
{
    public static class DsspActions
    {
        public const string UpdateRequest = "http://schemas.microsoft.com/xw/2004/10/dssp.html:UpdateRequest";
        public const string ReplaceRequest = "http://schemas.microsoft.com/xw/2004/10/dssp.html:ReplaceRequest";
    }

    /// <summary>Non-generic view of an operation, used by the runtime.</summary>
    public abstract class DsspOperation
    {
        object _body;
        IPort _responsePort;

        public object Body { get { return _body; } set { _body = value; } }
        public IPort ResponsePort { get { return _responsePort; } set { _responsePort = value; } }
    }

    public class DsspOperation<TBody, TResponse> : DsspOperation where TResponse : IPortSet, new()
    {
        public DsspOperation() : this(default(TBody), new TResponse()) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }
        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public new TBody Body { get { return (TBody)base.Body; } set { base.Body = value; } }
        public new TResponse ResponsePort { get { return (TResponse)base.ResponsePort; } set { base.ResponsePort = value; } }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPortSet, new()
    {
        public Get() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Replace<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPortSet, new()
    {
        public Replace() { }
        public Replace(TBody body) : base(body) { }
        public Replace(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Update<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPortSet, new()
    {
        public Update() { }
        public Update(TBody body) : base(body) { }
        public Update(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Subscribe<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPortSet, new()
    {
        public Subscribe() { }
        public Subscribe(TBody body) : base(body) { }
        public Subscribe(TBody body, TResponse responsePort) : base(body, responsePort) { }
        public IPort NotificationPort;
    }

    public class LookupRequestType { }
    public class LookupResponse
    {
        public string Service;
        public string Contract;
    }
    public class DropRequestType { }
    public class DefaultDropResponseType { }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup() : base(new LookupRequestType()) { }
        public DsspDefaultLookup(LookupRequestType body) : base(body) { }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop() : base(new DropRequestType()) { }
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    public class GetRequestType { }

    public class SubscribeRequestType : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        public string Subscriber;
        public int Expiration;
        public int NotificationCount;

        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            SubscribeRequestType typedTarget = target as SubscribeRequestType;
            if (typedTarget == null) throw new ArgumentException("CopyTo requires a SubscribeRequestType");
            typedTarget.Subscriber = Subscriber;
            typedTarget.Expiration = Expiration;
            typedTarget.NotificationCount = NotificationCount;
        }

        public virtual object Clone()
        {
            SubscribeRequestType clone = (SubscribeRequestType)Activator.CreateInstance(GetType());
            CopyTo(clone);
            return clone;
        }

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(Subscriber != null);
            if (Subscriber != null) writer.Write(Subscriber);
            writer.Write(Expiration);
            writer.Write(NotificationCount);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            Subscriber = reader.ReadBoolean() ? reader.ReadString() : null;
            Expiration = reader.ReadInt32();
            NotificationCount = reader.ReadInt32();
            return this;
        }
    }

    public class SubscribeResponseType
    {
        public string Subscriber;
        public string SubscriptionManager;
    }

    public class DefaultUpdateResponseType
    {
        public static readonly DefaultUpdateResponseType Instance = new DefaultUpdateResponseType();
    }

    public class DefaultReplaceResponseType
    {
        public static readonly DefaultReplaceResponseType Instance = new DefaultReplaceResponseType();
    }

    public class DsspResponsePort<T> : PortSet<T, Fault> { }

    public class CreateResponse
    {
        /// <summary>For the serializer that copies the body across.</summary>
        public CreateResponse() { }
        public CreateResponse(string service) { Service = service; }
        public string Service;
    }

    public class PartnerType { }

    public class ServiceInfoType
    {
        /// <summary>For the serializer that copies the body across.</summary>
        public ServiceInfoType() { }
        public ServiceInfoType(string contract, string service) { Contract = contract; Service = service; }
        public string Contract;
        public string Service;
        public List<PartnerType> PartnerList;
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp.Proxy
{
    /// <summary>Holds the namespace open; nothing in the project uses it.</summary>
    public static class DsspProxyNamespace { }
}
