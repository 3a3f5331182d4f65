using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core.DsspHttp;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

using servoboards = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using PhidgetServoBoardsTypes = Phidgets.Robotics.Services.Proxy;

namespace Phidgets.Robotics.Services.PhidgetServo
{
    [Contract(Contract.Identifier)]
    public class PhidgetServo : DsspServiceBase
    {
        /// <summary>
        /// Used to indicate if we've been initialized
        /// we can only initialize once, after that we must restart the service
        /// </summary>
        bool Initialized;

        /// <summary>
        /// Serial Number specified
        /// </summary>
        long? SerialNumber = null;

        /// <summary>
        /// Initial state partner, which is also our persisted state
        /// </summary>
        [InitialStatePartner(Optional = true)]
        private ServoState _state;

        /// <summary>
        /// Phidget Servo main service port
        /// </summary>
        [ServicePort("/PhidgetServo", AllowMultipleInstances = true)]
        private ServoOperations _mainPort = new ServoOperations();

        /// <summary>
        /// Partner with PhidgetServoBoards service
        /// </summary>
        [Partner("PhidgetServoControl", Contract = servoboards.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate, Optional = false)]
        PhidgetServoBoardsOperations _phidgetServoPort = new PhidgetServoBoardsOperations();

        /// <summary>
        /// Subscription management port
        /// Handles submgr messages
        /// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways, Optional = false)]
        SubscriptionManagerPort _subMgrPort = new SubscriptionManagerPort();

        /// <summary>
        /// Service constructor
        /// </summary>
        public PhidgetServo(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }

        /// <summary>
        /// Service start
        /// </summary>
        protected override void Start()
        {
            // A restored state already holds an identifier, so the subscription can start at once;
            // a fresh service waits for Replace to supply one.
            if (_state == null)
            {
                // first execution ever so create default state
                // because of optional InitialStatePartner, this will not be null if the service has been restored
                _state = new ServoState();
                // Identifier 0 gives no serial number and channel 0, so no subscription is made
                // until Replace arrives.
                _state.Name = "Unconfigured Servo";
                _state.Identifier = 0;

                // saves the state associated with the service
                SaveState(_state);
            }
            else
            {
                // Derived before subscribing because the subscribe request carries the serial
                // number.
                SerialNumber = ParseSerialNumber(_state.Identifier);

                SubscribeToPhidgetServo();
            }

            // listen on the main port for requests and call the appropriate handler
            ActivateDsspOperationHandlers();

            // publish the service to the local Node Directory
            DirectoryInsert();

            LogInfo(LogGroups.Activation, "Service uri: " + FindServiceAliasFromScheme(Uri.UriSchemeHttp));
        }

        /// <summary>
        /// Subscribes to assigned Phidget Servo
        /// </summary>
        public void SubscribeToPhidgetServo()
        {
            // A private notification port keeps board notifications apart from the main service
            // port.
            PhidgetServoBoardsOperations _notificationPort = new PhidgetServoBoardsOperations();

            SelectiveSubscribeRequestType selectiveSubscribe = new SelectiveSubscribeRequestType();
            selectiveSubscribe.Attach = true;
            selectiveSubscribe.Detach = true;
            // A null serial number is passed as is, letting the board choose; AttachHandler then
            // records the serial number of the first attached device.
            selectiveSubscribe.SerialNumber = SerialNumber;
            selectiveSubscribe.Servos = new List<int>();
            // The last two decimal digits select the channel, e.g. identifier 12345 gives channel
            // 45.
            selectiveSubscribe.Servos.Add(_state.Identifier % 100);

            LogInfo("Subscribing in PhidgetServo");

            // Set as the request goes out, so a second Replace cannot subscribe again before the
            // board answers; a failed subscribe clears it, so a later Replace can retry.
            Initialized = true;

            // subscribe to Phidget Servo
            Activate(
                Arbiter.Choice(
                    _phidgetServoPort.SelectiveSubscribe(selectiveSubscribe, _notificationPort),
                    delegate(SubscribeResponseType Rsp)
                    {
                        // Persistent receivers keep handling every attach, detach and position
                        // notification for the life of the service.
                        Activate(
                            Arbiter.Receive<Attach>(true, _notificationPort, AttachHandler),
                            Arbiter.Receive<Detach>(true, _notificationPort, DetachHandler),
                            Arbiter.Receive<ServoChange>(true, _notificationPort, ServoChangeHandler)
                        );
                    },
                    delegate(Fault F)
                    {
                        Initialized = false;
                        LogError("Subscription failed");
                    }
                )
            );
            
        }

        #region Service Handlers

        /// <summary>
        /// Get Handler
        /// </summary>
        /// <param name="get"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Replace handler
        /// </summary>
        /// <param name="replace"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            if (Initialized) 
            {
                LogError("Already subscribed");
                replace.ResponsePort.Post(new Fault());
            } 
            else
            {
                // State is saved and acknowledged before subscribing, so the reply does not wait
                // on the board.
                _state = replace.Body;
                SaveState(_state);
                replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);

                SerialNumber = ParseSerialNumber(_state.Identifier);

                SubscribeToPhidgetServo();
            }

            yield break;
        }

        public void AttachHandler(Attach attachMessage)
        {
            LogInfo("Got Attach in PhidgetServo");
            // An explicit serial number from the identifier takes precedence over the one reported
            // on attach.
            if (!SerialNumber.HasValue)
                SerialNumber = attachMessage.Body.Device.SerialNumber;
        }

        public void DetachHandler(Detach detachMessage)
        {
            LogInfo("Got Detach in PhidgetServo");
        }

        public void ServoChangeHandler(ServoChange servoChangeMessage)
        {
            // Position is updated outside the exclusive handlers, from the notification receiver.
            _state.Position = (double)servoChangeMessage.Body.CurrentPosition;
            LogInfo("Servo " + servoChangeMessage.Body.Index.ToString() + " Speed Changed to " + servoChangeMessage.Body.CurrentPosition);
        }

        /// <summary>
        /// Set Servo Power Handler
        /// </summary>
        /// <param name="setservopower"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SetServoPowerHandler(SetServoPower setservopower)
        {
            servoboards.SetServoRequestType request = new servoboards.SetServoRequestType();
            request.Position = setservopower.Body.TargetPower;
            // Same channel rule as the subscription: identifier modulo 100.
            request.Index = _state.Identifier % 100;
            request.SerialNumber = SerialNumber;

            // The caller gets the board's answer, a fault included.
            yield return Arbiter.Choice(_phidgetServoPort.SetServo(request),
                delegate(DefaultUpdateResponseType response) { setservopower.ResponsePort.Post(response); },
                delegate(Fault fault) { setservopower.ResponsePort.Post(fault); });
            yield break;
        }
        #endregion

        #region Calculations

        public long? ParseSerialNumber(int id)
        {
            // Integer division drops the channel digits, e.g. 12345 / 100 = 123; identifiers 0 to
            // 99 give 0, which maps to null.
            long? tmp = id / 100;
            long? srn;
            if (tmp == 0)
            {
                srn = null;
            }
            else
            {
                srn = tmp;
            }
            return srn;
        }
        #endregion
    }
    
    #region Partner Contracts
    /// <summary>
    /// PhidgetServo Contract Class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The DSS Contract Identifier for the PhidgetServo Service
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetservo.html";

        private Contract()
        {
        }
    }
    #endregion

}
