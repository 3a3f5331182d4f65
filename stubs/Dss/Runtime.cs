// Stand-in for the DSS host program (the runtime that creates services, joins partners, carries
// messages across proxy/service types, runs subscription managers and the HTTP front). Only what the
// services in this project and the hosting API (example/, tests) need.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;

namespace Microsoft.Dss.Hosting
{
    /// <summary>The runtime's record of one running service.</summary>
    internal class ServiceContext
    {
        public ServiceRuntime Runtime;
        public string[] Contracts;
        public string Path;
        public string Address;
        public IPortSet MainPort;
        public Interleave MainPortInterleave;
        public object Instance;
        public string StateFile;

        public void Log(string level, string message)
        {
            Console.WriteLine(level + " [" + Path + "] " + (message ?? "").Replace('\n', ' ').Replace("\r", ""));
        }
    }

    public class ServiceRuntime : IDisposable
    {
        static readonly object loadLock = new object();
        static List<Assembly> serviceAssemblies;

        readonly object sync = new object();
        readonly List<ServiceContext> services = new List<ServiceContext>();
        readonly Dictionary<string, ServiceContext> directory = new Dictionary<string, ServiceContext>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, IPort> subscribers = new Dictionary<string, IPort>();
        HttpListener listener;
        string baseAddress;
        int counter;

        ServiceRuntime() { }

        /// <summary>Starts a runtime with its HTTP front on http://localhost:port/.</summary>
        public static ServiceRuntime Start(int port)
        {
            LoadAssemblies();
            ServiceRuntime runtime = new ServiceRuntime();
            runtime.baseAddress = "http://localhost:" + port;
            runtime.listener = new HttpListener();
            runtime.listener.Prefixes.Add(runtime.baseAddress + "/");
            runtime.listener.Start();
            Task.Run(runtime.Listen);
            runtime.StartConstructor();
            return runtime;
        }

        /// <summary>Creates the service with that contract (and its partners); returns its address.</summary>
        public string CreateService(string contract, string stateFile = null)
        {
            Type type = FindServiceType(contract);
            if (type == null) throw new ArgumentException("No service implements contract " + contract);

            ServiceContext context = new ServiceContext();
            context.Runtime = this;
            context.StateFile = stateFile;
            List<string> contracts = new List<string>();
            foreach (ContractAttribute c in type.GetCustomAttributes<ContractAttribute>(true)) contracts.Add(c.Identifier);
            foreach (AlternateContractAttribute c in type.GetCustomAttributes<AlternateContractAttribute>(true)) contracts.Add(c.Identifier);
            context.Contracts = contracts.ToArray();

            object instance = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { new DsspServiceCreationPort(context) }, null);
            context.Instance = instance;

            string path = null;
            foreach (FieldInfo field in InstanceFields(type))
            {
                ServicePortAttribute servicePort = field.GetCustomAttribute<ServicePortAttribute>();
                if (servicePort != null && context.MainPort == null)
                {
                    context.MainPort = (IPortSet)(field.GetValue(instance) ?? SetNew(field, instance));
                    path = servicePort.Path;
                }
            }
            if (context.MainPort == null) throw new InvalidOperationException(type.FullName + " has no [ServicePort] field");
            if (string.IsNullOrEmpty(path)) path = "/" + type.Name.ToLowerInvariant();
            if (!path.StartsWith("/")) path = "/" + path;
            lock (sync)
            {
                // The ServicePort AllowMultipleInstances flag is never read here. A numbered
                // suffix is added only when the path is already taken, for any service type. The
                // DSS runtime instead gives each service marked AllowMultipleInstances its own
                // unique suffix.
                if (services.Any(s => string.Equals(s.Path, path, StringComparison.OrdinalIgnoreCase)))
                    path = path + "/" + (++counter);
                context.Path = path;
                context.Address = baseAddress + path;
            }

            foreach (FieldInfo field in InstanceFields(type))
            {
                PartnerAttribute partner = field.GetCustomAttribute<PartnerAttribute>();
                if (partner != null) FillPartner(context, field, partner);
                if (field.GetCustomAttribute<InitialStatePartnerAttribute>() != null)
                    field.SetValue(instance, ReadState(field.FieldType, stateFile, context));
                EmbeddedResourceAttribute resource = field.GetCustomAttribute<EmbeddedResourceAttribute>();
                if (resource != null) field.SetValue(instance, resource.Name);
            }

            lock (sync) services.Add(context);
            MethodInfo start = type.GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null);
            try
            {
                start.Invoke(instance, null);
            }
            catch (TargetInvocationException e)
            {
                context.Log("ERROR", "Start failed: " + e.InnerException.Message);
                throw e.InnerException;
            }
            return context.Address;
        }

        /// <summary>A new port set of proxy type T joined to the running service at address.</summary>
        public T Connect<T>(string address) where T : IPortSet, new()
        {
            ServiceContext target = FindByAddress(address);
            if (target == null) throw new ArgumentException("No service at " + address);
            T port = new T();
            Join(port, target);
            return port;
        }

        public void Stop()
        {
            HttpListener l = listener;
            listener = null;
            if (l == null) return;
            try { l.Stop(); l.Close(); } catch (Exception) { }
        }

        public void Dispose() { Stop(); }

        // ---------------------------------------------------------------- assemblies

        internal static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        static void LoadAssemblies()
        {
            lock (loadLock)
            {
                if (serviceAssemblies != null) return;
                Assembly stubs = typeof(ServiceRuntime).Assembly;
                string stubsName = stubs.GetName().Name;
                List<Assembly> found = new List<Assembly>();
                foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                {
                    if (!References(file, stubsName)) continue;
                    try
                    {
                        AssemblyName name = AssemblyName.GetAssemblyName(file);
                        Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name.Name);
                        if (assembly == null)
                        {
                            try { assembly = Assembly.Load(name); }
                            catch (Exception) { assembly = Assembly.LoadFrom(file); }
                        }
                        found.Add(assembly);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("ERROR [runtime] cannot load " + file + ": " + e.Message);
                    }
                }
                foreach (Assembly assembly in found)
                    foreach (Type type in LoadableTypes(assembly))
                        if (typeof(TransformBase).IsAssignableFrom(type) && !type.IsAbstract)
                            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                serviceAssemblies = found;
            }
        }

        static bool References(string file, string assemblyName)
        {
            try
            {
                using (FileStream stream = File.OpenRead(file))
                using (PEReader pe = new PEReader(stream))
                {
                    if (!pe.HasMetadata) return false;
                    MetadataReader metadata = pe.GetMetadataReader();
                    foreach (AssemblyReferenceHandle handle in metadata.AssemblyReferences)
                        if (metadata.GetString(metadata.GetAssemblyReference(handle).Name) == assemblyName) return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        static Type FindServiceType(string contract)
        {
            foreach (Assembly assembly in serviceAssemblies)
                foreach (Type type in LoadableTypes(assembly))
                {
                    if (type.IsAbstract || !typeof(DsspServiceBase).IsAssignableFrom(type)) continue;
                    if (type.GetCustomAttributes<ContractAttribute>(false).Any(c => Same(c.Identifier, contract))
                        || type.GetCustomAttributes<AlternateContractAttribute>(false).Any(c => Same(c.Identifier, contract)))
                        return type;
                }
            return null;
        }

        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        static IEnumerable<FieldInfo> InstanceFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return field;
        }

        static object SetNew(FieldInfo field, object instance)
        {
            object value = Activator.CreateInstance(field.FieldType);
            field.SetValue(instance, value);
            return value;
        }

        // ---------------------------------------------------------------- partners

        void FillPartner(ServiceContext context, FieldInfo field, PartnerAttribute partner)
        {
            if (typeof(SubscriptionManagerPort).IsAssignableFrom(field.FieldType))
            {
                SubscriptionManagerPort port = (SubscriptionManagerPort)(field.GetValue(context.Instance) ?? SetNew(field, context.Instance));
                new SubscriptionManager(this, context).Run(port);
                return;
            }
            ServiceContext target = null;
            if (partner.CreationPolicy != PartnerCreationPolicy.CreateAlways) target = FindByContract(partner.Contract);
            if (target == null && partner.CreationPolicy != PartnerCreationPolicy.UseExisting)
            {
                try
                {
                    target = FindByAddress(CreateService(partner.Contract));
                }
                catch (Exception e)
                {
                    context.Log("ERROR", "Partner " + partner.Name + " (" + partner.Contract + ") not created: " + e.Message);
                }
            }
            // A partner that can be neither found nor created only leaves the field unjoined and
            // lets the service start, whether or not the partner is marked Optional. In DSS, a
            // missing partner that is not Optional stops the service from starting.
            if (target == null)
            {
                context.Log("ERROR", "Partner " + partner.Name + " (" + partner.Contract + ") not found; left unjoined");
                return;
            }
            object value = field.GetValue(context.Instance) ?? SetNew(field, context.Instance);
            if (value is IPortSet) Join((IPortSet)value, target);
        }

        object ReadState(Type type, string stateFile, ServiceContext context)
        {
            if (stateFile == null || !File.Exists(stateFile)) return null;
            try
            {
                using (StreamReader reader = new StreamReader(stateFile))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                context.Log("ERROR", "State file " + stateFile + " not read: " + e.Message);
                return null;
            }
        }

        ServiceContext FindByContract(string contract)
        {
            lock (sync) return services.FirstOrDefault(s => s.Contracts.Any(c => Same(c, contract)));
        }

        ServiceContext FindByAddress(string address)
        {
            string path = address;
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri)) path = uri.AbsolutePath;
            path = "/" + path.Trim('/');
            lock (sync) return services.FirstOrDefault(s => Same(s.Path, path));
        }

        // ---------------------------------------------------------------- crossing proxy -> service

        /// <summary>
        /// Every message posted on a sub-port of the proxy port set crosses to the target service, one at a
        /// time (one exclusive group), so the messages reach the service in the order they were posted.
        /// </summary>
        internal void Join(IPortSet proxyPort, ServiceContext target)
        {
            ReceiverTask[] receivers = proxyPort.Ports.Select(port => Receiver(port, true, delegate(object message) { Cross(message, target); })).ToArray();
            Arbiter.Activate(Arbiter.Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(receivers), new ConcurrentReceiverGroup()));
        }

        void Cross(object message, ServiceContext target)
        {
            DsspOperation source = message as DsspOperation;
            if (source == null)
            {
                target.Log("ERROR", "Not an operation: " + message);
                return;
            }
            try
            {
                Type operationType = FindOperationType(target.MainPort, source.GetType());
                if (operationType == null)
                    throw new InvalidOperationException(target.Path + " has no operation " + source.GetType().Name);
                DsspOperation operation = (DsspOperation)Activator.CreateInstance(operationType);
                object body = TransformBase.ToService(source.Body);
                SubscribeRequestType from = source.Body as SubscribeRequestType;
                SubscribeRequestType to = body as SubscribeRequestType;
                if (from != null && to != null)
                {
                    to.Expiration = from.Expiration;
                    to.NotificationCount = from.NotificationCount;
                    FieldInfo notification = source.GetType().GetField("NotificationPort");
                    IPort notificationPort = notification == null ? null : (IPort)notification.GetValue(source);
                    if (notificationPort != null)
                    {
                        lock (sync)
                        {
                            to.Subscriber = target.Address + "/subscriber/" + (++counter);
                            subscribers[to.Subscriber] = notificationPort;
                        }
                        from.Subscriber = to.Subscriber;
                    }
                    else
                    {
                        to.Subscriber = from.Subscriber;
                    }
                }
                Type bodyType = BodyType(operationType);
                if (body != null && bodyType != null && !bodyType.IsInstanceOfType(body))
                    throw new InvalidOperationException("No transform from " + body.GetType().FullName + " to " + bodyType.FullName);
                operation.Body = body;
                IPort replyTo = source.ResponsePort;
                IPortSet responses = operation.ResponsePort as IPortSet;
                if (responses != null && replyTo != null)
                    Arbiter.Activate(new Choice(delegate(Choice choice)
                    {
                        return responses.Ports.Select(port => Receiver(port, false, delegate(object response) { Reply(replyTo, TransformBase.ToProxy(response)); }, choice)).ToArray();
                    }));
                target.MainPort.PostUnknownType(operation);
            }
            catch (Exception e)
            {
                target.Log("ERROR", e.Message);
                if (source.ResponsePort != null) source.ResponsePort.TryPostUnknownType(Fault.FromException(e));
            }
        }

        static void Reply(IPort replyTo, object response)
        {
            if (!replyTo.TryPostUnknownType(response))
                replyTo.TryPostUnknownType(Fault.FromException(new InvalidOperationException("Response of type " + response.GetType().FullName + " does not fit the caller's port")));
        }

        /// <summary>The main port's operation type for a proxy operation type: the same type, else the same class name.</summary>
        static Type FindOperationType(IPortSet mainPort, Type proxyOperation)
        {
            List<Type> types = mainPort.Ports.Select(p => ItemType(p)).ToList();
            return types.FirstOrDefault(t => t == proxyOperation) ?? types.FirstOrDefault(t => t != null && t.Name == proxyOperation.Name);
        }

        internal static Type ItemType(IPort port)
        {
            for (Type t = port.GetType(); t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Port<>)) return t.GetGenericArguments()[0];
            return null;
        }

        internal static Type BodyType(Type operationType)
        {
            for (Type t = operationType; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(DsspOperation<,>)) return t.GetGenericArguments()[0];
            return null;
        }

        static bool DerivesFrom(Type type, Type genericDefinition)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == genericDefinition) return true;
            return false;
        }

        // ---------------------------------------------------------------- receivers made from untyped ports

        /// <summary>A receiver on an untyped port; with a choice, one branch of that choice.</summary>
        static ReceiverTask Receiver(IPort port, bool persist, Action<object> handler, Choice choice = null)
        {
            MethodInfo make = typeof(ServiceRuntime).GetMethod("MakeReceiver", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(ItemType(port));
            return (ReceiverTask)make.Invoke(null, new object[] { port, persist, handler, choice });
        }

        static ReceiverTask MakeReceiver<T>(Port<T> port, bool persist, Action<object> handler, Choice choice)
        {
            return new Receiver<T>(persist, port, delegate(T item) { handler(item); }, null, choice);
        }

        static ReceiverTask MakeIteratorReceiver<T>(Port<T> port, Func<object, IEnumerator<ITask>> handler)
        {
            return Arbiter.ReceiveWithIterator<T>(true, port, delegate(T item) { return handler(item); });
        }

        // ---------------------------------------------------------------- handlers

        /// <summary>Binds each [ServiceHandler] method to the main-port sub-port of its parameter type, in one interleave.</summary>
        internal void ActivateHandlers(ServiceContext context)
        {
            List<ReceiverTask> exclusive = new List<ReceiverTask>();
            List<ReceiverTask> concurrent = new List<ReceiverTask>();
            object instance = context.Instance;
            HashSet<string> seen = new HashSet<string>();
            for (Type t = instance.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo declared in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ServiceHandlerAttribute attribute = declared.GetCustomAttribute<ServiceHandlerAttribute>();
                    ParameterInfo[] parameters = declared.GetParameters();
                    if (attribute == null || parameters.Length != 1) continue;
                    MethodInfo method = declared.GetBaseDefinition();
                    if (!seen.Add(method.DeclaringType.FullName + "." + method.Name + "(" + parameters[0].ParameterType.FullName + ")")) continue;
                    Type messageType = parameters[0].ParameterType;
                    IPort port = context.MainPort.Ports.FirstOrDefault(p => ItemType(p) == messageType)
                        ?? context.MainPort.Ports.FirstOrDefault(p => messageType.IsAssignableFrom(ItemType(p)));
                    if (port == null)
                    {
                        context.Log("ERROR", "Handler " + declared.Name + ": no port for " + messageType.Name);
                        continue;
                    }
                    ReceiverTask receiver;
                    if (typeof(IEnumerator<ITask>).IsAssignableFrom(declared.ReturnType))
                    {
                        Func<object, IEnumerator<ITask>> run = delegate(object message)
                        {
                            try { return new FaultingIterator((IEnumerator<ITask>)declared.Invoke(instance, new object[] { message }), message, context); }
                            catch (TargetInvocationException e) { AnswerFault(message, e.InnerException, context); return Enumerable.Empty<ITask>().GetEnumerator(); }
                        };
                        MethodInfo make = typeof(ServiceRuntime).GetMethod("MakeIteratorReceiver", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(ItemType(port));
                        receiver = (ReceiverTask)make.Invoke(null, new object[] { port, run });
                    }
                    else
                    {
                        receiver = Receiver(port, true, delegate(object message)
                        {
                            try { declared.Invoke(instance, new object[] { message }); }
                            catch (TargetInvocationException e) { AnswerFault(message, e.InnerException, context); }
                        });
                    }
                    if (attribute.Behavior == ServiceHandlerBehavior.Concurrent) concurrent.Add(receiver);
                    else exclusive.Add(receiver);
                }
            }
            context.MainPortInterleave = Arbiter.Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(exclusive.ToArray()), new ConcurrentReceiverGroup(concurrent.ToArray()));
            Arbiter.Activate(context.MainPortInterleave);
        }

        static void AnswerFault(object message, Exception exception, ServiceContext context)
        {
            context.Log("ERROR", "Handler failed: " + exception.GetType().Name + ": " + exception.Message);
            DsspOperation operation = message as DsspOperation;
            if (operation != null && operation.ResponsePort != null) operation.ResponsePort.TryPostUnknownType(Fault.FromException(exception));
        }

        /// <summary>Runs a handler's iterator; an exception in a step answers the message with a Fault.</summary>
        class FaultingIterator : IEnumerator<ITask>
        {
            readonly IEnumerator<ITask> inner;
            readonly object message;
            readonly ServiceContext context;

            public FaultingIterator(IEnumerator<ITask> inner, object message, ServiceContext context)
            {
                this.inner = inner;
                this.message = message;
                this.context = context;
            }

            public ITask Current { get { return inner.Current; } }
            object System.Collections.IEnumerator.Current { get { return inner.Current; } }
            public void Reset() { inner.Reset(); }
            public void Dispose() { inner.Dispose(); }

            public bool MoveNext()
            {
                try { return inner != null && inner.MoveNext(); }
                catch (Exception e) { AnswerFault(message, e, context); return false; }
            }
        }

        internal void DirectoryInsert(ServiceContext context)
        {
            lock (sync) directory[context.Path] = context;
            context.Log("INFO", "Service at " + context.Address);
        }

        // ---------------------------------------------------------------- subscriptions

        /// <summary>The subscription manager behind one service's SubscriptionManagerPort.</summary>
        class SubscriptionManager
        {
            readonly ServiceRuntime runtime;
            readonly ServiceContext owner;
            readonly List<InsertSubscriptionMessage> subscriptions = new List<InsertSubscriptionMessage>();

            public SubscriptionManager(ServiceRuntime runtime, ServiceContext owner)
            {
                this.runtime = runtime;
                this.owner = owner;
            }

            public void Run(SubscriptionManagerPort port)
            {
                Arbiter.Activate(Arbiter.Interleave(new TeardownReceiverGroup(),
                    new ExclusiveReceiverGroup(
                        Arbiter.Receive<InsertSubscription>(true, port, Insert),
                        Arbiter.Receive<Submit>(true, port, OnSubmit)),
                    new ConcurrentReceiverGroup()));
            }

            void Insert(InsertSubscription insert)
            {
                InsertSubscriptionMessage body = insert.Body;
                if (body == null || body.Subscriber == null)
                {
                    insert.ResponsePort.Post(Fault.FromException(new ArgumentException("Subscription without a subscriber")));
                    return;
                }
                subscriptions.RemoveAll(s => s.Subscriber == body.Subscriber);
                subscriptions.Add(body);
                SubscribeResponseType response = new SubscribeResponseType();
                response.Subscriber = body.Subscriber;
                response.SubscriptionManager = owner.Address;
                insert.ResponsePort.Post(response);
            }

            void OnSubmit(Submit submit)
            {
                if (submit.Subscriber != null)
                {
                    runtime.Deliver(submit.Subscriber, submit.Body, submit.Action);
                    return;
                }
                foreach (InsertSubscriptionMessage s in subscriptions)
                {
                    bool unfiltered = s.QueryList == null || s.QueryList.Length == 0;
                    bool match = submit.Filter == null ? unfiltered : !unfiltered && s.QueryList.Any(q => q != null && q.Query == submit.Filter);
                    if (match) runtime.Deliver(s.Subscriber, submit.Body, submit.Action);
                }
            }
        }

        /// <summary>Posts the body, in the subscriber's proxy type, as the matching operation of its notification port.</summary>
        void Deliver(string subscriber, object body, string action)
        {
            IPort target;
            lock (sync)
            {
                if (!subscribers.TryGetValue(subscriber, out target)) return;
            }
            object proxyBody = TransformBase.ToProxy(body);
            if (proxyBody == null) return;
            IEnumerable<Type> candidates = target is IPortSet ? ((IPortSet)target).Ports.Select(p => ItemType(p)) : new Type[] { ItemType(target) };
            List<Type> fitting = candidates.Where(t => t != null && typeof(DsspOperation).IsAssignableFrom(t) && !t.IsAbstract
                && BodyType(t) != null && BodyType(t).IsAssignableFrom(proxyBody.GetType())).ToList();
            List<Type> exact = fitting.Where(t => BodyType(t) == proxyBody.GetType()).ToList();
            if (exact.Count > 0) fitting = exact;
            Type preferred = action == DsspActions.ReplaceRequest ? typeof(Replace<,>) : typeof(Update<,>);
            Type operationType = fitting.FirstOrDefault(t => DerivesFrom(t, preferred)) ?? fitting.FirstOrDefault();
            if (operationType == null)
            {
                Console.WriteLine("ERROR [runtime] subscriber " + subscriber + " has no operation for " + proxyBody.GetType().FullName);
                return;
            }
            DsspOperation operation = (DsspOperation)Activator.CreateInstance(operationType);
            operation.Body = proxyBody;
            target.PostUnknownType(operation);
        }

        // ---------------------------------------------------------------- constructor service

        void StartConstructor()
        {
            ServiceContext context = new ServiceContext();
            context.Runtime = this;
            context.Contracts = new string[] { "http://schemas.microsoft.com/xw/2004/10/constructor.html" };
            context.Path = "/constructor";
            context.Address = baseAddress + context.Path;
            ConstructorPort port = new ConstructorPort();
            context.MainPort = port;
            lock (sync) services.Add(context);
            Arbiter.Activate(
                Arbiter.Receive<Create>(true, port, delegate(Create create)
                {
                    try
                    {
                        create.ResponsePort.Post(new CreateResponse(CreateService(create.Body.Contract)));
                    }
                    catch (Exception e)
                    {
                        create.ResponsePort.Post(Fault.FromException(e));
                    }
                }),
                Arbiter.Receive<DsspDefaultLookup>(true, port, delegate(DsspDefaultLookup lookup)
                {
                    LookupResponse response = new LookupResponse();
                    response.Service = context.Address;
                    response.Contract = context.Contracts[0];
                    lookup.ResponsePort.Post(response);
                }));
        }

        // ---------------------------------------------------------------- HTTP front

        async Task Listen()
        {
            HttpListener l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext http;
                try { http = await l.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(http));
            }
        }

        async Task Serve(HttpListenerContext http)
        {
            try
            {
                string path = "/" + http.Request.Url.AbsolutePath.Trim('/');
                ServiceContext target;
                lock (sync) directory.TryGetValue(path, out target);
                if (target == null)
                {
                    Send(http, 404, "text/plain", "No service at " + path);
                    return;
                }
                DsspOperation operation;
                if (http.Request.HttpMethod == "GET") operation = new HttpGet(new HttpGetRequestType());
                else if (http.Request.HttpMethod == "POST") operation = new HttpPost(new HttpPostRequestType(http));
                else
                {
                    Send(http, 405, "text/plain", "Method not allowed");
                    return;
                }
                TaskCompletionSource<object> answer = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
                PortSet<HttpResponseType, Fault> responsePort = (PortSet<HttpResponseType, Fault>)operation.ResponsePort;
                Arbiter.Activate(Arbiter.Choice(responsePort,
                    delegate(HttpResponseType r) { answer.TrySetResult(r); },
                    delegate(Fault f) { answer.TrySetResult(f); }));
                if (!target.MainPort.TryPostUnknownType(operation))
                {
                    Send(http, 405, "text/plain", "Service does not take HTTP " + http.Request.HttpMethod);
                    return;
                }
                Task done = await Task.WhenAny(answer.Task, Task.Delay(30000));
                if (done != answer.Task)
                {
                    Send(http, 504, "text/plain", "No answer from " + path);
                    return;
                }
                object result = answer.Task.Result;
                Fault fault = result as Fault;
                if (fault != null)
                {
                    Send(http, 500, "text/xml", ToXml(fault));
                    return;
                }
                HttpResponseType page = (HttpResponseType)result;
                string xml = page.Body == null ? "" : ToXml(page.Body);
                if (page.Transform != null)
                    Send(http, (int)page.StatusCode, "text/html", ApplyXslt(target.Instance.GetType().Assembly, page.Transform, xml));
                else
                    Send(http, (int)page.StatusCode, "text/xml", xml);
            }
            catch (Exception e)
            {
                try { Send(http, 500, "text/plain", e.GetType().Name + ": " + e.Message); } catch (Exception) { }
            }
        }

        class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }

        static string ToXml(object value)
        {
            StringWriter text = new Utf8StringWriter();
            new XmlSerializer(value.GetType()).Serialize(text, value);
            return text.ToString();
        }

        static string ApplyXslt(Assembly assembly, string resource, string xml)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resource))
            {
                if (stream == null) throw new InvalidOperationException("No embedded resource " + resource + " in " + assembly.GetName().Name);
                XslCompiledTransform xslt = new XslCompiledTransform();
                using (XmlReader reader = XmlReader.Create(stream)) xslt.Load(reader);
                StringWriter output = new Utf8StringWriter();
                using (XmlReader input = XmlReader.Create(new StringReader(xml))) xslt.Transform(input, null, output);
                return output.ToString();
            }
        }

        static void Send(HttpListenerContext http, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            http.Response.StatusCode = status;
            http.Response.ContentType = contentType + "; charset=utf-8";
            http.Response.ContentLength64 = bytes.Length;
            http.Response.OutputStream.Write(bytes, 0, bytes.Length);
            http.Response.Close();
        }
    }
}
