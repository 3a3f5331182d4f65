/*
 * Runs a test service that mirrors one servo controller's device info from a partner servo-board
 * service and lets a browser drive servos 0 to 3. Start subscribes to the partner for attach,
 * detach and servo-change notifications. An attach triggers a Get on the partner, and its first
 * device is posted back to this service as a Replace, which swaps _state. Change notifications and
 * successful HTTP posts then update positions inside that object. The Get, HTTP GET and HTTP POST
 * handlers all return _state, and the HTML responses are rendered with the embedded XSLT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.DsspHttpUtilities;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using Phidgets;

namespace Phidgets.Robotics.Services.PhidgetServoTest
{
    [System.ComponentModel.DisplayName("PhidgetServoTest")]
    [System.ComponentModel.Description("The PhidgetServoTest Service")]
    [Contract("http://schemas.phidgets.com/2006/09/phidgetservotest.html")]
    public class PhidgetServoTestService : DsspServiceBase
    {
        /// <summary>
        /// Filled by the runtime from the named embedded resource and used to render every HTML
        /// response.
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetServoTest.xslt")]
        string _transform;

        /// <summary>
        /// Starts as an empty device info, so its Servos array may be null until an attach replaces
        /// the object. The handlers below check for that before indexing.
        /// </summary>
        Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.ServoDeviceInfo _state =
            new Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.ServoDeviceInfo();
        
        [ServicePort("/phidgetservotest", AllowMultipleInstances = false)]
        PhidgetServoTestOperations _mainPort = new PhidgetServoTestOperations();

        [Partner("PhidgetServo", Contract = "http://schemas.phidgets.com/2006/08/phidgetservoboards.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate, Optional = false)]
        Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.PhidgetServoBoardsOperations
            _phidgetServoPort = new Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.PhidgetServoBoardsOperations();

        [Partner("SubMgr", Contract = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html", CreationPolicy = PartnerCreationPolicy.CreateAlways, Optional = false)]
        Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort _subMgrPort = new Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort();

        Microsoft.Dss.Core.DsspHttpUtilities.DsspHttpUtilitiesPort _httpUtilities = new Microsoft.Dss.Core.DsspHttpUtilities.DsspHttpUtilitiesPort();

        public PhidgetServoTestService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {

        }
        protected override void Start()
        {

            // create http utilities port
            _httpUtilities = DsspHttpUtilitiesService.Create(Environment);

            //Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // publish the service to the runtime
            DirectoryInsert();

            // display HTTP service Uri
            LogInfo(LogGroups.Console, "Service uri: ");
            // Runs last, after the handlers are active, so a Replace posted from an attach
            // notification has a handler waiting for it.
            SubscribeToServo();
        }
        public void SubscribeToServo()
        {
            // A private port that only receives the partner's notifications, kept apart from
            // _mainPort so these messages bypass the service's own handler interleave.
            PhidgetServoBoards.Proxy.PhidgetServoBoardsOperations notificationTarget = new PhidgetServoBoards.Proxy.PhidgetServoBoardsOperations();
            PhidgetServoBoards.Proxy.SelectiveSubscribeRequestType request = new PhidgetServoBoards.Proxy.SelectiveSubscribeRequestType();
            request.Attach = true;
            request.Detach = true;
            request.SerialNumber = null;//if _state is not yet initialized.
            // Limits notifications to servo indices 0 to 3, the same indices the HTTP post handler
            // can move.
            request.Servos = new List<int>();
            request.Servos.Add(0); //id of servo to be notified about
            request.Servos.Add(1); //id of servo to be notified about
            request.Servos.Add(2); //id of servo to be notified about
            request.Servos.Add(3); //id of servo to be notified about

            LogInfo("Subscribing in PhidgetServo");
            _phidgetServoPort.SelectiveSubscribe(request, notificationTarget);

            // This interleave is separate from the one ActivateDsspOperationHandlers creates.
            // ServoChangeHandler is exclusive only with respect to the attach and detach receivers
            // here, not to the Get, Replace or HTTP handlers.
            Activate(
                Arbiter.Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive<PhidgetServoBoards.Proxy.ServoChange>(true, notificationTarget, ServoChangeHandler)
                    ),
                new ConcurrentReceiverGroup(
                    Arbiter.ReceiveWithIterator<PhidgetServoBoards.Proxy.Attach>(true, notificationTarget, AttachHandler),
                    Arbiter.Receive<PhidgetServoBoards.Proxy.Detach>(true, notificationTarget, DetachHandler)
                    )));
        }




        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // Posts the live state object itself, not a snapshot.
            get.ResponsePort.Post(_state);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            HttpResponseType response = new HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(response);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Swaps the whole object, so any servo positions recorded before this point are lost
            // unless the new body carries them.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }



        public IEnumerator<ITask> AttachHandler(PhidgetServoBoards.Proxy.Attach attachMessage)
        {

            Microsoft.Dss.ServiceModel.Dssp.GetRequestType request = new Microsoft.Dss.ServiceModel.Dssp.GetRequestType();
            // Reads the partner's full state after an attach to pick up the device details.
            PortSet<PhidgetServoBoards.Proxy.State, W3C.Soap.Fault> responses = _phidgetServoPort.Get(request);

            yield return Arbiter.Choice(responses,
                delegate(PhidgetServoBoards.Proxy.State response)
                {
                    PhidgetServoTest.Replace replace = new PhidgetServoTest.Replace();
                    // Uses the first device only. The Replace goes through _mainPort so the
                    // exclusive ReplaceHandler performs the swap instead of this concurrent
                    // receiver.
                    replace.Body = response.Devices[0];
                    _mainPort.Post(replace);
                },
                delegate(W3C.Soap.Fault e) { }
                );
            // Sets the flag on whatever object _state refers to when the choice completes. The
            // posted Replace may be handled after this line.
            _state.Attached = true;
            yield break;



        }
        public void DetachHandler(PhidgetServoBoards.Proxy.Detach detachMessage)
        {
            _state.Attached = false;
        }
        public void ServoChangeHandler(PhidgetServoBoards.Proxy.ServoChange servoChangeMessage)
        {
            // Drops the change when no attach has filled the array yet or when the index is beyond
            // its length. For example, index 3 with a 2-servo array is ignored.
            if (_state.Servos != null && _state.Servos.Length > servoChangeMessage.Body.Index)
            {
                _state.Servos[servoChangeMessage.Body.Index].CurrentPosition = (double)servoChangeMessage.Body.CurrentPosition.Value;
            }
        }

        #region httpPostHandler
        /// <summary>
        /// HttpPost handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> HttpPostHandler(HttpPost httpPost)
        {
            // Form parsing is delegated to the HTTP utilities port, and the result arrives as
            // either a name/value collection or an Exception.
            ReadFormData readFormRequest = new ReadFormData(httpPost.Body.Context);
            _httpUtilities.Post(readFormRequest);

            NameValueCollection collection = null;
            W3C.Soap.Fault fault = null;
            yield return Arbiter.Choice(
                readFormRequest.ResultPort,
                delegate(NameValueCollection items) { collection = items; },
                delegate(Exception e)
                {
                    fault = W3C.Soap.Fault.FromException(e);
                    LogError(e);
                });

            // A null collection here means the read failed, and the fault set in the exception
            // branch is sent back to the browser.
            if (collection == null)
            {
                ReportFault(httpPost, fault);
                yield break;
            }

            string operation = collection["operation"];

            bool succeeded = false;

            // Five iterations, where each failure costs one attempt plus one 100 ms wait. Attempts
            // therefore happen at i = 0, 2 and 4 at most. If the attempt at i = 4 fails, the loop
            // ends with fault still set.
            for (int i = 0; (!succeeded && i < 5); i++)
            {
                if (fault != null)
                {
                    fault = null;
                    // Clears the fault before waiting, so the next iteration sends the request
                    // again.
                    yield return Arbiter.Receive(false, TimeoutPort(100), delegate(DateTime time) { });
                    continue;
                }

                PhidgetServoBoards.Proxy.SetServoRequestType phidrequest = new PhidgetServoBoards.Proxy.SetServoRequestType();

                // The form must supply "motion" as text that Double.Parse accepts. It is parsed
                // again on each attempt.
                phidrequest.Position = Double.Parse(collection["motion"]);
                phidrequest.SerialNumber = null;

                // Maps "move0" to "move3" onto servo indices 0 to 3. Any other operation leaves
                // Index at the value a new request starts with.
                if (operation == "move0")
                {
                    phidrequest.Index = 0;
                }
                if (operation == "move1")
                {
                    phidrequest.Index = 1;
                }
                if (operation == "move2")
                {
                    phidrequest.Index = 2;
                }
                if (operation == "move3")
                {
                    phidrequest.Index = 3;
                }

                // On success, `succeeded` ends the loop. A fault is stored for the retry branch at
                // the top of the next iteration.
                yield return Arbiter.Choice(
                    _phidgetServoPort.SetServo(phidrequest),
                    delegate(Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType response)
                    {
                        succeeded = true;
                        // Updates the local position at once instead of waiting for the change
                        // notification, once the attach has filled the servo array.
                        if (_state.Servos != null && _state.Servos.Length > phidrequest.Index)
                            _state.Servos[phidrequest.Index].CurrentPosition = phidrequest.Position;
                    },
                    delegate(W3C.Soap.Fault e) { fault = e; }
                    );
            }

            // Reached with a fault only when the last attempt failed. Otherwise the updated status
            // page is returned.
            if (fault != null)
            {
                ReportFault(httpPost, fault);
                yield break;
            }
            else
            {

                HttpResponseType response = new HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
                httpPost.ResponsePort.Post(response);
                yield break;
            }

        }

        /// <summary>
        /// Answers the post with the fault, so the browser gets an error and not the status page.
        /// </summary>
        private void ReportFault(HttpPost httpPost, W3C.Soap.Fault fault)
        {
            httpPost.ResponsePort.Post(fault);
        }

        #endregion

    }
}
