/*
 * Runs the motor control board service. It opens boards through the Phidgets library, keeps a
 * State with one device entry per board seen, and publishes changes through a subscription manager
 * partner. Library events on the boards become Attach, Detach, InputChange and MotorChange
 * messages posted back to the main port, so every state change passes through an exclusive handler
 * in arrival order. Those handlers update the matching device entry and submit the message under
 * topics built from the serial number and channel. SelectiveSubscribeHandler registers subscribers
 * under the same topics and opens a board when needed. SetMotorHandler writes targets both to the
 * state and to the board.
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
using Microsoft.Dss.Services.SubscriptionManager;
using Phidgets;
using Phidgets.Events;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards
{
    [DisplayName("Phidget Motor Control Boards")]
    [Description("The Phidget Motor Control Boards Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetMotorControlBoardsService : DsspServiceBase
    {
        /// <summary>
        /// Boards opened by this service, in open order; SetMotorHandler matches them to device
        /// entries by serial number.
        /// </summary>
        List<MotorControl> motorControls = new List<MotorControl>();
        /// <summary>
        /// Serial numbers that were passed to open. A board opened without one is in motorControls
        /// but not here.
        /// </summary>
        List<int> serialNumbers = new List<int>();

        State _state = new State();

        [ServicePort("/PhidgetMotorControlBoards", AllowMultipleInstances = false)]
        PhidgetMotorControlBoardsOperations _mainPort = new PhidgetMotorControlBoardsOperations();

        /// <summary>
        /// CreateAlways gives this service its own subscription manager, which holds every
        /// subscriber and its topic queries.
        /// </summary>
        [Partner("SubMgr", Contract = Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        public PhidgetMotorControlBoardsService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }

        protected override void Start()
        {
            base.ActivateDsspOperationHandlers();

            // register the service with the directory server
            base.DirectoryInsert();

            base.LogInfo(LogGroups.Activation, "Service uri: " + base.FindServiceAliasFromScheme(Uri.UriSchemeHttp));
        }

        #region Phidget event handlers

        // Board events arrive on a library thread, so each one is posted to the main port and the
        // exclusive handlers below apply it to the state.
        private void motorControl_Attach(object sender, AttachEventArgs e)
        {
            Attach attach = new Attach();
            attach.Body = new AttachType();
            // The sender is the board that raised the event; the device record is built from it
            // here, on the library thread.
            attach.Body.Device = new MotorControlDeviceInfo((MotorControl)sender);
            _mainPort.Post(attach);
        }

        private void motorControl_Detach(object sender, DetachEventArgs e)
        {
            Detach detach = new Detach();
            detach.Body = new DetachType();
            detach.Body.Device = new MotorControlDeviceInfo((MotorControl)sender);
            _mainPort.Post(detach);
        }

        private void motorControl_InputChange(object sender, InputChangeEventArgs e)
        {
            InputChange inputChange = new InputChange();
            inputChange.Body = new InputChangeRequestType();
            // The serial number is read from the sender so the handler can find this board's
            // device entry and topic prefix.
            inputChange.Body.SerialNumber = ((Phidget)sender).SerialNumber;
            inputChange.Body.Index = e.Index;
            inputChange.Body.State = e.Value;
            _mainPort.Post(inputChange);
        }

        private void motorControl_VelocityChange(object sender, VelocityChangeEventArgs e)
        {
            MotorChange motorChange = new MotorChange();
            motorChange.Body = new MotorChangeRequestType();
            motorChange.Body.SerialNumber = ((Phidget)sender).SerialNumber;
            motorChange.Body.Index = e.Index;
            // This is the velocity the board reports, kept apart from the target velocity that
            // SetMotor stores.
            motorChange.Body.CurrentVelocity = e.Velocity;
            _mainPort.Post(motorChange);
        }

        #endregion

        #region Operation handlers

        /// <summary>
        /// Concurrent because it only posts to the subscription manager and writes no field.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // Plain subscriptions carry no filter and receive only the untargeted submissions.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // Sends the state with no transform, unlike the test service, which passes an XSLT.
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Replaces the state as a whole; the boards are not reopened or reprogrammed to match
            // it.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Records the subscription under its topics and opens the board if needed. Runs
        /// exclusively because it reads and adds to motorControls and serialNumbers.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            // Topics are the serial number (empty for any board) followed by "M" and the motor
            // index, "I" and the input index, "ATTACH" or "DETACH"; the change handlers submit
            // under the same strings.
            string prefix = "";
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue)
            {
                prefix = selectiveSubscribeRequest.Body.SerialNumber.ToString();
            }
            InsertSubscription insert = new InsertSubscription(new InsertSubscriptionMessage(selectiveSubscribeRequest.Body.Subscriber, selectiveSubscribeRequest.Body.Expiration, 0));
            // NotificationCount is copied so that a limit set by the subscriber carries over to
            // the manager.
            insert.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;
            // Example: serial 12345 with Motors {0, 1} and Attach set gives the queries 12345M0,
            // 12345M1 and 12345ATTACH; with no serial number they are M0, M1 and ATTACH.
            List<QueryType> queries = new List<QueryType>();
            // A null Motors or Inputs list adds no queries for that kind of channel. With both
            // lists null and both flags false, the query list is empty.
            if (selectiveSubscribeRequest.Body.Motors != null)
            {
                foreach (int i in selectiveSubscribeRequest.Body.Motors)
                {
                    queries.Add(new QueryType(prefix + "M" + i.ToString()));
                }
            }
            if (selectiveSubscribeRequest.Body.Inputs != null)
            {
                foreach (int i in selectiveSubscribeRequest.Body.Inputs)
                {
                    queries.Add(new QueryType(prefix + "I" + i.ToString()));
                }
            }
            if (selectiveSubscribeRequest.Body.Attach)
            {
                queries.Add(new QueryType(prefix + "ATTACH"));
            }
            if (selectiveSubscribeRequest.Body.Detach)
            {
                queries.Add(new QueryType(prefix + "DETACH"));
            }
            insert.Body.QueryList = queries.ToArray();
            _submgrPort.Post(insert);

            // A board is opened only when a serial number is given or no board is open yet; later
            // requests without a serial number reuse the board already open.
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue || motorControls.Count == 0)
            {
                bool alreadyOpened = false;
                // A serial number already opened registers the subscription but opens no second
                // board.
                foreach (int serialNumber in serialNumbers)
                {
                    // When no serial number is given, this branch runs only while motorControls is
                    // empty. Every entry in serialNumbers is added together with a board, so
                    // serialNumbers is empty too and Value is never read.
                    if (serialNumber == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyOpened = true;
                        break;
                    }
                }
                if (!alreadyOpened)
                {
                    MotorControl board = new MotorControl();
                    // Handlers are wired before open so the attach is not missed.
                    board.Attach += new AttachEventHandler(motorControl_Attach);
                    board.Detach += new DetachEventHandler(motorControl_Detach);
                    board.InputChange += new InputChangeEventHandler(motorControl_InputChange);
                    board.VelocityChange += new VelocityChangeEventHandler(motorControl_VelocityChange);
                    // An open without a serial number leaves serialNumbers unchanged; only opens
                    // that name a serial number are recorded for the duplicate check above.
                    if (!selectiveSubscribeRequest.Body.SerialNumber.HasValue)
                        board.open();
                    else
                    {
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        board.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }
                    // Kept in motorControls so that SetMotorHandler can reach the board later.
                    motorControls.Add(board);
                }
            }

            // The attach message a newly opened board posts cannot be handled until this exclusive
            // handler finishes, and this handler waits on the insert response. The subscriber is
            // therefore registered before that attach is submitted. The manager's reply or fault
            // is passed on unchanged.
            yield return Arbiter.Choice(
                insert.ResponsePort,
                delegate(SubscribeResponseType rsp)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(rsp);
                },
                delegate(Fault fault)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(fault);
                }
            );
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
        {
            // A board that reattaches keeps its entry; a new one is appended to Devices.
            bool deviceFound = false;
            // Matched by serial number; the loop stops at the first match.
            foreach (MotorControlDeviceInfo device in _state.Devices)
            {
                if (device.SerialNumber == attachRequest.Body.Device.SerialNumber)
                {
                    device.Attached = true;
                    deviceFound = true;
                    break;
                }
            }
            if (!deviceFound)
            {
                // Copies into an array one slot longer; for example, three devices become four,
                // with the new board at index 3.
                MotorControlDeviceInfo[] devices = new MotorControlDeviceInfo[_state.Devices.Length + 1];
                for (int i = 0; i < _state.Devices.Length; i++)
                {
                    devices[i] = _state.Devices[i];
                }
                devices[_state.Devices.Length] = attachRequest.Body.Device;
                _state.Devices = devices;
            }

            // Example: serial 12345 is submitted untargeted, under 12345ATTACH and under ATTACH.
            SubmitAll(attachRequest.Body, attachRequest.Body.Device.SerialNumber, "ATTACH");
            attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
        {
            // A detached board stays listed with Attached false.
            foreach (MotorControlDeviceInfo device in _state.Devices)
            {
                // Every entry with that serial number is cleared, not only the first. An unknown
                // serial number changes nothing but is still submitted.
                if (device.SerialNumber == detachRequest.Body.Device.SerialNumber)
                {
                    device.Attached = false;
                }
            }

            SubmitAll(detachRequest.Body, detachRequest.Body.Device.SerialNumber, "DETACH");
            detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> InputChangeHandler(InputChange inputChangeRequest)
        {
            foreach (MotorControlDeviceInfo device in _state.Devices)
            {
                // A device without an Inputs array, or an index at or past its end, leaves the
                // state unchanged, but the notification below is still sent.
                if (device.SerialNumber == inputChangeRequest.Body.SerialNumber && device.Inputs != null && device.Inputs.Length > inputChangeRequest.Body.Index)
                {
                    device.Inputs[inputChangeRequest.Body.Index].State = inputChangeRequest.Body.State;
                }
            }

            SubmitAll(inputChangeRequest.Body, inputChangeRequest.Body.SerialNumber, "I" + inputChangeRequest.Body.Index.ToString());
            inputChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> MotorChangeHandler(MotorChange motorChangeRequest)
        {
            foreach (MotorControlDeviceInfo device in _state.Devices)
            {
                if (device.SerialNumber == motorChangeRequest.Body.SerialNumber && device.Motors != null && device.Motors.Length > motorChangeRequest.Body.Index)
                {
                    // Only CurrentVelocity is written; the target set by SetMotor stays as it was.
                    device.Motors[motorChangeRequest.Body.Index].CurrentVelocity = motorChangeRequest.Body.CurrentVelocity;
                }
            }

            // The topic is M plus the motor index, matching the M queries built in
            // SelectiveSubscribeHandler.
            SubmitAll(motorChangeRequest.Body, motorChangeRequest.Body.SerialNumber, "M" + motorChangeRequest.Body.Index.ToString());
            motorChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetMotorHandler(SetMotor setMotorRequest)
        {
            LogVerbose("Got a SetMotor request in PhidgetMotorControlBoards");

            if (setMotorRequest.Body.SerialNumber == null)
            {
                // Without a serial number only a single open and recorded board is a valid target.
                if (motorControls.Count != 1 || _state.Devices.Length != 1)
                {
                    // Faults when no board is open or more than one is, or when the state lists a
                    // different number of devices. For example, one board open with two devices
                    // recorded still faults.
                    setMotorRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                // Assumes the single open board and the single device entry are the same board.
                setMotor(setMotorRequest, motorControls[0], _state.Devices[0]);
            }
            else
            {
                // An unknown serial number changes nothing and still gets a success response.
                foreach (MotorControlDeviceInfo device in _state.Devices)
                {
                    if (device.SerialNumber == setMotorRequest.Body.SerialNumber)
                    {
                        // Both the device entry and an open board must carry the serial number; a
                        // device listed in the state but not open here is skipped.
                        foreach (MotorControl board in motorControls)
                        {
                            if (board.SerialNumber == setMotorRequest.Body.SerialNumber)
                            {
                                setMotor(setMotorRequest, board, device);
                            }
                        }
                    }
                }
            }
            // Reached on every path except the fault above, so an out-of-range motor index also
            // gets a success reply.
            setMotorRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        public void setMotor(SetMotor setMotorRequest, MotorControl board, MotorControlDeviceInfo device)
        {
            int index = setMotorRequest.Body.Index;
            // The range is checked against the state's motor array, and the board's motors are
            // indexed with the same value.
            if (device.Motors == null || index < 0 || index >= device.Motors.Length)
                return;
            // The target is kept in the state; the board reports the velocity it reaches through
            // its velocity change event.
            if (setMotorRequest.Body.Acceleration.HasValue)
            {
                // Each field is applied only when present, so a request with only Velocity leaves
                // the acceleration untouched.
                device.Motors[index].Acceleration = setMotorRequest.Body.Acceleration;
                board.motors[index].Acceleration = setMotorRequest.Body.Acceleration.Value;
            }
            if (setMotorRequest.Body.Velocity.HasValue)
            {
                device.Motors[index].TargetVelocity = setMotorRequest.Body.Velocity;
                board.motors[index].Velocity = setMotorRequest.Body.Velocity.Value;
            }
        }

        #endregion

        /// <summary>
        /// Sends a notification untargeted, to the subscribers of this board's topic and to the
        /// subscribers of the topic on any board.
        /// </summary>
        private void SubmitAll(object body, long? serialNumber, string topic)
        {
            // The first submit has no topic, so plain Subscribe clients receive it. For example,
            // serial 12345 and topic M1 then go to 12345M1 and to M1.
            _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(body, DsspActions.UpdateRequest));
            _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(body, DsspActions.UpdateRequest, serialNumber.ToString() + topic));
            _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(body, DsspActions.UpdateRequest, topic));
        }
    }
}
