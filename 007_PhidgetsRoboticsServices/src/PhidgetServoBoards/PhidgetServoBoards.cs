/*
 * Wraps Phidget servo boards as a DSS service that keeps a state of known boards and their servos.
 * Native Servo objects are opened while handling SelectiveSubscribe. Their attach, detach and
 * position-change events are turned into Attach, Detach and ServoChange messages posted to the
 * service's own main port. Exclusive handlers then update the Devices array in _state and forward
 * each change to the subscription manager under filter strings built from serial number and servo
 * index. Those are the same strings SelectiveSubscribe registers as queries. SetServo writes a
 * target position into the state and also drives the matching native board.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Phidgets;
using Phidgets.Events;
using W3C.Soap;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Services.SubscriptionManager;

namespace Phidgets.Robotics.Services.PhidgetServoBoards
{
    [DisplayName("Phidget Servo Boards")]
    [Description("The Phidget Servo Boards Service")]
    [Contract("http://schemas.phidgets.com/2006/08/phidgetservoboards.html")]
    public class PhidgetServoBoards : DsspServiceBase
    {
        /// <summary>
        /// Native boards opened by SelectiveSubscribe; SetServo searches it by serial number.
        /// Entries are only ever added, never removed, including when a board detaches.
        /// </summary>
        List<Servo> servos = new List<Servo>();

        /// <summary>
        /// Runs on the Phidget library's event thread, so it does not touch _state here. Posting to
        /// _mainPort hands the change to the exclusive ServoChangeHandler, which serializes it with
        /// the other state updates.
        /// </summary>
        private void servo_PositionChange(object sender, PositionChangeEventArgs e)
            {
            Phidget servoBoard = (Phidget)sender;
            ServoChange sc = new ServoChange();
            sc.Body = new ServoChangeRequestType();
            sc.Body.SerialNumber = servoBoard.SerialNumber;
            sc.Body.CurrentPosition = e.Position;
            sc.Body.Index = e.Index;
            _mainPort.Post(sc);
            }


        private void servo_Error(object sender, ErrorEventArgs e)
        {
            //ignore errors
        }
        /// <summary>
        /// The sender is cast to Servo, so this handler only works when attached to Servo objects,
        /// as SelectiveSubscribe does.
        /// </summary>
        private void servo_Detach(object sender, DetachEventArgs e)
        {
            Detach detach = new Detach();
            detach.Body = new DetachType();
            detach.Body.Device = new ServoDeviceInfo((Servo)sender);
            _mainPort.Post(detach);
        }
        /// <summary>
        /// Builds the device description from the board that raised the event; AttachHandler then
        /// decides whether it is a new or known device.
        /// </summary>
        private void servo_Attach(object sender, AttachEventArgs e)
        {
            Attach attach = new Attach();
            attach.Body = new AttachType();
            attach.Body.Device = new ServoDeviceInfo((Servo)sender);
            _mainPort.Post(attach);
        }
        
        /// <summary>
        /// Serial numbers of boards opened with an explicit serial, used to avoid opening the same
        /// board twice. A board opened without a serial is not recorded here. Entries are added
        /// together with entries in servos.
        /// </summary>
        List<int> serialNumbers = new List<int>();

        State _state = new State();
        /// <summary>
        /// Single instance at /PhidgetServoBoards; every message posted here by the event callbacks
        /// is routed to the handlers below.
        /// </summary>
        [ServicePort("/PhidgetServoBoards",AllowMultipleInstances=false)]
        PhidgetServoBoardsOperations _mainPort = new PhidgetServoBoardsOperations();
        /// <summary>
        /// Every notification in this service is published through this subscription manager, and
        /// it also filters them using the query strings.
        /// </summary>
        [Partner("SubMgr", Contract = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html", CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort _submgrPort = new Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort();
              
        public PhidgetServoBoards(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }

        /// <summary>
        /// No boards are opened at start-up; they are opened only when a SelectiveSubscribe request
        /// arrives.
        /// </summary>
        protected override void Start()
        {
            base.ActivateDsspOperationHandlers();

            // register the service with the directory server
            base.DirectoryInsert();

            // output some additional information
            base.LogInfo(LogGroups.Activation, "Service uri: " + base.FindServiceAliasFromScheme(Uri.UriSchemeHttp));
        }

        #region Subscription handler

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            LogInfo("Got a Subscribe request in PhidgetServoBoards");
            LogVerbose("Subscribe request from: " + subscribe.Body.Subscriber);

            // A plain subscription has no query list, so it receives the unfiltered Submit that
            // each update handler posts first.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        #endregion

        #region HttpGetHandler
        /// <summary>
        /// HttpGet handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }
        #endregion

        #region SelectiveSubscribeHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            LogVerbose("Got a SelectiveSubscribe request in PhidgetServoBoards");
            // Prefix for every query string. When no serial is given it stays empty, so the
            // queries match the serial-less Submits posted by the update handlers. Example: serial
            // 12345, Servos {0, 2}, Attach true gives "12345S0", "12345S2", "12345ATTACH".
            string servoInstance = "";
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue)
            { 
             servoInstance = selectiveSubscribeRequest.Body.SerialNumber.ToString();
            }
            /* Subscribe to updates for the specified instance of the service. */
            InsertSubscription insert = (new InsertSubscription(new InsertSubscriptionMessage(selectiveSubscribeRequest.Body.Subscriber, selectiveSubscribeRequest.Body.Expiration, 0)));
            // Copied through so the subscription manager can limit how many notifications this
            // subscriber gets.
            insert.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;
            //subscribe to the selective types requested.
            List<QueryType> qt = new List<QueryType>();
            if (selectiveSubscribeRequest.Body.Servos != null)
            {
                foreach (int servoIndex in selectiveSubscribeRequest.Body.Servos)
                {
                    // Matches the subMgrSerialNumber + "S" + index filter that ServoChangeHandler
                    // submits.
                    qt.Add(new QueryType((servoInstance + "S" + servoIndex.ToString())));
                }
            }
            if (selectiveSubscribeRequest.Body.Attach)
            {
                qt.Add(new QueryType(servoInstance + "ATTACH"));
            }
            if (selectiveSubscribeRequest.Body.Detach)
            {
                qt.Add(new QueryType(servoInstance + "DETACH"));
            }
            // Attach and Detach are filtered independently, so one subscriber can ask for position
            // changes only.
            insert.Body.QueryList = qt.ToArray();


            /* Send the subscription to the subscription manager */
            _submgrPort.Post(insert);
            // A board is opened when a serial is requested, or when no serial is given and no
            // board is open yet. A later subscription without a serial reuses the existing board.
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue || servos.Count == 0)
            {
                bool alreadyConnected = false;
                // When no serial was given, servos is empty here, and so is serialNumbers, because
                // both lists grow together. The loop body then never reads the missing Value.
                foreach (int i in serialNumbers)
                {
                    if (i == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyConnected = true;
                        break;
                    }
                }
                if (!alreadyConnected)
                {
                    Servo newPhidget = new Servo();
                    newPhidget.Attach += new AttachEventHandler(servo_Attach);
                    newPhidget.Detach += new DetachEventHandler(servo_Detach);
                    newPhidget.Error += new ErrorEventHandler(servo_Error);
                    // The handlers are attached before open so that the attach event for an
                    // already-connected board is not missed.
                    newPhidget.PositionChange += new PositionChangeEventHandler(servo_PositionChange);
                    // open() without a serial lets the library pick any available servo board.
                    if (!selectiveSubscribeRequest.Body.SerialNumber.HasValue)
                        newPhidget.open();
                    else
                    {
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        newPhidget.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }
                    // Added even when a serial was given and the board is not yet attached;
                    // SetServo can then find it once its state entry exists.
                    servos.Add(newPhidget);
                }

            }
            // The subscription was posted earlier, and this handler waits for the subscription
            // manager's reply before relaying its success or fault to the caller.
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
        #endregion

        #region GetHandler
        /// <summary>
        /// Get Handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            LogVerbose("Got a Get request in PhidgetServoBoards");

            get.ResponsePort.Post(_state);
            
            yield break;
        }
        #endregion

        #region ReplaceHandler

        /// <summary>
        /// Replace handler
        /// </summary>
        /// <param name="replace"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            LogVerbose("Got a Replace request in PhidgetServoBoards");

            // Replaces the whole state. The other handlers read Devices.Length, so the new state
            // must carry a non-null Devices array.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);

            yield break;
        }

        #endregion

        #region AttachHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
        {
            bool deviceFound = false;
            // A known serial only gets its Attached flag set again, so reattaching a board never
            // duplicates its entry.
            foreach (ServoDeviceInfo deviceIter in _state.Devices)
            {
                if (deviceIter.SerialNumber == attachRequest.Body.Device.SerialNumber)
                {
                    deviceIter.Attached = true;
                    deviceFound = true;
                    break;

                }

            }
            if (!deviceFound)
            {
                //The device has not been found, so add it to the list.
                ServoDeviceInfo[] newlistdevices = new ServoDeviceInfo[_state.Devices.Length+1];
                // Grows the array by one. Example: two known devices gives a new array of length
                // 3, with the new device at index 2.
                for (int i = 0; i < _state.Devices.Length; i++)
                {
                    newlistdevices[i] = _state.Devices[i];
                }
                newlistdevices[_state.Devices.Length] = attachRequest.Body.Device;
                _state.Devices = newlistdevices;
            }
            
            string subMgrSerialNumber = attachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                // Posts three notifications: unfiltered for plain subscribers, one for subscribers
                // to this serial, and a generic "ATTACH" for selective subscribers who gave no
                // serial.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest, subMgrSerialNumber + "ATTACH"));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(attachRequest.Body, DsspActions.UpdateRequest, "ATTACH"));
            }
            attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }
        #endregion

        #region DetachHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
        {
            // Every entry with this serial is marked detached but kept in the state. An unknown
            // serial changes nothing, yet the notifications below are still sent.
            foreach (ServoDeviceInfo deviceIter in _state.Devices)
            {
                if (deviceIter.SerialNumber == detachRequest.Body.Device.SerialNumber)
                {
                    deviceIter.Attached = false;

                }
            }

        string subMgrSerialNumber = detachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                // Same three-way fan-out as AttachHandler, using "DETACH" filters.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest, subMgrSerialNumber + "DETACH"));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(detachRequest.Body, DsspActions.UpdateRequest, "DETACH"));
            }

            detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }
        #endregion

        #region ServoChangeHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ServoChangeHandler(ServoChange servoChangeRequest)
        {
            // Updates only the reported position; TargetPosition is left as SetServo last set it.
            foreach (ServoDeviceInfo deviceIter in _state.Devices)
            {
                // The length check skips events for a servo index the state entry does not
                // describe, instead of indexing past the array.
                if (deviceIter.SerialNumber == servoChangeRequest.Body.SerialNumber && deviceIter.Servos.Length > servoChangeRequest.Body.Index)
                {
                    deviceIter.Servos[servoChangeRequest.Body.Index].CurrentPosition = servoChangeRequest.Body.CurrentPosition;
                    
                }

            }
            string subMgrSerialNumber = servoChangeRequest.Body.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                // Like attach and detach, the change goes to plain subscribers, to "serial S
                // index" subscribers, and to serial-less "S index" subscribers.
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(servoChangeRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(servoChangeRequest.Body, DsspActions.UpdateRequest, subMgrSerialNumber + "S" + servoChangeRequest.Body.Index.ToString()));
                _submgrPort.Post(new Microsoft.Dss.Services.SubscriptionManager.Submit(servoChangeRequest.Body, DsspActions.UpdateRequest, "S" + servoChangeRequest.Body.Index.ToString()));
            }
            servoChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }
        #endregion

        #region SetServoHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetServoHandler(SetServo setServoRequest)
        {
            LogVerbose("Got a SetServo request in PhidgetServoBoards");

            // Without a serial the target is ambiguous, so the request is accepted only when
            // exactly one board is open and exactly one device is known. Otherwise it faults.
            if (setServoRequest.Body.SerialNumber == null)
            {
                if (servos.Count != 1 || _state.Devices.Length != 1)
                {
                    setServoRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                    setServo(setServoRequest, servos[0], _state.Devices[0]);
            }
            else
            {
                // A state entry and an open native board must both match the serial. If neither
                // matches, nothing moves, but the caller still gets a success response.
                foreach (ServoDeviceInfo deviceIter in _state.Devices)
                {
                    if (deviceIter.SerialNumber == setServoRequest.Body.SerialNumber)
                    {
                        foreach (Servo servoPhidget in servos)
                        {
                            if (servoPhidget.SerialNumber == setServoRequest.Body.SerialNumber)
                            {
                                setServo(setServoRequest, servoPhidget, deviceIter);
                            }
                        }
                    }
                }
            }
            setServoRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// The index is checked against the state entry's Servos array. A negative or out-of-range
        /// index, or a device with no servo list, returns without changing anything. The native
        /// board is then addressed with the same index.
        /// </summary>
        public void setServo(SetServo setServoRequest, Servo nativeservo, ServoDeviceInfo servo)
        {
            if (servo.Servos == null || setServoRequest.Body.Index < 0 || setServoRequest.Body.Index >= servo.Servos.Length)
                return;
            //set the target position of the internal http service
            servo.Servos[setServoRequest.Body.Index].TargetPosition = setServoRequest.Body.Position;
            //now set the native Device as well to try and drive the servo.
            //then set the target Position
            nativeservo.servos[setServoRequest.Body.Index].Position = (double)setServoRequest.Body.Position;
        }
        
        #endregion
    }
}
