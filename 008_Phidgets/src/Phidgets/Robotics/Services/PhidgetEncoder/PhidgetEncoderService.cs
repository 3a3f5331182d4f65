/*
 * Presents one channel of a Phidget encoder board as a generic encoder service. Its state's
 * HardwareIdentifier packs a board serial number (id / 100) and an encoder index (id % 100). When
 * initial state is configured, Start decodes the identifier and subscribes to the board partner;
 * otherwise a single Replace supplies state and triggers that subscription. Board change
 * notifications update the shared _state and go out through the subscription manager, while Get,
 * Reset and the subscribe handlers read or change the same state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using phidgetencoder = Microsoft.Robotics.Services.Encoder.Proxy;
using phidgetencoderboards = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;



namespace Phidgets.Robotics.Services.PhidgetEncoder
{
    [DisplayName("Phidget Encoder")]
    [Description("The Phidget Encoder Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetEncoderService : DsspServiceBase
    {
        /// <summary>
        /// Set when the board subscription is sent and cleared if it faults; while true,
        /// ReplaceHandler rejects new state.
        /// </summary>
        private bool Initialized;
        /// <summary>
        /// Null means no serial was derived from the identifier; AttachHandler then takes the
        /// serial of the first attached device.
        /// </summary>
        private long? SerialNumber = null;
        
        /// <summary> 
        ///  Service state
        /// </summary>       

        [InitialStatePartner(Optional = true)]
        private phidgetencoder.EncoderState _state = null;

        [ServicePort("/phidgetencoder", AllowMultipleInstances = true)]
        private phidgetencoder.EncoderOperations _mainPort = new phidgetencoder.EncoderOperations();

        /// <summary>
        /// Subscription manager port
        /// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways, Optional = false)]
        submgr.SubscriptionManagerPort _subMgrPort = new submgr.SubscriptionManagerPort();

        /// <summary>
        /// PhidgetsEncoder Partner
        /// </summary>
        [Partner("PhidgetEncoder", Contract = phidgetencoderboards.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExisting, Optional = false)]
        private phidgetencoderboards.PhidgetEncoderBoardsOperations _phidgetEncoderPort = new phidgetencoderboards.PhidgetEncoderBoardsOperations();

        /// <summary>
        /// Default Service Constructor
        /// </summary>
        public PhidgetEncoderService(DsspServiceCreationPort creationPort) : base(creationPort)
        {
        }

        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            // Null when no initial state was configured; this branch only sets defaults and does
            // not subscribe, so a later Replace is needed to start notifications.
            if (this._state == null)
            {
                _state = new phidgetencoder.EncoderState();
                // Identifier 0 decodes to a null serial and encoder index 0.
                _state.HardwareIdentifier = 0;
                _state.TicksPerRevolution = 500;
            }            
            else
            {
                // For example, HardwareIdentifier 12345 gives serial 123 here and encoder index 45
                // in SubscribeToPhidgetEncoder.
                SerialNumber = ParseSerialNumber(_state.HardwareIdentifier);
                SubscribeToPhidgetEncoder();
            }
                     
            // Handlers are activated only after _state is non-null, so Get never posts null.
            base.ActivateDsspOperationHandlers();

            // publish the service to the runtime
            base.DirectoryInsert();

            LogInfo(LogGroups.Console, "Service uri: ");
        }

        public void SubscribeToPhidgetEncoder()
        {
            // Local port that receives the board's notifications; its receivers are attached only
            // after the subscribe request succeeds.
            phidgetencoderboards.PhidgetEncoderBoardsOperations  _notificationPort = new phidgetencoderboards.PhidgetEncoderBoardsOperations();            
            
            //create subscribe request
            phidgetencoderboards.SelectiveSubscribeRequestType request = new phidgetencoderboards.SelectiveSubscribeRequestType();

            //want to be notified of both encoder and device attach/detach events
            request.Attach = true;
            request.Detach = true;
            // Identifiers below 100 give a null serial here.
            request.SerialNumber = SerialNumber;
            //we only want a certain encoder on the board
            request.Encoders = new List<int>();
            // With 12345, only encoder 45 of the board is requested.
            request.Encoders.Add(_state.HardwareIdentifier % 100);   //parse out encoder index

            
            //send request and push responses to correct ports
            LogInfo("Subscribing in PhidgetEncoder");
            // Set as the request goes out, so a second Replace cannot subscribe again before the
            // board answers. A fault clears it, so a later Replace can still change the identifier
            // and retry.
            Initialized = true;
            // Choice runs exactly one of the two delegates, depending on whether the board answers
            // with a response or a fault.
            Activate(Arbiter.Choice(
                _phidgetEncoderPort.SelectiveSubscribe(request, _notificationPort),
                delegate(SubscribeResponseType Rsp)
                {
                                                            // plug attach/detach and update handlers into the dispatcher to process our notifications
                    Activate(Arbiter.Receive<phidgetencoderboards.Attach>(true, _notificationPort, AttachHandler));      
                    // Persistent receivers (first argument true), so every later notification is
                    // handled, not just the first.
                    Activate(Arbiter.Receive<phidgetencoderboards.Detach>(true, _notificationPort, DetachHandler));      
                    Activate(Arbiter.Receive<phidgetencoderboards.EncoderChange>(true, _notificationPort, EncoderChangeHandler));   

                },
                delegate(Fault F)
                {
                    Initialized = false;
                    LogError("Subscription failed");
                }
            ));
        }

        /// <summary>
        /// Get handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(phidgetencoder.Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Replace Handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(phidgetencoder.Replace replace)
        {
            //if we are already initialized, throw an exception
             if (Initialized)
             {
                 LogError("Already subscribed");
                 // Thrown before _state is touched, so the current identifier and subscription
                 // stay in place.
                 throw new System.InvalidOperationException();
             }

             //set state and save state
             _state = replace.Body;
             SaveState(_state);
             // The reply is posted before the board subscription is attempted, so a successful
             // Replace says nothing about whether subscribing worked.
             replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            
             //update our serial number and subscribe
             SerialNumber = ParseSerialNumber(_state.HardwareIdentifier);
             // Runs with the serial just decoded from the new identifier.
             SubscribeToPhidgetEncoder();
            
             yield break;
        }
  
        public void AttachHandler(phidgetencoderboards.Attach attachMessage)
        {
            LogInfo("Got Attach in PhidgetEncoder");
            // Keeps a serial taken from the identifier; only when none was given does the first
            // attached device's serial become the one used.
            if (SerialNumber == null)
            {
                SerialNumber = attachMessage.Body.Device.SerialNumber;
            }
        }

        public void DetachHandler(phidgetencoderboards.Detach detachMessage)
        {
            LogInfo("Got Detach in PhidgetEncoder");
        }

        public void EncoderChangeHandler(phidgetencoderboards.EncoderChange encoderChangeMessage)
        {
            // CurrentReading takes the board's absolute value, while TicksSinceReset adds each
            // delta, so it counts from the last Reset.
            _state.CurrentReading = encoderChangeMessage.Body.Value;
            _state.TicksSinceReset += encoderChangeMessage.Body.Change;
            _state.TimeStamp = encoderChangeMessage.Body.TimeStamp;

            // For example, TicksSinceReset 10 and a Change of 3 send a tick count of 13 with the
            // board's timestamp.
            phidgetencoder.UpdateTickCountRequest updateMessage =
                new phidgetencoder.UpdateTickCountRequest(_state.TimeStamp, _state.TicksSinceReset);

            // Passed to the subscription manager as an update for every current subscriber.
            _subMgrPort.Post(new submgr.Submit(updateMessage,
                "http://schemas.microsoft.com/xw/2004/10/dssp.html:UpdateRequest"));
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ResetHandler(phidgetencoder.Reset reset)
        {
            // Only the running count is zeroed; CurrentReading keeps the board's absolute value
            // until the next change.
            _state.TicksSinceReset = 0;
            reset.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SubscribeHandler(phidgetencoder.Subscribe subscribe)
        {
            // SubscribeHelper registers the subscriber; on success the current state is sent to
            // that subscriber alone as a Replace, so it starts from a full snapshot before tick
            // updates arrive.
            yield return Arbiter.Choice(
                SubscribeHelper(
                    _subMgrPort,
                    subscribe.Body,
                    subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    _subMgrPort.Post(new submgr.Submit(subscribe.Body.Subscriber, DsspActions.ReplaceRequest, _state, null));
                },
                delegate(Exception fault)
                {
                    LogError(fault);
                });

            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReliableSubscribeHandler(phidgetencoder.ReliableSubscribe subscribe)
        {
            // Same flow as SubscribeHandler, for reliable subscriptions.
            yield return Arbiter.Choice(
                SubscribeHelper(
                    _subMgrPort,
                    subscribe.Body,
                    subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    _subMgrPort.Post(new submgr.Submit(subscribe.Body.Subscriber, DsspActions.ReplaceRequest, _state, null));
                },
                delegate(Exception fault)
                {
                    LogError(fault);
                });
            yield break;
        }

        public long? ParseSerialNumber(int id)
        {
            // Integer division drops the encoder index: 12345 gives 123, and any identifier from 0
            // to 99 gives 0, which is turned into null.
            long? phidgetSerialNumber = (id / 100);
            if (phidgetSerialNumber == 0)
                phidgetSerialNumber = null;
            return phidgetSerialNumber;
        }
    }
}
