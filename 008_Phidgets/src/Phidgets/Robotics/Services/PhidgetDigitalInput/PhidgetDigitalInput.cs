/*
 * Presents digital inputs on Phidget motor control, interface kit and encoder boards as a contact
 * sensor array service. Start makes a one-sensor default state if none was loaded, activates the
 * DSS handlers and then asks every board partner for a selective subscription for each sensor.
 * Board notifications come into three matching handlers that find the sensor by its
 * HardwareIdentifier, update Pressed and TimeStamp, and pass real state changes to subscribers
 * through the subscription manager. Get, Replace, the subscribe handlers and the notification
 * receivers all share _state, and the receivers run exclusive in the main interleave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using dssp = Microsoft.Dss.ServiceModel.Dssp;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using pmcboard = Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;
using ekitboard = Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using encoder = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;

namespace Phidgets.Robotics.Services.PhidgetDigitalInput
{
    /// <summary>
    /// The alternate contact sensor contract lets clients written for the generic contact sensor
    /// array talk to this service through the same operations port.
    /// </summary>
    [DisplayName("Phidget Digital Input")]
    [ContractAttribute("http://schemas.phidgets.com/2006/08/phidgetdigitalinput.html")]
    [AlternateContract("http://schemas.microsoft.com/2006/06/contactsensor.html")]
    [Description("The Phidget Digital Input Service")]
    public class PhidgetDigitalInput : DsspServiceBase
    {
        #region Class Member Variables

        /// <summary>
        /// Comes from the optional initial state partner, so it is null when no configuration was
        /// supplied, and Start then fills in a default.
        /// </summary>
        [InitialStatePartner(Optional = true)]
        private Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayState _state;

        /// <summary>
        /// Multiple instances are allowed, so each instance can load its own sensor list and watch
        /// different inputs.
        /// </summary>
        [ServicePort("/PhidgetDigitalInput", AllowMultipleInstances = true)]
        Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations _mainPort =
                                        new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations();

        /// <summary>
        /// Created with every instance, it keeps the subscriber list and sends update notifications
        /// for changed sensors and for new subscribers.
        /// </summary>
        [Partner("SubMgr", 
                 Contract = submgr.Contract.Identifier, 
                 CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        submgr.SubscriptionManagerPort _subMgrPort = new submgr.SubscriptionManagerPort();

        /// <summary>
        /// Each sensor subscribes to all three board partners, because the identifier does not say
        /// which kind of board owns the input.
        /// </summary>
        [Partner("PhidgetMotorControl",
                    Contract = pmcboard.Contract.Identifier,
                    CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private pmcboard.PhidgetMotorControlBoardsOperations _phidgetMotorControlPort =
                                        new pmcboard.PhidgetMotorControlBoardsOperations();

        [Partner("PhidgetInterfaceKit",
                   Contract = ekitboard.Contract.Identifier,
                   CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private ekitboard.PhidgetInterfaceKitBoardsOperations _phidgetInterfaceKitPort =
                                        new ekitboard.PhidgetInterfaceKitBoardsOperations();

        [Partner("PhidgetEncoder",
                   Contract = encoder.Contract.Identifier,
                   CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private encoder.PhidgetEncoderBoardsOperations _phidgetEncoderPort =
                                        new encoder.PhidgetEncoderBoardsOperations();

        #endregion // Class Member Variables
        
        #region Constructors
        /// <summary>
        /// All setup happens in Start.
        /// </summary>
        public PhidgetDigitalInput(DsspServiceCreationPort creationPort)

            : base(creationPort)
        {
        }
        #endregion

        #region Starting up the service

        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            // The default sensor below is used only when no initial state was loaded; a configured
            // sensor list is kept as it is.
            if (_state == null)
            {
                _state = new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayState();
                _state.Sensors = new List<Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor>();
                Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs = 
                    new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor();
                // An identifier of 0 gives a null serial number and input index 0, so this sensor
                // matches input 0 on any board of each type.
                cs.HardwareIdentifier = 0;
                cs.Name = "Uninitialized Input";
                _state.Sensors.Add(cs);
            }

            //intercept a service replace or a delete
            base.ActivateDsspOperationHandlers();

            //drop this service into the lookup service
            base.DirectoryInsert();

            // Logs the HTTP alias of this instance so its address can be found.
            base.LogInfo(LogGroups.Activation, "Service uri: " + base.FindServiceAliasFromScheme(Uri.UriSchemeHttp));

            // This is called after ActivateDsspOperationHandlers because the subscription success
            // callbacks extend MainPortInterleave with CombineWith. The subscriptions follow the
            // sensor list as it is when this runs.
            SubscribeToPhidgetDigitalInputs();
        }

        /// <summary>
        /// The identifier holds the board serial number times 100 plus the input index. Integer
        /// division removes the index: 12345601 gives serial 123456. Any id below 100, such as 7,
        /// gives 0, which becomes null and means any board.
        /// </summary>
        public long? ParseSerialNumber(int id)
        {
            long? serial = (id / 100);
            if (serial == 0)
                serial = null;
            return serial;
        }

        public void SubscribeToPhidgetDigitalInputs()
        {
            // Each sensor gets its own notification ports and one subscription per board type, so
            // a sensor can be driven by the motor control, the interface kit or the encoder board.
            foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
            {
                //subscribe to Motor Control
                pmcboard.PhidgetMotorControlBoardsOperations _notificationPort =
                                         new pmcboard.PhidgetMotorControlBoardsOperations();

                // Each sensor gets a new request and a new notification port, so every sensor has
                // its own receiver on each board.
                pmcboard.SelectiveSubscribeRequestType pmsubscribe = new pmcboard.SelectiveSubscribeRequestType();
                pmsubscribe.Attach = false;
                pmsubscribe.Detach = false;

                //Properly serialize the number
                pmsubscribe.SerialNumber = ParseSerialNumber(cs.HardwareIdentifier);
                // Only the single input index is asked for, id % 100, for example 12345601 % 100 =
                // 1.
                pmsubscribe.Inputs = new List<int>();
                pmsubscribe.Inputs.Add(cs.HardwareIdentifier % 100);

                // Choice runs only one branch: success installs the notification receiver, and a
                // fault leaves this sensor with no updates from this board type.
                Activate(Arbiter.Choice(
                            _phidgetMotorControlPort.SelectiveSubscribe(pmsubscribe, _notificationPort),
                            delegate(SubscribeResponseType Rsp)
                            {
                                // The receiver is persistent (true) so it keeps handling every
                                // notification, not just the first. It joins the main interleave
                                // as exclusive, so changes are handled one at a time, in order,
                                // and never beside Get, Replace or Subscribe.
                                MainPortInterleave.CombineWith(Arbiter.Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(

                                       Arbiter.Receive<pmcboard.InputChange>(true, _notificationPort, MotorControlInputChangeHandler)

                           ), new ConcurrentReceiverGroup()));
                            },
                            delegate(Fault F)
                            {
                                // The failure is only logged and not retried. The interface kit
                                // and encoder subscriptions for the same sensor still go ahead,
                                // since each one is independent.
                                LogError("Subscription failed");
                            }
                         ));

                //subscribe to Inputs
                ekitboard.PhidgetInterfaceKitBoardsOperations _notificationPort2 =
                                         new ekitboard.PhidgetInterfaceKitBoardsOperations();

                // Built the same way as the motor control request, with the same serial number and
                // input index taken from the identifier.
                ekitboard.SelectiveSubscribeRequestType ekitsubscribe = new ekitboard.SelectiveSubscribeRequestType();
                ekitsubscribe.Attach = false;
                ekitsubscribe.Detach = false;

                //Properly serialize the number
                ekitsubscribe.SerialNumber = ParseSerialNumber(cs.HardwareIdentifier);
                ekitsubscribe.Inputs = new List<int>();
                ekitsubscribe.Inputs.Add(cs.HardwareIdentifier % 100);

                Activate(Arbiter.Choice(
                            _phidgetInterfaceKitPort.SelectiveSubscribe(ekitsubscribe, _notificationPort2),
                            delegate(SubscribeResponseType Rsp)
                            {
                                // The persistent receiver keeps running for the life of the
                                // service once the subscription succeeds, exclusive in the main
                                // interleave like the motor control one.
                                MainPortInterleave.CombineWith(Arbiter.Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(

                                       Arbiter.Receive<ekitboard.InputChange>(true, _notificationPort2, InterfaceKitInputChangeHandler)

                           ), new ConcurrentReceiverGroup()));
                            },
                            delegate(Fault F)
                            {
                                LogError("Subscription failed");
                            }
                         ));

                //subscribe to Encoder inputs
                encoder.PhidgetEncoderBoardsOperations _notificationPort3 =
                                         new encoder.PhidgetEncoderBoardsOperations();

                encoder.SelectiveSubscribeRequestType encsubscribe = new encoder.SelectiveSubscribeRequestType();
                encsubscribe.Attach = false;
                encsubscribe.Detach = false;
                // Same split as the other two boards: a null serial number asks for the input on
                // any encoder board.
                encsubscribe.SerialNumber = ParseSerialNumber(cs.HardwareIdentifier);
                encsubscribe.Inputs = new List<int>();
                encsubscribe.Inputs.Add(cs.HardwareIdentifier % 100);

                Activate(Arbiter.Choice(
                            _phidgetEncoderPort.SelectiveSubscribe(encsubscribe, _notificationPort3),
                            delegate(SubscribeResponseType Rsp)
                            {
                                // The encoder receiver is persistent and exclusive like the other
                                // two, so every encoder change for this input is handled in turn
                                // in the main interleave.
                                MainPortInterleave.CombineWith(Arbiter.Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(Arbiter.Receive<encoder.InputChange>(true, _notificationPort3, EncoderInputChangeHandler)), new ConcurrentReceiverGroup()));
                            },
                            delegate(Fault F)
                            {
                                LogError("Subscription failed");
                            }
                         ));
            }
        }

        #endregion

        #region DSS Handlers

        /// <summary>
        /// Get Handler returns the current 
        /// </summary>
        /// <param name="get">the incoming get message</param>
        /// <returns>enumerator for task management</returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Microsoft.Robotics.Services.ContactSensor.Proxy.Get get)
        {
            // Sends back the whole sensor array as it stands, including Pressed and TimeStamp
            // values written by the notification handlers.
            get.ResponsePort.Post(_state);
            yield break;
        }


        /// <summary>
        /// Replace Handler replaces the current state with what was sent
        /// </summary>
        /// <param name="replace">contains the desired state</param>
        /// <returns>enumerator for task management</returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Microsoft.Robotics.Services.ContactSensor.Proxy.Replace replace)
        {
            // Swaps out the whole sensor list. Later notifications are matched against the new
            // list, but no board subscriptions are made or dropped here.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Looks through every sensor, so a single message can update more than one sensor when
        /// several share the same index and serial filter. For example, with sensor id 12345601, a
        /// message with index 1 and serial 123456 matches, while the same index with serial 999 is
        /// skipped.
        /// </summary>
        public void EncoderInputChangeHandler(encoder.InputChange inputChangeMessage)
        {
            foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
            {
                if (cs.HardwareIdentifier % 100 == inputChangeMessage.Body.Index)
                {
                    // The sensor is skipped only when it names a serial number and the message's
                    // serial number differs. A sensor with a null serial number takes the index
                    // from any encoder board.
                    if (ParseSerialNumber(cs.HardwareIdentifier).HasValue && (ParseSerialNumber(cs.HardwareIdentifier) != inputChangeMessage.Body.SerialNumber))
                        continue; //the specific serial number must be listed or the serial number must be null
                    // Worked out before Pressed is overwritten, so subscribers hear only about
                    // real transitions and not repeated reports of the same state.
                    bool different = !(cs.Pressed == inputChangeMessage.Body.State);

                    // The timestamp changes on every matching message, even when Pressed stays the
                    // same, so it shows the last report and not the last change.
                    cs.TimeStamp = DateTime.Now;
                    cs.Pressed = inputChangeMessage.Body.State;
                    if (different)
                        _subMgrPort.Post(new submgr.Submit(cs, DsspActions.UpdateRequest));
                }
            }
            // Logged once per message, whether or not any sensor matched.
            LogInfo("Input Changed " + inputChangeMessage.Body.State.ToString());
        }

        /// <summary>
        /// Uses the same matching, change detection and notification steps as the encoder handler,
        /// for interface kit digital inputs.
        /// </summary>
        public void InterfaceKitInputChangeHandler(ekitboard.InputChange inputChangeMessage)
        {
            foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
            {
                if (cs.HardwareIdentifier % 100 == inputChangeMessage.Body.Index)
                {
                    // A sensor with a serial number takes only that interface kit's input, and one
                    // with a null serial number takes the index from any interface kit.
                    if (ParseSerialNumber(cs.HardwareIdentifier).HasValue && (ParseSerialNumber(cs.HardwareIdentifier) != inputChangeMessage.Body.SerialNumber))
                        continue; //the specific serial number must be listed or the serial number must be null
                    bool different = !(cs.Pressed == inputChangeMessage.Body.State);

                    cs.TimeStamp = DateTime.Now;
                    cs.Pressed = inputChangeMessage.Body.State;
                    if (different)
                        _subMgrPort.Post(new submgr.Submit(cs, DsspActions.UpdateRequest));
                }
            }
            LogInfo("Input Changed " + inputChangeMessage.Body.State.ToString());
        }

        /// <summary>
        /// Uses the same matching and update logic as the other two handlers, for digital inputs on
        /// motor control boards.
        /// </summary>
        public void MotorControlInputChangeHandler(pmcboard.InputChange inputChangeMessage)
        {
            foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
            {
                if (cs.HardwareIdentifier % 100 == inputChangeMessage.Body.Index)
                {
                    // The same serial filter: a listed serial number has to equal the message's
                    // serial number, and a null one accepts any motor control board.
                    if (ParseSerialNumber(cs.HardwareIdentifier).HasValue && (ParseSerialNumber(cs.HardwareIdentifier) != inputChangeMessage.Body.SerialNumber))
                        continue; //the specific serial number must be listed or the serial number must be null
                    bool different = !(cs.Pressed == inputChangeMessage.Body.State);

                    cs.TimeStamp = DateTime.Now;
                    cs.Pressed = inputChangeMessage.Body.State;
                    if (different)
                        _subMgrPort.Post(new submgr.Submit(cs, DsspActions.UpdateRequest));
                }
            }
            LogInfo("Input Changed " + inputChangeMessage.Body.State.ToString());
        }


        /// <summary>
        /// Handles Subscribe messsages
        /// </summary>
        /// <param name="subscribe">the subscribe request</param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SubscribeHandler(Microsoft.Robotics.Services.ContactSensor.Proxy.Subscribe subscribe)
        {
            // SubscribeHelper adds the subscriber to the subscription manager and replies to the
            // request. On success every sensor is sent only to the new subscriber, so it starts
            // with the current values and does not wait for the next change.
            yield return Arbiter.Choice(
                SubscribeHelper(_subMgrPort, subscribe.Body, subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
                    {
                        _subMgrPort.Post(new submgr.Submit(
                                subscribe.Body.Subscriber,
                                DsspActions.UpdateRequest,
                                cs,
                                null));
                    }
                },
                delegate(Exception fault)
                {
                    // A failed subscription is logged here; the helper was given the response port
                    // and is the one that replies to the requester.
                    LogError(fault);
                }
            );
        }

        /// <summary>
        /// Handles ReliableSubscribe messages
        /// </summary>
        /// <param name="subscribe">the subscribe request</param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReliableSubscribeHandler(Microsoft.Robotics.Services.ContactSensor.Proxy.ReliableSubscribe subscribe)
        {
            // Works like the plain subscribe handler: the subscriber is registered, and then each
            // current sensor is sent to that subscriber alone.
            yield return Arbiter.Choice(
                SubscribeHelper(_subMgrPort, subscribe.Body, subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    foreach (Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor cs in _state.Sensors)
                    {
                        _subMgrPort.Post(new submgr.Submit(
                                subscribe.Body.Subscriber,
                                DsspActions.UpdateRequest,
                                cs,
                                null));
                    }
                },
                delegate(Exception fault)
                {
                    // Only logged; no state changes when the reliable subscription fails.
                    LogError(fault);
                }
            );
        }
        #endregion
    }
}
