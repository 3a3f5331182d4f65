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

//services to partner with
using phidgetencoder = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;

namespace Phidgets.Robotics.Services.PhidgetEncoderTest
{
    #region PhidgetEncoderTest State Class
    /// <summary>
    /// PhidgetEncoderTest Class
    /// </summary>
    [DataContract]    
    public class PhidgetEncoderTestState
    {
        /// <summary>
        /// Latest value from encoder 0; it stays 0 until the first change arrives.
        /// </summary>
        [DataMember]
        public int EncoderPosition;

        /// <summary>
        /// Stays "Uninitialized" until the first attach or detach notification sets it to
        /// "Attached" or "Detached".
        /// </summary>
        [DataMember]
        public string Status = "Uninitialized";
    }
    #endregion

    #region PhidgetEncoderTest Main Operations Port
    /// <summary>
    /// PhidgetEncoderTest Main Operations Port
    /// </summary>
    public class PhidgetEncoderTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Microsoft.Dss.Core.DsspHttp.HttpGet>
    {
    }
    #endregion

    #region PhidgetEncoderTest Operations
    /// <summary>
    /// PhidgetEncoderTest Get Operation 
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<PhidgetEncoderTestState, Fault> >
    {
    }

    /// <summary>
    /// PhidgetEncoderTest Replace Operation 
    /// </summary>
    public class Replace : Replace<PhidgetEncoderTestState, PortSet<DefaultReplaceResponseType, Fault> >
    {
    }
    #endregion

    /// <summary>
    /// PhidgetEncoderTest Service
    /// </summary>
    [DisplayName("Phidget Encoder Test")]
    [Description("The Phidget Encoder Test Service")]
    [Contract("http://schemas.phidgets.com/2006/09/phidgetencodertest.html")]
    public class PhidgetEncoderTestService : DsspServiceBase
    {
        /// <summary>
        /// The runtime fills this field with the embedded XSLT named here; HttpGetHandler passes it
        /// along to render the state as a page.
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetEncoderTest.xslt")]
        string _transform = null;

        PhidgetEncoderTestState _state = new PhidgetEncoderTestState();
        /// <summary>
        /// Only one instance of this service may run on a node.
        /// </summary>
        [ServicePort("/phidgetencodertest", AllowMultipleInstances = false)]
        private PhidgetEncoderTestOperations _mainPort = new PhidgetEncoderTestOperations();

        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private submgr.SubscriptionManagerPort _subMgrPort = new submgr.SubscriptionManagerPort();

        /// <summary>
        /// UseExisting means the encoder board service must already be running; this service does
        /// not start one of its own.
        /// </summary>
        [Partner("PhidgetEncoder", Contract = "http://schemas.phidgets.com/2006/08/phidgetencoderboards.html", CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private phidgetencoder.PhidgetEncoderBoardsOperations _phidgetEncoderPort = new phidgetencoder.PhidgetEncoderBoardsOperations();

        public PhidgetEncoderTestService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }

        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // publish the service to the local Node Directory
            DirectoryInsert();

            // Handlers are activated before subscribing, so Get requests are answered even before
            // any encoder has reported.
            LogInfo(LogGroups.Console, "Service uri: ");
            SubscribeToPhidgetEncoder();
        }

        #region Miscellaneous Methods

        /// <summary>
        /// Subscribs the service to Phidget encoder service for state information
        /// </summary>
        public void SubscribeToPhidgetEncoder()
        {
            // A private port used only as the notification target, kept apart from the main port
            // so notifications never mix with client requests.
            phidgetencoder.PhidgetEncoderBoardsOperations notificationTarget = new phidgetencoder.PhidgetEncoderBoardsOperations();
            phidgetencoder.SelectiveSubscribeRequestType selectiveSubscribeRequest = new phidgetencoder.SelectiveSubscribeRequestType();
            selectiveSubscribeRequest.Attach = true;
            selectiveSubscribeRequest.Detach = true;
            // A null serial number takes in every board, so readings from several boards all
            // overwrite the same single position field.
            selectiveSubscribeRequest.SerialNumber = null; // all serial numbers
            selectiveSubscribeRequest.Encoders = new List<Int32>();
            // Only encoder index 0 is requested, and the state keeps a single position to match.
            selectiveSubscribeRequest.Encoders.Add(0);

            LogInfo("Subscribing in PhidgetEncoder");
            _phidgetEncoderPort.SelectiveSubscribe(
                selectiveSubscribeRequest, notificationTarget);

            // Encoder changes run exclusively because each one writes the position; attach and
            // detach run concurrently with each other but never alongside an encoder change.
            Activate(Arbiter.Interleave(
                    new TeardownReceiverGroup(),
                    new ExclusiveReceiverGroup(
                        Arbiter.Receive<phidgetencoder.EncoderChange>(true, notificationTarget, EncoderChangeHandler)
                    ),
                    new ConcurrentReceiverGroup(
                    Arbiter.Receive<phidgetencoder.Attach>(true, notificationTarget, AttachHandler),
                    Arbiter.Receive<phidgetencoder.Detach>(true, notificationTarget, DetachHandler)
                    )
                ));
        }

        #endregion

        #region Notification Handlers

        /// <summary>
        /// Receives encoder change messages from the PhidgetEncoder service and sets this service's state accordingly
        /// </summary>
        /// <param name="encoderChangeMessage"></param>
        public void EncoderChangeHandler(phidgetencoder.EncoderChange encoderChangeMessage)
        {
            // Overwrites the position with the latest reported value; no history is kept.
            _state.EncoderPosition = encoderChangeMessage.Body.Value;
        }

        /// <summary>
        /// Receives encoder attachment messages from the PhidgetEncoder service and sets this service's state accordingly
        /// </summary>
        /// <param name="attachMessage"></param>
        public void AttachHandler(phidgetencoder.Attach attachMessage)
        {
            _state.Status = "Attached";
        }

        /// <summary>
        /// Only the status label changes; the last position stays in the state after a detach.
        /// </summary>
        public void DetachHandler(phidgetencoder.Detach detachMessage)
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
            // Posts the live state object itself, so a later notification can change what a local
            // caller is holding.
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
            // Serializes the current state with the embedded XSLT and returns it with HTTP 200.
            Microsoft.Dss.Core.DsspHttp.HttpResponseType response = new Microsoft.Dss.Core.DsspHttp.HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(response);
            yield break;
        }

        /// <summary>
        /// Replace Handler for PhidgetEncoderTest service 
        /// </summary>
        /// <param name="replace">replace message</param>
        /// <returns>response port for DefaultReplace response type</returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Swaps in the whole supplied state; later encoder notifications write into this new
            // object.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        #endregion

    }


}
