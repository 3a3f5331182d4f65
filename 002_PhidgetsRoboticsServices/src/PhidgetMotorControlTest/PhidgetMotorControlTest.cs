/*
 * Runs a DSS test service that drives one Phidget motor control board and mirrors part of its
 * state for a browser. On start it activates its own handlers, publishes itself and then
 * selectively subscribes to the board service. Attach, detach, motor and input notifications write
 * the status, motor 0's velocity and input 0 into one shared state object. Get and HTTP GET return
 * that object, HTTP GET rendering it with the embedded XSLT, and Replace swaps it whole. An HTTP
 * POST form with operation "move" sends its "motion" value as motor 0's velocity, retrying a
 * failed request before answering with the state page or the fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.DsspHttpUtilities;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;
using soap = W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using phidgetmotorcontrol = Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;

namespace Phidgets.Robotics.Services.PhidgetMotorControlTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetmotorcontroltest.html";
    }

    [DisplayName("Phidget Motor Control Test")]
    [Description("The Phidget Motor Control Test Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetMotorControlTestService : DsspServiceBase
    {
        // service state
        private PhidgetMotorControlTestState _state = new PhidgetMotorControlTestState();
        
        // service declarations

        DsspHttpUtilitiesPort _httpUtilities = new DsspHttpUtilitiesPort();

        /// <summary>
        /// Required partner; the existing subscription manager is used rather than a new one being
        /// created.
        /// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExisting, Optional = false)]
        submgr.SubscriptionManagerPort _subMgrPort = new submgr.SubscriptionManagerPort();

        /// <summary>
        /// Required partner that is always created anew with this service; every board request and
        /// the selective subscription go through this port.
        /// </summary>
        [Partner("PhidgetMotorControl",
                 Contract = phidgetmotorcontrol.Contract.Identifier,
                 CreationPolicy = PartnerCreationPolicy.CreateAlways,
                 Optional = false)]
        phidgetmotorcontrol.PhidgetMotorControlBoardsOperations _phidgetMotorControlPort = new phidgetmotorcontrol.PhidgetMotorControlBoardsOperations();

        /// <summary>
        /// XSLT text handed to each HTTP response along with the state, so a browser shows the
        /// state as a page.
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetMotorControlTest.xslt")]
        string _transform;

        /// <summary>
        /// Main port at /phidgetmotorcontroltest; only one instance of this service may run.
        /// </summary>
        [ServicePort("/phidgetmotorcontroltest", AllowMultipleInstances = false)]
        private PhidgetMotorControlTestOperations _mainPort = new PhidgetMotorControlTestOperations();



        // Service Constructor
        public PhidgetMotorControlTestService(DsspServiceCreationPort creationPort) :
                base(creationPort)
        {
        }

        // Service Start
        protected override void Start()
        {
            // Created before the handlers are activated, because HttpPostHandler posts its form
            // reads to this port.
            _httpUtilities = DsspHttpUtilitiesService.Create(Environment);

            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // Publish the service to the local Node Directory
            DirectoryInsert();

            LogInfo(LogGroups.Console, "Service uri: ");

            // Subscribing last means board notifications only start arriving once the service's
            // own handlers are active.
            SubscribeToPhidgetMotorControl();
        }

        /// <summary>
        /// Subscribe to necessary events from Phidgets Service
        /// </summary>
        public void SubscribeToPhidgetMotorControl()
        {
            // Private port that receives only this subscription's notifications; the receivers
            // below listen on it.
            phidgetmotorcontrol.PhidgetMotorControlBoardsOperations phidgetMotorControlNotify = new phidgetmotorcontrol.PhidgetMotorControlBoardsOperations();
            phidgetmotorcontrol.SelectiveSubscribeRequestType sel = new phidgetmotorcontrol.SelectiveSubscribeRequestType();
            // Attach and detach events are requested as well, and the serial number is left
            // without a value.
            sel.Attach = true;
            sel.Detach = true;
            sel.SerialNumber = new Nullable<long>();
            // Motors 0 and 1 and inputs 0 to 3 are requested, though the handlers only keep motor
            // 0's velocity and input 0.
            sel.Motors = new List<int>();
            sel.Motors.Add(0);
            sel.Motors.Add(1);

            sel.Inputs = new List<int>();
            sel.Inputs.Add(0);
            sel.Inputs.Add(1);
            sel.Inputs.Add(2);
            sel.Inputs.Add(3);

            // Notifications posted before the receivers are activated wait in the port's queue.
            _phidgetMotorControlPort.SelectiveSubscribe(sel, phidgetMotorControlNotify);

            // input and motor changes are handled exclusively,
            // attach and detach events concurrently
            Activate(Arbiter.Interleave(
                    new TeardownReceiverGroup(),
                    new ExclusiveReceiverGroup(
                        Arbiter.Receive<phidgetmotorcontrol.InputChange>(true, phidgetMotorControlNotify, InputChangeHandler),
                        Arbiter.Receive<phidgetmotorcontrol.MotorChange>(true, phidgetMotorControlNotify, MotorChangeHandler)),
                    new ConcurrentReceiverGroup(
                        Arbiter.Receive<phidgetmotorcontrol.Attach>(true, phidgetMotorControlNotify, AttachHandler),
                        Arbiter.Receive<phidgetmotorcontrol.Detach>(true, phidgetMotorControlNotify, DetachHandler))
                    )
                );
        }

        /// <summary>
        /// Only the Status string changes; Get and HTTP GET report it.
        /// </summary>
        public void AttachHandler(phidgetmotorcontrol.Attach attachMessage)
        {
            _state.Status = "Attached";
        }

        public void DetachHandler(phidgetmotorcontrol.Detach detachMessage)
        {
            _state.Status = "Detached";
        }

        public void MotorChangeHandler(phidgetmotorcontrol.MotorChange motorChangeMessage)
        {
            // Changes on motor 1 are received but dropped.
            if (motorChangeMessage.Body.Index == 0)
                _state.CurrentPower0 = (double)motorChangeMessage.Body.CurrentVelocity;
        }

        /// <summary>
        /// Only input 0 is mirrored; inputs 1 to 3 are subscribed to but ignored here.
        /// </summary>
        public void InputChangeHandler (phidgetmotorcontrol.InputChange inputChangeMessage)
        {
            if (inputChangeMessage.Body.Index == 0)
                _state.Input0 = inputChangeMessage.Body.State;
        }

        // DSSP Handler for default Get operation
        // This is the method to be able to access the state of the service from outside
        // It is a handler, a body of code executed when a message is received at a port

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // It just immediately returns with the current state
            get.ResponsePort.Post(_state);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // Uses the same state and transform as the POST success reply, so both render the same
            // page.
            HttpResponseType responseType = new HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(responseType);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Exclusive, so no Get or HTTP GET runs while the state reference is swapped; later
            // notifications write into the replacement.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// HTTP POST object with names/values read from form message.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> HttpPostHandler(HttpPost httpPost)
        {
            // The HTTP utilities service reads the form fields asynchronously, and the handler
            // waits for either the field collection or an exception.
            ReadFormData readFormData = new ReadFormData(httpPost.Body.Context);
            _httpUtilities.Post(readFormData);

            NameValueCollection collection = null;
            W3C.Soap.Fault fault = null;

            yield return Arbiter.Choice(readFormData.ResultPort,
                delegate(NameValueCollection items)
                {
                    collection = items;
                },
                delegate(Exception e)
                {
                    fault = Fault.FromException(e);
                    LogError(e);
                });

            // A null collection means the read failed, and fault holds the exception converted to
            // a SOAP fault.
            if (collection == null)
            {
                ReportFault(httpPost, fault);
                yield break;
            }


            // Any other operation, or a missing field that yields null, runs the loop five times
            // without a request and replies with the state page.
            string operation = collection["operation"];
            bool succeeded = false;

            // magic number to allow motor control service to get ready and disable itself
            for (int attempt = 0; attempt < 5 && !succeeded; attempt++)
            {
                // Fault is null on the first pass, so the first attempt runs at once; after a
                // failed SetMotor the fault is cleared and the loop waits 100 ms. Five failures
                // give four waits, about 400 ms, and the last fault is kept for the reply.
                if (fault != null)
                {
                    fault = null;
                    // wait a bit before retrying
                    yield return Arbiter.Receive(false, TimeoutPort(100), delegate(DateTime time) { });
                }

                if (operation == "move")
                {
                    phidgetmotorcontrol.SetMotorRequestType motorSet = new phidgetmotorcontrol.SetMotorRequestType();
                    // The "motion" field is parsed with double.Parse under the current culture, so
                    // "0.5" gives 0.5; the motor index is fixed at 0.
                    motorSet.Velocity = double.Parse(collection["motion"]);
                    motorSet.SerialNumber = new Nullable<long>();
                    motorSet.Index = 0;

                    // Success ends the loop through succeeded; a fault is kept so the next pass
                    // waits and retries.
                    yield return Arbiter.Choice(
                        _phidgetMotorControlPort.SetMotor(motorSet),
                        delegate(DefaultUpdateResponseType response)
                        {
                            succeeded = true;
                        },
                        delegate(W3C.Soap.Fault e)
                        {
                            fault = e;
                        }
                        );
                }
            }

            // Fault is non-null only if the final attempt failed; an earlier failure followed by
            // success was cleared when the retry began.
            if (fault != null)
                ReportFault(httpPost, fault);
            else
            {
                // Create a response 
                HttpResponseType responseType = new HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);

                // Sends the response
                httpPost.ResponsePort.Post(responseType);
            }
        }

        /// <summary>
        /// Responds with the fault, so the browser gets an error and not the state page.
        /// </summary>
        private void ReportFault(HttpPost httpPost, W3C.Soap.Fault fault)
        {
            httpPost.ResponsePort.Post(fault);
        }
    }
}
