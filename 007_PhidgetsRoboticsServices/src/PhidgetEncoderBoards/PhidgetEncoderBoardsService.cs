/*
 * Connects Phidget encoder boards to a DSS service whose state holds one EncoderDeviceInfo per
 * board serial number. A SelectiveSubscribe request registers a subscriber with the subscription
 * manager under text filters, then opens an Encoder for the requested board and wires its attach,
 * detach, input and position events. Those hardware events never touch the state directly: each is
 * turned into a message and posted to the service's own main port, where exclusive handlers update
 * the device list and forward the message to subscribers. Each forwarded message is submitted
 * three times: unfiltered, filtered by serial number plus tag, and filtered by tag alone.
 * SetEncoder writes a new position into both the state and the matching opened Encoder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;

using Phidgets;
using Phidgets.Events;

namespace Phidgets.Robotics.Services.PhidgetEncoderBoards
{
    /// <summary>
    /// DSS service class; its handlers are activated on the main port in Start, and the Phidget
    /// event handlers feed that same port.
    /// </summary>
    [DisplayName("Phidget Encoder Boards")]
    [Description("The Phidget Encoder Boards Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetEncoderBoardsService : DsspServiceBase
    {
        #region [Variables]
        /// <summary>
        /// Encoder objects opened by SelectiveSubscribe, in opening order. SetEncoder without a
        /// serial number relies on element 0 being the only entry.
        /// </summary>
        private List<Encoder> encoders = new List<Encoder>();
        /// <summary>
        /// Serial numbers of boards opened by an explicit serial, used to avoid opening the same
        /// board twice. A board opened without a serial is not recorded here, so a later request
        /// naming it creates and opens another Encoder.
        /// </summary>
        private List<int> serialNumbers = new List<int>();
        #endregion

        #region Service State
        /// <summary>
        /// Service state whose Devices array is searched by serial number in every handler; Replace
        /// and AttachHandler swap in a new instance rather than resizing the array.
        /// </summary>
        private PhidgetEncoderBoardsState _state = new PhidgetEncoderBoardsState();

        /// <summary>
        /// Single service instance at this path; every request and every converted hardware event
        /// passes through this port.
        /// </summary>
        [ServicePort("/phidgetencoderboards", AllowMultipleInstances = false)]
        private PhidgetEncoderBoardsOperations _mainPort = new PhidgetEncoderBoardsOperations();

        /// <summary>
        /// Subscription manager partner that stores the filtered subscriptions and receives every
        /// Submit posted by the update handlers.
        /// </summary>
        [Partner("SubMgr", Contract = Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort _submgrPort = 
            new Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort();         

        #endregion


        #region Constructor
        /// <summary>
        /// PhidgetEncoderBoardsService constructor
        /// </summary>
        /// <param name="creationPort"></param>
        public PhidgetEncoderBoardsService(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }
        #endregion

        #region Start()
        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // Publish the service to the local Node Directory
            DirectoryInsert();

            // display HTTP service Uri
            LogInfo(LogGroups.Console, "Service uri: ");
        }
        #endregion

        #region [Phidget Event Handlers]

        /// <summary>
        /// Runs on the Phidget library's event thread; the position is packaged as an EncoderChange
        /// and handled later by the exclusive EncoderChangeHandler, so state is never mutated from
        /// this thread.
        /// </summary>
        private void enc_PositionChange(object sender, EncoderPositionChangeEventArgs e)
        {
            Encoder ui = (Encoder)sender;
            EncoderChange request = new EncoderChange();
            request.Body = new EncoderChangeRequestType();
            request.Body.SerialNumber = ui.SerialNumber;
            // Local clock time when the event is handled, later copied into the state entry's
            // TimeStamp.
            request.Body.TimeStamp = DateTime.Now;
            request.Body.Index = e.Index;
            // Value is the position read from the board object for that encoder index, while
            // Change carries the event's own position delta.
            request.Body.Value = ui.encoders[e.Index];
            request.Body.Change = e.PositionChange;

            _mainPort.Post(request);
        }

        private void enc_InputChange(object sender, InputChangeEventArgs e)
        {
            // Cast to the Phidget base type because only the serial number is needed here.
            Phidget result = (Phidget)sender;
            InputChange request = new InputChange();
            request.Body = new InputChangeRequestType();
            request.Body.SerialNumber = result.SerialNumber;
            request.Body.State = e.Value;
            request.Body.Index = e.Index;

            // Picked up by InputChangeHandler, which updates the stored input state and notifies
            // subscribers.
            _mainPort.Post(request);
        }

        private void enc_Detach(object sender, DetachEventArgs e)
        {
            Detach request = new Detach();
            request.Body = new DetachType();
            // Snapshot of the board built from the Encoder; AttachHandler appends this object to
            // the state when the serial is new.
            request.Body.Device = new EncoderDeviceInfo((Encoder)sender);

            // Processed by DetachHandler, which marks the matching state entry as not attached.
            _mainPort.Post(request);
        }

        private void enc_Attach(object sender, AttachEventArgs e)
        {
            Attach request = new Attach();
            request.Body = new AttachType();
            // Same device snapshot as on detach, but AttachHandler may store this object in the
            // Devices array.
            request.Body.Device = new EncoderDeviceInfo((Encoder)sender);

            _mainPort.Post(request);
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Handles Get requests. Returns current state of service
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // Concurrent handler, so it may run alongside other Get and HttpGet requests but never
            // alongside the exclusive update handlers.
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Handles Replace requests
        /// </summary>
        /// <param name="replace">the replace request message</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Swaps in the whole state object; opened encoders, serialNumbers and subscriptions
            // stay as they were.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles SelectiveSubscribeRequests received on the SelectiveSubscribe port
        /// </summary>
        /// <param name="selectiveSubscribeRequest">the selective subscribe request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            // Empty prefix makes the filters board-agnostic, matching the tag-only submissions;
            // with serial 12345 and input 2 the filter becomes "12345I2".
            string prefix = "";
            if (selectiveSubscribeRequest.Body.SerialNumber != null)
            {
                prefix = selectiveSubscribeRequest.Body.SerialNumber.ToString();
            }
            Microsoft.Dss.Services.SubscriptionManager.InsertSubscription notification =
                new Microsoft.Dss.Services.SubscriptionManager.InsertSubscription(
                new Microsoft.Dss.Services.SubscriptionManager.InsertSubscriptionMessage(selectiveSubscribeRequest.Body.Subscriber,
                selectiveSubscribeRequest.Body.Expiration, 0));
            // Carried over from the request so the subscription manager applies the same
            // notification count.
            notification.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;

            // One filter string per requested input, encoder and attach or detach flag; together
            // they form the subscription's query list.
            List<Microsoft.Dss.Services.SubscriptionManager.QueryType> Queries = new List<Microsoft.Dss.Services.SubscriptionManager.QueryType>(); //handles inputs and encoders

            if (selectiveSubscribeRequest.Body.Inputs != null)
            {
                foreach (int i in selectiveSubscribeRequest.Body.Inputs)
                {
                    Queries.Add(new Microsoft.Dss.Services.SubscriptionManager.QueryType(prefix + "I" + i.ToString()));
                }
            }
            if (selectiveSubscribeRequest.Body.Encoders != null)
            {
                foreach (int i in selectiveSubscribeRequest.Body.Encoders)
                {
                    Queries.Add(new Microsoft.Dss.Services.SubscriptionManager.QueryType(prefix + "E" + i.ToString()));
                }
            }
            // Attach and detach filters are only added when the request asks for them, so such
            // events are otherwise not delivered under this subscription.
            if (selectiveSubscribeRequest.Body.Attach == true)
            {
                Queries.Add(new Microsoft.Dss.Services.SubscriptionManager.QueryType(prefix + "ATTACH"));
            }
            if (selectiveSubscribeRequest.Body.Detach == true)
            {
                Queries.Add(new Microsoft.Dss.Services.SubscriptionManager.QueryType(prefix + "DETACH"));
            }

            // Handed to the subscription manager as an array on the insert message.
            notification.Body.QueryList = Queries.ToArray();

            // The reply is only awaited at the end, after any board has been opened.
            _submgrPort.Post(notification);

            //Do this check after because it can effect the index of the result for getting inputs and ouputs if they attach first!
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue || encoders.Count <= 0)
            {
                // Linear search through serialNumbers; only serials opened explicitly can set this
                // flag.
                bool alreadyOpened = false;
                foreach (int serialNumber in serialNumbers)
                {
                    if (serialNumber == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyOpened = true;
                        break;
                    }
                }

                if (!alreadyOpened)
                {
                    // New board object for this request; it is only added to encoders after open
                    // has been called.
                    Encoder enc = new Encoder();

                    // Handlers are attached before open so that events raised once the board is
                    // opened reach the service.
                    enc.Attach += new AttachEventHandler(enc_Attach);
                    enc.Detach += new DetachEventHandler(enc_Detach);
                    enc.InputChange += new InputChangeEventHandler(enc_InputChange);
                    enc.PositionChange += new EncoderPositionChangeEventHandler(enc_PositionChange);

                    // No serial given: the board is opened without one and nothing is added to
                    // serialNumbers.
                    if (selectiveSubscribeRequest.Body.SerialNumber == null)
                    {
                        enc.open();
                    }
                    else
                    {
                        // Recorded before opening so that a later request with the same serial
                        // finds it and skips opening again.
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        enc.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }
                    encoders.Add(enc);
                }
            }

            // Holds this exclusive handler until the subscription manager answers, then relays
            // either its success response or its fault to the original requester.
            yield return Arbiter.Choice(notification.ResponsePort,
                delegate(SubscribeResponseType response)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(response);
                },
                delegate(W3C.Soap.Fault fault)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(fault);
                });
        }

        /// <summary>
        /// Handles HttpGet messages
        /// </summary>
        /// <param name="httpGet">the http get request</param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // Returns the current state as the HTTP response body.
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }

        /// <summary>
        /// Handles Subscribe messages
        /// </summary>
        /// <param name="subscribe">the subscribe request</param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // Plain subscription with the request's own body and no filter list built here; unlike
            // SelectiveSubscribe it opens no board.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        /// <summary>
        /// Handles Attach messages
        /// </summary>
        /// <param name="attachRequest">the attach request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
        {
            // Exclusive like the Detach, InputChange and EncoderChange handlers that touch the same
            // objects, so two boards that attach close together never build on the same old state.
            bool found = false;

            /// See if the board has been attached already
            foreach (EncoderDeviceInfo info in _state.Devices)
            {
                // Devices are matched by serial number, so a board that reattaches reuses its
                // existing entry and only has its Attached flag set again.
                if (info.SerialNumber == attachRequest.Body.Device.SerialNumber)
                {
                    info.Attached = true;
                    found = true;
                    break;
                }
            }

            // A new board is appended by swapping in a state with a device list one longer.
            if (!found)
            {
                /// Did not find a attached board, so add it

                /// create new array
                EncoderDeviceInfo[] deviceInfoList = new EncoderDeviceInfo[_state.Devices.Length + 1];
                // Copies existing entries into a list one slot longer; for two known boards the
                // new one lands at index 2.
                for (int i = 0; i < _state.Devices.Length; i++)
                {
                    deviceInfoList[i] = _state.Devices[i];
                }
                /// add new device
                deviceInfoList[_state.Devices.Length] = attachRequest.Body.Device;

                /// Update state
                PhidgetEncoderBoardsState state = new PhidgetEncoderBoardsState();
                // Only Devices is set on the new state, so any other state fields take the
                // constructor's defaults.
                state.Devices = deviceInfoList;
                _state = state;
            }

            // Serial number as text forms the filter prefix; serial 12345 gives the tag
            // "12345ATTACH".
            string prefix = attachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                // Three submissions: one unfiltered, one for subscribers to this board, and one
                // matching subscribers who gave no serial number.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest, prefix + "ATTACH"));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest, "ATTACH"));
            }
            // Acknowledges the message, which was posted from enc_Attach.
            attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles Detach messages
        /// </summary>
        /// <param name="detachRequest">the detach request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
        {
            // Every entry with a matching serial is marked detached; an unknown serial changes
            // nothing, but subscribers are still notified below.
            foreach (EncoderDeviceInfo info in _state.Devices)
            {
                if (info.SerialNumber == detachRequest.Body.Device.SerialNumber)
                {
                    info.Attached = false;
                }
            }

            // Prefix for the serial-specific tag, for example "12345DETACH".
            string prefix = detachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                // Same three-way submission as AttachHandler: unfiltered, serial plus tag, and tag
                // alone.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest, prefix + "DETACH"));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest, "DETACH"));
            }
            detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles InputChange messages
        /// </summary>
        /// <param name="inputChangeRequest">the input change request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> InputChangeHandler(InputChange inputChangeRequest)
        {
            foreach (EncoderDeviceInfo info in _state.Devices)
            {
                if (info.SerialNumber == inputChangeRequest.Body.SerialNumber)
                {
                    // Index is used directly as a position in the entry's Inputs array, so it must
                    // fall within that array.
                    info.Inputs[inputChangeRequest.Body.Index].State = inputChangeRequest.Body.State;
                }
            }

            string prefix = inputChangeRequest.Body.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest));
                // Serial-specific tag, for example serial 12345 and input 3 gives "12345I3",
                // matching SelectiveSubscribe filters built with that serial.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest, prefix + "I" + inputChangeRequest.Body.Index.ToString()));
                // Tag without serial, for example "I3", matching SelectiveSubscribe filters built
                // with no serial number.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest, "I" + inputChangeRequest.Body.Index.ToString()));
            }
            inputChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles EncoderChange messages
        /// </summary>
        /// <param name="encoderChangeRequest">the encoder change request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> EncoderChangeHandler(EncoderChange encoderChangeRequest)
        {
            foreach (EncoderDeviceInfo info in _state.Devices)
            {
                if (info.SerialNumber == encoderChangeRequest.Body.SerialNumber)
                {
                    // Stores the board's position value, not the delta, plus the event timestamp
                    // at the given encoder index.
                    info.Encoders[encoderChangeRequest.Body.Index].Position = encoderChangeRequest.Body.Value;
                    info.Encoders[encoderChangeRequest.Body.Index].TimeStamp = encoderChangeRequest.Body.TimeStamp;
                }
            }

            string prefix = encoderChangeRequest.Body.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(encoderChangeRequest.Body, DsspActions.UpdateRequest));
                // Encoder tags follow the input pattern with "E", for example "12345E0" and then
                // "E0" below.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(encoderChangeRequest.Body, DsspActions.UpdateRequest, prefix + "E" + encoderChangeRequest.Body.Index.ToString()));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(encoderChangeRequest.Body, DsspActions.UpdateRequest, "E" + encoderChangeRequest.Body.Index.ToString()));
            }
            encoderChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles SetEncoder messages
        /// </summary>
        /// <param name="setEncoderRequest">the SetEncoder  request</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetEncoderHandler(SetEncoder setEncoderRequest)
        {
            // Without a serial number the request is only valid when exactly one board has been
            // opened and exactly one device is recorded. Otherwise it is answered with a fault.
            if (setEncoderRequest.Body.SerialNumber.HasValue == false)
            {
                if (encoders.Count != 1 || _state.Devices.Length != 1)
                {
                    setEncoderRequest.ResponsePort.Post(new W3C.Soap.Fault());
                    yield break;
                }
                else
                {
                    // State entry 0 and encoder 0 are assumed to be the same board, which the
                    // single-entry check above is meant to ensure.
                    _state.Devices[0].Encoders[setEncoderRequest.Body.Index].Position = setEncoderRequest.Body.Value;
                    // Writes the value to the board object itself, not just the service state.
                    encoders[0].encoders[setEncoderRequest.Body.Index] = setEncoderRequest.Body.Value;
                }
            }
            else
            {
                // Both the state entry and an opened Encoder must carry the requested serial; if
                // no opened Encoder matches, neither is changed and success is still returned.
                foreach (EncoderDeviceInfo info in _state.Devices)
                {
                    if (info.SerialNumber == setEncoderRequest.Body.SerialNumber)
                    {
                        foreach (Encoder e in encoders)
                        {
                            if (e.SerialNumber == setEncoderRequest.Body.SerialNumber)
                            {
                                info.Encoders[setEncoderRequest.Body.Index].Position = setEncoderRequest.Body.Value;
                                e.encoders[setEncoderRequest.Body.Index] = setEncoderRequest.Body.Value;
                            }
                        }
                    }
                }
            }
            // Success reply for both branches, including one where no matching board was found.
            setEncoderRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        #endregion
    }
}
