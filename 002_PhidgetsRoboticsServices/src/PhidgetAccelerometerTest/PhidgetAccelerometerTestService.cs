/*
 * Runs a DSS service that mirrors an accelerometer board service into its own state and serves
 * that state to callers. On start it activates its Get, Replace and HttpGet handlers and registers
 * in the directory. It then sends a selective subscription to the partner board service, asking
 * for attach and detach events and changes on axes 0 to 2. Incoming acceleration changes write the
 * matching axis field, while attach and detach events set Status. Get and HttpGet return the
 * current state, and Replace swaps in a caller-supplied state object, which later notifications
 * then update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;


using phidgetaccelerometer = Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy;



namespace Phidgets.Robotics.Services.PhidgetAccelerometerTest
{
    [DisplayName("Phidget Accelerometer Test")]
    [Description("The Phidget Accelerometer Test Service")]
    [Contract("http://schemas.phidgets.com/2006/09/phidgetaccelerometertest.html")]
    public class PhidgetAccelerometerTestService : DsspServiceBase
    {
        /// <summary>
        /// XSLT loaded from the embedded resource; HttpGet passes it with the state so the browser
        /// view is rendered through it.
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetAccelerometerTest.xslt")]
        string _transform = null;

        PhidgetAccelerometerTestState _state = new PhidgetAccelerometerTestState();
        /// <summary>
        /// AllowMultipleInstances = false limits the service to one instance at this path.
        /// </summary>
        [ServicePort("/phidgetaccelerometertest", AllowMultipleInstances = false)]
        private PhidgetAccelerometerTestOperations _mainPort = new PhidgetAccelerometerTestOperations();

        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private submgr.SubscriptionManagerPort _subMgrPort = new submgr.SubscriptionManagerPort();

        /// <summary>
        /// UseExisting binds to an already running board service with this contract instead of
        /// starting a new one.
        /// </summary>
        [Partner("PhidgetAccelerometer", Contract = "http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html", CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private phidgetaccelerometer.PhidgetAccelerometerBoardsOperations _phidgetAccelerometerPort = new phidgetaccelerometer.PhidgetAccelerometerBoardsOperations();

        public PhidgetAccelerometerTestService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }



        /// <summary>
        /// Handlers are activated before DirectoryInsert so that requests arriving once the service
        /// is listed can be served; the subscription is made last.
        /// </summary>
        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // publish the service to the local Node Directory
            DirectoryInsert();

            LogInfo(LogGroups.Console, "Service uri: ");
            SubscribeToPhidgetAccelerometer();
        }

        #region Miscellaneous Methods

        public void SubscribeToPhidgetAccelerometer()
        {
            // Fresh port that receives the board's notifications, kept apart from the main port so
            // partner messages never mix with client requests.
            phidgetaccelerometer.PhidgetAccelerometerBoardsOperations notificationTarget = new phidgetaccelerometer.PhidgetAccelerometerBoardsOperations();
            phidgetaccelerometer.SelectiveSubscribeRequestType selectiveSubscribeRequest = new phidgetaccelerometer.SelectiveSubscribeRequestType();
            // Attach and Detach notifications are what drive Status; without these flags Status
            // would stay "Uninitialized".
            selectiveSubscribeRequest.Attach = true;
            selectiveSubscribeRequest.Detach = true;
            selectiveSubscribeRequest.SerialNumber = null; // all serial numbers
            selectiveSubscribeRequest.Axes = new List<Int32>();
            //register for all 3 axes
            selectiveSubscribeRequest.Axes.Add(0);
            selectiveSubscribeRequest.Axes.Add(1);
            selectiveSubscribeRequest.Axes.Add(2);

            LogInfo("Subscribing in PhidgetAccelerometer");
            // Posting the request asks the board service to send the selected notifications to
            // notificationTarget; no reply is awaited before the receivers below are activated.
            _phidgetAccelerometerPort.SelectiveSubscribe(
                selectiveSubscribeRequest, notificationTarget);

            // Persistent receivers (true) keep handling every notification. Acceleration changes
            // are exclusive, so only one axis update runs at a time and never alongside attach or
            // detach handling. Attach and detach may run concurrently with each other. This
            // interleave coordinates only these notification receivers.
            Activate(Arbiter.Interleave(
                    new TeardownReceiverGroup(),
                    new ExclusiveReceiverGroup(
                        Arbiter.Receive<phidgetaccelerometer.AccelerationChange>(true, notificationTarget, AccelerometerChangeHandler)
                    ),
                    new ConcurrentReceiverGroup(
                    Arbiter.Receive<phidgetaccelerometer.Attach>(true, notificationTarget, AttachHandler),
                    Arbiter.Receive<phidgetaccelerometer.Detach>(true, notificationTarget, DetachHandler)
                    )
                ));
        }

        #endregion

        #region Notification Handlers

        public void AccelerometerChangeHandler(phidgetaccelerometer.AccelerationChange accelerometerChangeMessage)
        {
            // Maps the axis index onto a state field. For example, Index 1 with Acceleration 0.5
            // sets yAxis to 0.5. Any index outside 0–2 falls to default and changes nothing.
            switch (accelerometerChangeMessage.Body.Index)
            {
                case 0:
                    _state.xAxis = accelerometerChangeMessage.Body.Acceleration;
                    break;

                case 1:
                    _state.yAxis = accelerometerChangeMessage.Body.Acceleration;
                    break;
                    
                case 2:
                    _state.zAxis = accelerometerChangeMessage.Body.Acceleration;
                    break;

                default:
                    return;
            }
        }

        public void AttachHandler(phidgetaccelerometer.Attach attachMessage)
        {
            // Overwrites any previous status, so a detach followed by an attach reads "Attached"
            // again.
            _state.Status = "Attached";
        }

        public void DetachHandler(phidgetaccelerometer.Detach detachMessage)
        {
            _state.Status = "Detached";
        }

        #endregion

        #region DSS Handlers

        /// <summary>
        /// Gets the service state.
        /// </summary>
        /// <param name="get">Get instance.</param>
        /// <returns>Enumerator</returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // Replies with the current _state object, which may be one installed by a Replace.
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Default Http Get handler.
        /// </summary>
        /// <param name="httpGet">HttpGet instance.</param>
        /// <returns>Enumerator</returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(Microsoft.Dss.Core.DsspHttp.HttpGet httpGet)
        {
            // Status 200 with the state and the XSLT from _transform.
            Microsoft.Dss.Core.DsspHttp.HttpResponseType response = new Microsoft.Dss.Core.DsspHttp.HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(response);
            yield break;
        }

        /// <summary>
        /// Replace Handler for PhidgetAccelerometerTest service 
        /// </summary>
        /// <param name="replace">replace message</param>
        /// <returns>response port for DefaultReplace response type</returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Exclusive, so no Get or HttpGet runs while the reference is swapped. Notification
            // handlers write into whichever object _state holds afterwards.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        #endregion

    }

}
