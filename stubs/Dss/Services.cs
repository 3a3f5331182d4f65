// Stand-in for the DSS runtime's system services as the project calls them: the subscription manager,
// the binary/XML serialiser helper, the contract model/manager and the constructor service, plus the
// authorization namespaces (held open only). The runtime (Runtime.cs) does the work behind the ports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Dss.Services.SubscriptionManager
{
    public sealed class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html";
    }

    public class QueryType
    {
        public QueryType(string query) { Query = query; }
        public string Query;
    }

    public class InsertSubscriptionMessage
    {
        public InsertSubscriptionMessage(string subscriber, int expiration, int notificationCount)
        {
            Subscriber = subscriber;
            Expiration = expiration;
            NotificationCount = notificationCount;
        }
        public string Subscriber;
        public int Expiration;
        public int NotificationCount;
        public QueryType[] QueryList;
    }

    public class InsertSubscription : DsspOperation<InsertSubscriptionMessage, PortSet<SubscribeResponseType, Fault>>
    {
        public InsertSubscription() { }
        public InsertSubscription(InsertSubscriptionMessage body) : base(body) { }
    }

    /// <summary>
    /// A notification to send: to the subscribers without a filter, to those whose QueryList holds
    /// Filter, or (when Subscriber is set) to that one subscriber.
    /// </summary>
    public class Submit
    {
        public Submit(object body, string action) { Body = Microsoft.Dss.Core.Transforms.TransformBase.Snapshot(body); Action = action; }
        public Submit(object body, string action, string filter) : this(body, action) { Filter = filter; }
        public Submit(string subscriber, string action, object body, object options) : this(body, action) { Subscriber = subscriber; }
        public object Body;
        public string Action;
        public string Filter;
        public string Subscriber;
    }

    public class SubscriptionManagerPort : PortSet<InsertSubscription, Submit> { }
}

namespace Microsoft.Dss.Services.Serializer
{
    public static class BinarySerializationHelper
    {
        /// <summary>Writes a presence flag, then the object as an XML string.</summary>
        public static void SerializeAsXml(BinaryWriter writer, object value)
        {
            writer.Write(value != null);
            if (value == null) return;
            StringWriter text = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(text, value);
            writer.Write(text.ToString());
        }

        public static object DeserializeXml(BinaryReader reader, Type type)
        {
            if (!reader.ReadBoolean()) return null;
            return new XmlSerializer(type).Deserialize(new StringReader(reader.ReadString()));
        }

        public static void SerializeDateTime(DateTime value, BinaryWriter writer)
        {
            writer.Write(value.Ticks);
        }

        public static DateTime DeserializeDateTime(BinaryReader reader)
        {
            return new DateTime(reader.ReadInt64());
        }
    }
}

namespace Microsoft.Dss.Services.ContractModel
{
    public class ServiceSummary
    {
        public string Contract;
        public string Name;
        public string AssemblyName;
    }
}

namespace Microsoft.Dss.Services.ContractManager
{
    using Microsoft.Dss.Services.ContractModel;

    public class ServiceSummaryLoader
    {
        /// <summary>One summary per [Contract] class in the assembly.</summary>
        public List<ServiceSummary> GetServiceSummaries(Assembly assembly)
        {
            List<ServiceSummary> summaries = new List<ServiceSummary>();
            foreach (Type type in Microsoft.Dss.Hosting.ServiceRuntime.LoadableTypes(assembly))
            {
                Microsoft.Dss.Core.Attributes.ContractAttribute contract =
                    type.GetCustomAttribute<Microsoft.Dss.Core.Attributes.ContractAttribute>(false);
                if (contract == null) continue;
                ServiceSummary summary = new ServiceSummary();
                summary.Contract = contract.Identifier;
                summary.Name = type.FullName;
                summary.AssemblyName = assembly.GetName().Name;
                summaries.Add(summary);
            }
            return summaries;
        }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create() { }
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class ConstructorPort : PortSet<Create, DsspDefaultLookup> { }
}

namespace Microsoft.Dss.Services.Authorization
{
    /// <summary>Holds the namespace open; nothing in the project uses it.</summary>
    public static class AuthorizationNamespace { }
}

namespace Microsoft.Dss.Services.Authorization.Proxy
{
    /// <summary>Holds the namespace open; nothing in the project uses it.</summary>
    public static class AuthorizationProxyNamespace { }
}
