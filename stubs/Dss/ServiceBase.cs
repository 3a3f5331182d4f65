// Stand-in for the DSS runtime's service base library (Microsoft.Dss.ServiceModel.DsspServiceBase):
// DsspServiceBase and what a service calls on it. The work is done by the runtime in Runtime.cs.
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public enum LogGroups { Activation, Console }

    public class SuccessResult
    {
        public static readonly SuccessResult Instance = new SuccessResult();
    }

    /// <summary>Handed to a service's constructor; carries the runtime's record of the new service.</summary>
    public class DsspServiceCreationPort
    {
        internal DsspServiceCreationPort(ServiceContext context) { Context = context; }
        internal ServiceContext Context;
    }

    public abstract class DsspServiceBase
    {
        internal readonly ServiceContext Context;
        readonly DsspEnvironment environment;

        protected DsspServiceBase(DsspServiceCreationPort creationPort)
        {
            Context = creationPort.Context;
            environment = new DsspEnvironment(Context.Runtime);
        }

        protected DsspEnvironment Environment { get { return environment; } }

        /// <summary>The interleave ActivateDsspOperationHandlers runs the handlers in; null before that.</summary>
        protected Interleave MainPortInterleave { get { return Context.MainPortInterleave; } }

        protected virtual void Start()
        {
            ActivateDsspOperationHandlers();
            DirectoryInsert();
        }

        protected void ActivateDsspOperationHandlers()
        {
            Context.Runtime.ActivateHandlers(Context);
        }

        protected void DirectoryInsert()
        {
            Context.Runtime.DirectoryInsert(Context);
        }

        protected void Activate(params ITask[] tasks)
        {
            Arbiter.Activate(tasks);
        }

        protected Port<DateTime> TimeoutPort(int milliseconds)
        {
            Port<DateTime> port = new Port<DateTime>();
            System.Threading.Tasks.Task.Delay(Math.Max(0, milliseconds)).ContinueWith(delegate { port.Post(DateTime.Now); });
            return port;
        }

        protected string FindServiceAliasFromScheme(string scheme)
        {
            return Context.Address;
        }

        protected void LogInfo(string message) { Context.Log("INFO", message); }
        protected void LogInfo(LogGroups group, string message) { Context.Log("INFO", message); }
        protected void LogVerbose(string message) { Context.Log("VERBOSE", message); }
        protected void LogError(string message) { Context.Log("ERROR", message); }
        protected void LogError(Exception exception) { Context.Log("ERROR", exception.GetType().Name + ": " + exception.Message); }

        /// <summary>Writes the state to the state file the service was created with, if any.</summary>
        protected void SaveState(object state)
        {
            if (Context.StateFile == null || state == null) return;
            try
            {
                using (StreamWriter writer = new StreamWriter(Context.StateFile))
                {
                    new XmlSerializer(state.GetType()).Serialize(writer, state);
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        /// <summary>
        /// Records the subscriber (no filter) with the subscription manager and answers the subscribe
        /// request on responsePort; the returned port tells the service how it went.
        /// </summary>
        protected PortSet<SuccessResult, Exception> SubscribeHelper(SubscriptionManagerPort submgrPort, object body, PortSet<SubscribeResponseType, Fault> responsePort)
        {
            PortSet<SuccessResult, Exception> result = new PortSet<SuccessResult, Exception>();
            SubscribeRequestType request = body as SubscribeRequestType;
            InsertSubscription insert = new InsertSubscription(new InsertSubscriptionMessage(
                request == null ? null : request.Subscriber, request == null ? 0 : request.Expiration, request == null ? 0 : request.NotificationCount));
            submgrPort.Post(insert);
            Arbiter.Activate(Arbiter.Choice(insert.ResponsePort,
                delegate(SubscribeResponseType response)
                {
                    responsePort.Post(response);
                    result.Post(SuccessResult.Instance);
                },
                delegate(Fault fault)
                {
                    responsePort.Post(fault);
                    result.Post(new Exception(fault.Reason));
                }));
            return result;
        }
    }
}
