/*
 * Turns hardware events from Phidget interface kit boards into DSS service messages and publishes
 * them to subscribers. Board callbacks only build a message and post it to _mainPort. Exclusive
 * handlers then update the shared _state device list and submit notifications through the
 * subscription manager, each tagged with topic strings such as "12345I3" or "I3". Boards are
 * opened only inside SelectiveSubscribeHandler, which records them in interfaceKits and
 * serialNumbers. Events, state changes and SetOutput writes to real hardware therefore depend on a
 * selective subscribe having happened first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

using Phidget = Phidgets.Phidget;
using InterfaceKit = Phidgets.InterfaceKit;

using submgr = Microsoft.Dss.Services.SubscriptionManager;


namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards
{
    /// <summary>
    /// Implementation class for PhidgetInterfaceKitBoards
    /// </summary>
    [Contract(Contract.Identifier)]
    [DisplayName("Phidget Interface Kit Boards")]
    [Description("The Phidget Interface Kit Boards Service")]
    public class PhidgetInterfaceKitBoards : DsspServiceBase
    {
        #region Private variables

        ///<summary>
        /// Holds the list of interface kits that are connected
        ///</summary>
        List<InterfaceKit> interfaceKits = new List<InterfaceKit>();

        /// <summary>
        /// Holds the serial numbers that are currently opened
        /// </summary>
        List<int> serialNumbers = new List<int>();

        /// <summary>
        /// Service state
        /// </summary>
        private State _state = new State();

        /// <summary>
        /// Main service port
        /// </summary>
        [ServicePort("/PhidgetInterfaceKitBoards", AllowMultipleInstances = false)]
        private PhidgetInterfaceKitBoardsOperations _mainPort = new PhidgetInterfaceKitBoardsOperations();

        /// <summary>
        /// Partner subscription manager, created with the service; every notification and
        /// subscription insert in this class goes through this port.
        /// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();

        #endregion

        /// <summary>
        /// Constructor for service 
        /// </summary>
        /// <param name="creationPort"></param>
        public PhidgetInterfaceKitBoards(DsspServiceCreationPort creationPort) :
            base(creationPort)
        {
        }

        #region Service code
        /// <summary>
        /// Start Service
        /// </summary>
        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // publish the service to the local Node Directory
            DirectoryInsert();

            // Logs the HTTP alias under which the service can be reached.
            LogInfo(LogGroups.Activation, "Service uri: " + FindServiceAliasFromScheme(Uri.UriSchemeHttp));
        }

        #region Phidget Event Handlers

        /// <summary>
        /// Runs when the board raises the event; it only copies serial, index and value into a
        /// message and posts it, so the _state change happens later in the exclusive
        /// SensorChangeHandler rather than here.
        /// </summary>
        void ifkit_SensorChange(object sender, Phidgets.Events.SensorChangeEventArgs e)
        {
            // The sender is the board that raised the event; its SerialNumber is what the handlers
            // match against _state.Devices.
            Phidget p = (Phidget)sender;
            SensorChange sensorChange = new SensorChange();
            sensorChange.Body = new SensorChangeRequestType();
            sensorChange.Body.SerialNumber = p.SerialNumber;
            sensorChange.Body.Value = e.Value;
            sensorChange.Body.Index = e.Index;
            _mainPort.Post(sensorChange);
        }
        /// <summary>
        /// Same pattern as ifkit_SensorChange, but the event's Value is stored as the output State
        /// and handled by OutputChangeHandler.
        /// </summary>
        void ifkit_OutputChange(object sender, Phidgets.Events.OutputChangeEventArgs e)
        {
            Phidget p = (Phidget)sender;
            OutputChange outputChange = new OutputChange();
            outputChange.Body = new OutputChangeRequestType();
            outputChange.Body.SerialNumber = p.SerialNumber;
            outputChange.Body.State = e.Value;
            outputChange.Body.Index = e.Index;
            _mainPort.Post(outputChange);
        }
        /// <summary>
        /// Same pattern for digital inputs; the event Value becomes the input State handled by
        /// InputChangeHandler.
        /// </summary>
        void ifkit_InputChange(object sender, Phidgets.Events.InputChangeEventArgs e)
        {
            Phidget p = (Phidget)sender;
            InputChange inputChange = new InputChange();
            inputChange.Body = new InputChangeRequestType();
            inputChange.Body.SerialNumber = p.SerialNumber;
            inputChange.Body.State = e.Value;
            inputChange.Body.Index = e.Index;
            _mainPort.Post(inputChange);
        }
        /// <summary>
        /// Builds a device snapshot from the board so DetachHandler can find it by serial number
        /// and clear its Attached flag.
        /// </summary>
        void ifkit_Detach(object sender, Phidgets.Events.DetachEventArgs e)
        {
            Detach detach = new Detach();
            detach.Body = new DetachType();
            detach.Body.Device = new InterfaceKitDeviceInfo((InterfaceKit)sender);
            _mainPort.Post(detach);
        }

        /// <summary>
        /// The snapshot built here becomes the stored device entry when AttachHandler has not seen
        /// this serial number before.
        /// </summary>
        void ifkit_Attach(object sender, Phidgets.Events.AttachEventArgs e)
        {
            Attach attach = new Attach();
            attach.Body = new AttachType();
            attach.Body.Device = new InterfaceKitDeviceInfo((InterfaceKit)sender);
            _mainPort.Post(attach);
        }
        #endregion

        #region Subscription Manager

        /// <summary>
        /// Perform a subscription to a partner service
        /// </summary>
        /// <param name="subscribe">A subscribe message</param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // Registers the subscriber with no query list, handing the request and its response
            // port straight to the subscription manager.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        /// <summary>
        /// Perform a subscription to a partner service
        /// </summary>
        /// <param name="selectiveSubscribeRequest">A selective subscribe message</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            // Prefix stays empty when no serial number is given, so queries match the any-device
            // topics; with serial 12345 and input 3 the query is "12345I3", without it "I3".
            string prefix = "";
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue)
                prefix = selectiveSubscribeRequest.Body.SerialNumber.ToString();

            // The subscriber, expiration and notification count all come from the request, so the
            // subscription manager applies the caller's limits.
            submgr.InsertSubscription insnotify = new submgr.InsertSubscription(
            new submgr.InsertSubscriptionMessage(selectiveSubscribeRequest.Body.Subscriber, selectiveSubscribeRequest.Body.Expiration, 0));
            //set the notification count
            insnotify.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;


            // One query string per requested channel, built with the same letter codes (I, O, S,
            // ATTACH, DETACH) that the change handlers use when they submit notifications.
            List<submgr.QueryType> qlist = new List<submgr.QueryType>();
            // A null list simply adds no queries for that channel type.
            if (selectiveSubscribeRequest.Body.Inputs != null)
                foreach (int input in selectiveSubscribeRequest.Body.Inputs)
                    qlist.Add(new submgr.QueryType(prefix + "I" + input.ToString()));

            if (selectiveSubscribeRequest.Body.Outputs != null)
                foreach (int output in selectiveSubscribeRequest.Body.Outputs)
                    qlist.Add(new submgr.QueryType(prefix + "O" + output.ToString()));

            if (selectiveSubscribeRequest.Body.Sensors != null)
                foreach (int sensor in selectiveSubscribeRequest.Body.Sensors)
                    qlist.Add(new submgr.QueryType(prefix + "S" + sensor.ToString()));
            if (selectiveSubscribeRequest.Body.Attach)
                qlist.Add(new submgr.QueryType(prefix + "ATTACH"));
            if (selectiveSubscribeRequest.Body.Detach)
                qlist.Add(new submgr.QueryType(prefix + "DETACH"));

            // Queries are attached before posting, since the subscription manager filters on them
            // from the moment it inserts the subscription.
            insnotify.Body.QueryList = qlist.ToArray();

            // Posted now, but the reply is awaited only after any board opening below, so opening
            // does not wait on the subscription manager.
            _submgrPort.Post(insnotify);

            //also, if you ask for a particular one, and it's not open, go ahead and open it
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue || interfaceKits.Count <= 0)
            {
                //make sure we open just 1 instance of them
                bool alreadyOpen = false;
                // Only boards opened by serial number are recorded here, so this duplicate check
                // covers only those and not a board opened with open().
                foreach (int serialNumber in serialNumbers)
                {
                    // Reading Value is reached without a serial only when no board is open yet;
                    // serialNumbers grows only together with interfaceKits, so the list is then
                    // empty and this line does not run.
                    if (serialNumber == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyOpen = true;
                        break;
                    }
                }

                if (!alreadyOpen)
                {
                    InterfaceKit ifk = new InterfaceKit();

                    // All five events are hooked up before open is called, so events from the
                    // board once it opens are routed into the message handlers.
                    ifk.Attach += new Phidgets.Events.AttachEventHandler(ifkit_Attach);
                    ifk.Detach += new Phidgets.Events.DetachEventHandler(ifkit_Detach);
                    ifk.InputChange += new Phidgets.Events.InputChangeEventHandler(ifkit_InputChange);
                    ifk.OutputChange += new Phidgets.Events.OutputChangeEventHandler(ifkit_OutputChange);
                    ifk.SensorChange += new Phidgets.Events.SensorChangeEventHandler(ifkit_SensorChange);

                    // Without a serial, open() takes whichever board is available; with one, only
                    // that board is opened and its serial is remembered first.
                    if (!selectiveSubscribeRequest.Body.SerialNumber.HasValue)
                        ifk.open();
                    else
                    {
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        ifk.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }

                    // The kit is kept in the list so SetOutputHandler can later write to its
                    // outputs.
                    interfaceKits.Add(ifk);
                }
            }


            // Relays the subscription manager's outcome, success or Fault, back to the original
            // caller, so the caller hears only after the insert finishes.
            yield return Arbiter.Choice<SubscribeResponseType, Fault>(
            insnotify.ResponsePort,
            delegate(SubscribeResponseType rsp)
            {
                selectiveSubscribeRequest.ResponsePort.Post(rsp);
            },
            delegate(Fault fault)
            {
                selectiveSubscribeRequest.ResponsePort.Post(fault);
            });
            yield break;

        }

        #endregion

        #region Http Request Handlers
        /// <summary>
        /// Handles HTTP queries
        /// </summary>
        /// <param name="httpGet">HTTP Get request</param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // Returns the whole current device state for an HTTP GET.
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }
        #endregion

        #region Phidget Handlers
        /// <summary>
        /// Gets the current state from the service. If called using HTTP, a friendly, HTML display of the service state is returned
        /// </summary>
        /// <param name="get"></param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // Concurrent with other reads; it posts the live _state object rather than a snapshot.
            get.ResponsePort.Post(_state);

            yield break;
        }


        /// <summary>
        /// Replaces the entire service state
        /// </summary>
        /// <param name="replace">The update request.</param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Replace swaps the whole state object.
            _state = replace.Body;
            // The incoming state is used as is, including its Devices array, which the change
            // handlers then search by serial number.
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles Attach
        /// </summary>
        /// <param name="attachRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
        {
            // A known serial only has its Attached flag set again; its stored entry is kept, and
            // the new snapshot from the event is not used.
            bool known = false;
            foreach (InterfaceKitDeviceInfo d in _state.Devices)
            {
                if (d.SerialNumber == attachRequest.Body.Device.SerialNumber)
                {
                    d.Attached = true;
                    known = true;
                    break;
                }
            }

            // With devices [A] and an attach from B, a two-slot array [A, B] is built and swapped
            // in as a new State.
            if (!known)
            {
                //new device - insert
                InterfaceKitDeviceInfo[] _tmp = new InterfaceKitDeviceInfo[_state.Devices.Length + 1];

                for (int i = 0; i < _state.Devices.Length; i++)
                    _tmp[i] = _state.Devices[i];

                _tmp[_state.Devices.Length] = attachRequest.Body.Device;

                // The new State carries only the grown Devices array.
                State _newState = new State();
                _newState.Devices = _tmp;
                // Assigned here, in this exclusive handler, so the next Attach builds on it.
                _state = _newState;
            }

            //notify us
            if (_submgrPort != null)
            {
                // Each notification is submitted three times: with no topic, with the
                // serial-specific topic such as "12345ATTACH", and with the any-device topic
                // "ATTACH", matching the queries SelectiveSubscribeHandler builds.
                _submgrPort.Post(new submgr.Submit(attachRequest.Body, DsspActions.UpdateRequest));

                string prefix = attachRequest.Body.Device.SerialNumber.ToString();

                //let people also subscribe to specific devices and specific operations
                _submgrPort.Post(new submgr.Submit(attachRequest.Body, DsspActions.UpdateRequest, prefix + "ATTACH"));
                _submgrPort.Post(new submgr.Submit(attachRequest.Body, DsspActions.UpdateRequest, "ATTACH"));

            }

            // The success reply is sent whether or not the device was already known.
            attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles Detach messages
        /// </summary>
        /// <param name="detachRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
        {
            // Every entry with a matching serial is marked detached; the entry stays in the array,
            // so a later Attach for the same board finds it again.
            foreach (InterfaceKitDeviceInfo d in _state.Devices)
            {
                if (d.SerialNumber == detachRequest.Body.Device.SerialNumber)
                {
                    d.Attached = false;
                }
            }
            string prefix = detachRequest.Body.Device.SerialNumber.ToString();

            //notify us
            if (_submgrPort != null)
            {
                // Same three-way submit as in AttachHandler, using the DETACH topics.
                _submgrPort.Post(new submgr.Submit(detachRequest.Body, DsspActions.UpdateRequest));

                //let people also subscribe to specific devices and specific operations
                _submgrPort.Post(new submgr.Submit(detachRequest.Body, DsspActions.UpdateRequest, prefix + "DETACH"));
                _submgrPort.Post(new submgr.Submit(detachRequest.Body, DsspActions.UpdateRequest, "DETACH"));
            }

            detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles InputChange messages
        /// </summary>
        /// <param name="inputChangeRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> InputChangeHandler(InputChange inputChangeRequest)
        {
            // Index comes from the board event and addresses the Inputs array of the stored device
            // entry; devices with other serials are left alone.
            foreach (InterfaceKitDeviceInfo d in _state.Devices)
            {
                if (d.SerialNumber == inputChangeRequest.Body.SerialNumber)
                {
                    d.Inputs[inputChangeRequest.Body.Index].State = inputChangeRequest.Body.State;
                }
            }
            string prefix = inputChangeRequest.Body.SerialNumber.ToString();

            //notify us
            if (_submgrPort != null)
            {
                _submgrPort.Post(new submgr.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest));

                // For serial 12345 and index 3 the topics are "12345I3" and "I3".
                _submgrPort.Post(new submgr.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest, prefix + "I" + inputChangeRequest.Body.Index.ToString()));
                _submgrPort.Post(new submgr.Submit(inputChangeRequest.Body, DsspActions.UpdateRequest, "I" + inputChangeRequest.Body.Index.ToString()));
            }

            // Replies with the default update response once the state change and notifications are
            // done.
            inputChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles OutputChange messages
        /// </summary>
        /// <param name="outputChangeRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> OutputChangeHandler(OutputChange outputChangeRequest)
        {
            // Mirrors InputChangeHandler for outputs; this also runs after SetOutputHandler writes
            // to a board, once the board reports the change.
            foreach (InterfaceKitDeviceInfo d in _state.Devices)
            {
                if (d.SerialNumber == outputChangeRequest.Body.SerialNumber)
                {
                    // Writes the state reported by the board into the matching stored entry, so
                    // _state follows what the hardware reports.
                    d.Outputs[outputChangeRequest.Body.Index].State = outputChangeRequest.Body.State;
                }
            }

            string prefix = outputChangeRequest.Body.SerialNumber.ToString();

            //notify us
            if (_submgrPort != null)
            {
                // Topics use the O letter code, for example "12345O2" and "O2".
                _submgrPort.Post(new submgr.Submit(outputChangeRequest.Body, DsspActions.UpdateRequest));

                _submgrPort.Post(new submgr.Submit(outputChangeRequest.Body, DsspActions.UpdateRequest, prefix + "O" + outputChangeRequest.Body.Index.ToString()));
                _submgrPort.Post(new submgr.Submit(outputChangeRequest.Body, DsspActions.UpdateRequest, "O" + outputChangeRequest.Body.Index.ToString()));
            }

            outputChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles SensorChange messages
        /// </summary>
        /// <param name="sensorChangeRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SensorChangeHandler(SensorChange sensorChangeRequest)
        {
            // Analog readings are stored as Value rather than State; the rest follows
            // InputChangeHandler.
            foreach (InterfaceKitDeviceInfo d in _state.Devices)
            {
                if (d.SerialNumber == sensorChangeRequest.Body.SerialNumber)
                {
                    // Overwrites the stored reading for that sensor index with the newest one from
                    // the board.
                    d.Sensors[sensorChangeRequest.Body.Index].Value = sensorChangeRequest.Body.Value;
                }
            }
            //notify us
            string prefix = sensorChangeRequest.Body.SerialNumber.ToString();

            if (_submgrPort != null)
            {
                // Topics use the S letter code, for example "12345S0" and "S0".
                _submgrPort.Post(new submgr.Submit(sensorChangeRequest.Body, DsspActions.UpdateRequest));

                _submgrPort.Post(new submgr.Submit(sensorChangeRequest.Body, DsspActions.UpdateRequest, prefix + "S" + sensorChangeRequest.Body.Index.ToString()));
                _submgrPort.Post(new submgr.Submit(sensorChangeRequest.Body, DsspActions.UpdateRequest, "S" + sensorChangeRequest.Body.Index.ToString()));
            }

            sensorChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Handles Setting an actual Output on one of the interface kits
        /// </summary>
        /// <param name="setOutputRequest"></param>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetOutputHandler(SetOutput setOutputRequest)
        {
            // Logged for every SetOutput request, before any checks.
            LogInfo("Got a SetOutput request in PhidgetOutputControlBoards");
			// if only one device open, and SerialNumber not set, then just set the output
			if (!setOutputRequest.Body.SerialNumber.HasValue)
			{
				// Without a serial number, the output is set only when exactly one board is open and
				// exactly one device is recorded. Anything else gives a Fault.
				if (interfaceKits.Count != 1 || _state.Devices.Length != 1)
				{
					setOutputRequest.ResponsePort.Post(new Fault());
					yield break;
				}
                // Writes both the stored state and the physical output, so _state shows the new
                // value before the board's own OutputChange event arrives.
                _state.Devices[0].Outputs[setOutputRequest.Body.Index].State = setOutputRequest.Body.State;
				interfaceKits[0].outputs[setOutputRequest.Body.Index] = setOutputRequest.Body.State;
			}
			else
			{
                // if serial number in state
                foreach (InterfaceKitDeviceInfo d in _state.Devices)
                {
                    // An output is written only when the serial is present both in _state.Devices
                    // and among the opened kits; if either is missing nothing is written, but
                    // success is still posted below.
                    if (d.SerialNumber == setOutputRequest.Body.SerialNumber)
                    {
                        // find kit in list
                        foreach (InterfaceKit ikit in interfaceKits)
                        {
                            if (ikit.SerialNumber == setOutputRequest.Body.SerialNumber)
                            {
                                d.Outputs[setOutputRequest.Body.Index].State = setOutputRequest.Body.State;
                                // Assigning through the kit's outputs indexer drives the physical
                                // output on the board.
                                ikit.outputs[setOutputRequest.Body.Index] = setOutputRequest.Body.State;
                            }
                        }
                    }
                }
			}
            // Sent for every request with a serial number, whether or not a matching board was
            // found.
            setOutputRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        #endregion
        #endregion
    }
}
