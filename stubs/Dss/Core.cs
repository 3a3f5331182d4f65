// Stand-in for the DSS runtime's core library: Microsoft.Dss.Core (IDssSerializable),
// Microsoft.Dss.Core.DsspHttp (the HTTP operations), Microsoft.Dss.Core.DsspHttpUtilities (form reading)
// and Microsoft.Dss.Core.Transforms (the proxy/service transform tables).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        object Clone();
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }

    /// <summary>What a service knows of the runtime that hosts it.</summary>
    public class DsspEnvironment
    {
        internal DsspEnvironment(Microsoft.Dss.Hosting.ServiceRuntime runtime) { Runtime = runtime; }
        internal Microsoft.Dss.Hosting.ServiceRuntime Runtime;
    }
}

namespace Microsoft.Dss.Core.DsspHttp
{
    using Microsoft.Dss.ServiceModel.Dssp;

    public class HttpGetRequestType { }

    public class HttpPostRequestType
    {
        public HttpPostRequestType() { }
        public HttpPostRequestType(HttpListenerContext context) { Context = context; }
        public HttpListenerContext Context;
    }

    public class HttpResponseType
    {
        public HttpResponseType(object body) : this(HttpStatusCode.OK, body, null) { }
        public HttpResponseType(HttpStatusCode statusCode, object body, string transform)
        {
            StatusCode = statusCode;
            Body = body;
            Transform = transform;
        }
        public HttpStatusCode StatusCode;
        public object Body;
        /// <summary>Name of the embedded XSLT resource the page is rendered with, or null.</summary>
        public string Transform;
    }

    public class HttpGet : DsspOperation<HttpGetRequestType, PortSet<HttpResponseType, Fault>>
    {
        public HttpGet() : base(new HttpGetRequestType()) { }
        public HttpGet(HttpGetRequestType body) : base(body) { }
    }

    public class HttpPost : DsspOperation<HttpPostRequestType, PortSet<HttpResponseType, Fault>>
    {
        public HttpPost() : base(new HttpPostRequestType()) { }
        public HttpPost(HttpPostRequestType body) : base(body) { }
    }
}

namespace Microsoft.Dss.Core.DsspHttp.Utilities
{
    /// <summary>Holds the namespace open; nothing in the project uses it.</summary>
    public static class DsspHttpUtilitiesNamespace { }
}

namespace Microsoft.Dss.Core.DsspHttpUtilities
{
    /// <summary>Reads the form posted with an HTTP request; the result arrives on ResultPort.</summary>
    public class ReadFormData
    {
        public ReadFormData(HttpListenerContext context) { Context = context; }
        public HttpListenerContext Context;
        public PortSet<NameValueCollection, Exception> ResultPort = new PortSet<NameValueCollection, Exception>();
    }

    public class DsspHttpUtilitiesPort : Port<ReadFormData> { }

    public static class DsspHttpUtilitiesService
    {
        public static DsspHttpUtilitiesPort Create(Microsoft.Dss.Core.DsspEnvironment environment)
        {
            DsspHttpUtilitiesPort port = new DsspHttpUtilitiesPort();
            Arbiter.Activate(Arbiter.Receive<ReadFormData>(true, port, ReadForm));
            return port;
        }

        static void ReadForm(ReadFormData request)
        {
            try
            {
                HttpListenerRequest http = request.Context.Request;
                string text;
                using (StreamReader reader = new StreamReader(http.InputStream, http.ContentEncoding ?? System.Text.Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                request.ResultPort.Post(System.Web.HttpUtility.ParseQueryString(text));
            }
            catch (Exception e)
            {
                request.ResultPort.Post(e);
            }
        }
    }
}

namespace Microsoft.Dss.Core.Transforms
{
    public delegate object Transform(object from);

    /// <summary>
    /// Base of the generated transform classes; their static constructors fill the two tables.
    /// Proxy transforms are keyed by the proxy type, source transforms by the service type.
    /// </summary>
    public abstract class TransformBase
    {
        static readonly Dictionary<Type, Transform> proxyTransforms = new Dictionary<Type, Transform>();
        static readonly Dictionary<Type, Transform> sourceTransforms = new Dictionary<Type, Transform>();

        public static void AddProxyTransform(Type proxyType, Transform transform)
        {
            lock (proxyTransforms) proxyTransforms[proxyType] = transform;
        }

        public static void AddSourceTransform(Type sourceType, Transform transform)
        {
            lock (sourceTransforms) sourceTransforms[sourceType] = transform;
        }

        /// <summary>Proxy object to service object; a copy when no transform is registered.</summary>
        internal static object ToService(object value)
        {
            return Apply(proxyTransforms, value);
        }

        /// <summary>Service object to proxy object; a copy when no transform is registered.</summary>
        internal static object ToProxy(object value)
        {
            return Apply(sourceTransforms, value);
        }

        /// <summary>
        /// A service object as it is now: a copy where no source transform will make a new object from it
        /// later, so a notification keeps the value it was submitted with.
        /// </summary>
        internal static object Snapshot(object value)
        {
            return value == null || Find(sourceTransforms, value) != null ? value : Copy(value);
        }

        static object Apply(Dictionary<Type, Transform> table, object value)
        {
            if (value == null) return null;
            Transform transform = Find(table, value);
            return transform == null ? Copy(value) : transform(value);
        }

        static Transform Find(Dictionary<Type, Transform> table, object value)
        {
            Transform transform;
            lock (table)
            {
                return table.TryGetValue(value.GetType(), out transform) ? transform : null;
            }
        }

        /// <summary>The host hands the other side its own copy of a body: an XML serializer round trip.</summary>
        static object Copy(object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringWriter text = new StringWriter();
            serializer.Serialize(text, value);
            return serializer.Deserialize(new StringReader(text.ToString()));
        }
    }
}
