using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Phidgets;
using W3C.Soap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhidgetsRobotics.Tests
{
    /// <summary>
    /// Starts the runtime the way the example does, on a free loopback port, and waits on ports.
    /// </summary>
    public sealed class Host : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        public readonly ServiceRuntime Runtime;
        public readonly string Base;

        public Host()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Runtime = ServiceRuntime.Start(port);
            Base = "http://localhost:" + port;
        }

        public string Create(string contract, string stateFile = null) { return Runtime.CreateService(contract, stateFile); }

        public T Connect<T>(string address) where T : IPortSet, new() { return Runtime.Connect<T>(address); }

        public string Get(string path) { return http.GetStringAsync(Base + path).Result; }

        public string Post(string path, string form)
        {
            StringContent body = new StringContent(form, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
            return http.PostAsync(Base + path, body).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Stops the runtime and closes the boards its services opened.</summary>
        public void Dispose()
        {
            Runtime.Stop();
            foreach (Phidget board in Phidget.Opened)
                board.close();
        }

        /// <summary>The response that arrives on a response port: a T or a Fault.</summary>
        public static object Answer<T>(PortSet<T, Fault> port)
        {
            object result = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            Arbiter.Activate(Arbiter.Choice(port,
                delegate(T t) { result = t; done.Set(); },
                delegate(Fault f) { result = f; done.Set(); }));
            Assert.True(done.Wait(5000), "no answer");
            return result;
        }

        public static T Result<T>(PortSet<T, Fault> port)
        {
            object answer = Answer(port);
            Assert.IsType<T>(answer);
            return (T)answer;
        }

        /// <summary>The next message of type T that reaches a (notification) port set.</summary>
        public static T Next<T>(IPortSet ports)
        {
            T result = default(T);
            ManualResetEventSlim done = new ManualResetEventSlim();
            Arbiter.Activate(Arbiter.Receive<T>(false, ports.Ports.OfType<Port<T>>().Single(), delegate(T t) { result = t; done.Set(); }));
            Assert.True(done.Wait(5000), "no " + typeof(T).FullName);
            return result;
        }

        /// <summary>Whether no message of type T waits on the port set: a marker posted now must be the next one taken.</summary>
        public static bool Empty<T>(IPortSet ports) where T : class, new()
        {
            T marker = new T();
            ports.PostUnknownType(marker);
            return Next<T>(ports) == marker;
        }

        public static void Until(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        /// <summary>The board of that type that a service opened last.</summary>
        public static T Board<T>() where T : Phidget
        {
            Until(delegate { return Phidget.Opened.OfType<T>().Any(b => b.Attached); }, typeof(T).Name + " attached");
            return Phidget.Opened.OfType<T>().Last(b => b.Attached);
        }

        public static string StateFile<T>(T state)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(writer, state);
            return path;
        }
    }
}
