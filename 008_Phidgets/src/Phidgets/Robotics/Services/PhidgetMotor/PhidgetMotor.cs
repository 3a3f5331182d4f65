using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using drive = Microsoft.Robotics.Services.Motor.Proxy;
using Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;
using Microsoft.Dss.Services.SubscriptionManager;

using y = Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;
using System;
using Phidgets.Robotics.Services.Proxy;

namespace Phidgets.Robotics.Services.PhidgetMotor
{
    [Description("The Phidget Motor Service")]
    [DisplayName("Phidget Motor")]
    [AlternateContract(Microsoft.Robotics.Services.Motor.Proxy.Contract.Identifier)]
    [Contract(Contract.Identifier)]
    public class PhidgetMotor : DsspServiceBase
    {
        private bool Initialized;

        [InitialStatePartner(Optional = true)]
        private drive.MotorState _state;

        //default port for all instances
        [ServicePort("/PhidgetMotor", AllowMultipleInstances = true)]
        private drive.MotorOperations _mainPort = new drive.MotorOperations();

        [Partner("PhidgetMotorControl", Contract = y.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate, Optional = false)]
        private PhidgetMotorControlBoardsOperations _phidgetMotorControlPort = new PhidgetMotorControlBoardsOperations();

        [Partner("SubMgr", Contract = Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways, Optional = false)]
        private SubscriptionManagerPort _subMgrPort = new SubscriptionManagerPort();
        public PhidgetMotor(DsspServiceCreationPort creationPort) : base(creationPort)
        {
        }

        private long? SerialNumber = null;

        protected override void Start()
        {            
            // Without configured state a placeholder is saved and no subscription is made; a
            // Replace with a real hardware id must follow before commands reach a board.
            if (_state == null)
            {
                _state = new drive.MotorState();
                _state.Name = "Unconfigured Motor";
                // Id 0 leaves both the serial number and the motor index at 0.
                _state.HardwareIdentifier = 0;                
                _state.PowerScalingFactor = 100.0;
                
                SaveState(_state);
            }
            else
            {
                // Configured state subscribes at once, so Replace is rejected afterwards.
                SerialNumber = ParseSerialNumber(_state.HardwareIdentifier);
                SubscribeToPhidgetMotorControl();
            }           
            
            ActivateDsspOperationHandlers();
            
            // publish the service to the local service directory
            DirectoryInsert();

            //display HTTP service Uri 
            LogInfo(LogGroups.Activation, "Service uri: " + base.FindServiceAliasFromScheme(System.Uri.UriSchemeHttp));
        }

        public void SubscribeToPhidgetMotorControl()
        {
            //Create notification port to allow communication with phidget service
            PhidgetMotorControlBoardsOperations _notificationPort = new PhidgetMotorControlBoardsOperations();

            //Subscribe to Phidget Motor Control Board events
            y.SelectiveSubscribeRequestType request = new SelectiveSubscribeRequestType();
            request.Attach = true;
            request.Detach = true;
            // A null serial number subscribes without naming a board; the attach handler may then
            // fill it in.
            request.SerialNumber = SerialNumber;
            request.Motors = new List<int>();
            // Only the configured motor's index is requested, so change events for other motors on
            // the board are not delivered here.
            request.Motors.Add(_state.HardwareIdentifier % 100);

            LogInfo("Subscribing in PhidgetMotor");
            // Set as the request goes out, so a second Replace cannot subscribe again before the
            // board answers; a fault clears it, so a Replace can still reconfigure and retry.
            Initialized = true;
            Activate(Arbiter.Choice(
                _phidgetMotorControlPort.SelectiveSubscribe(request, _notificationPort),
                delegate(SubscribeResponseType Rsp)
                {
                    //Attain Event Ports for Phidget Servives
                    Activate(Arbiter.Receive<Attach>(true, _notificationPort, AttachHandler));
                    Activate(Arbiter.Receive<Detach>(true, _notificationPort, DetachHandler));
                    Activate(Arbiter.Receive<MotorChange>(true, _notificationPort, MotorChangeHandler));
                },
                delegate(W3C.Soap.Fault F)
                {
                    Initialized = false;
                    LogError("Subscription failed");
                }
            ));
        }

        /// <summary>
        /// Get Handler
        /// </summary>
        /// <param name="get"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(drive.Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Replace Handler
        /// </summary>
        /// <param name="replace"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(drive.Replace replace)
        {
            // Once a board subscription has gone out (and not failed) the id can no longer change,
            // because the existing subscription keeps the old serial number and index.
            if (Initialized)
            {
                LogError("Already subscribed");
                throw new System.InvalidOperationException();
            }

            _state = replace.Body;
            // State is saved and the reply posted before subscribing, so the caller is answered
            // even if the subscription later fails.
            SaveState(_state);

            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);

            SerialNumber = ParseSerialNumber(_state.HardwareIdentifier);
            SubscribeToPhidgetMotorControl();
            
            yield break;
        }

        public void AttachHandler(Attach attachMessage)
        {
            LogInfo("Got Attach in PhidgetMotor");
            // A serial number parsed from the configured id takes precedence; only when none was
            // configured is the first attached board adopted.
            if (!SerialNumber.HasValue)
                SerialNumber = attachMessage.Body.Device.SerialNumber;
        }

        public void DetachHandler(Detach detachMessage)
        {
            LogInfo("Got Detach in PhidgetMotor");
        }

        public void MotorChangeHandler(MotorChange motorChangeMessage)
        {
            // Inverse of the scaling in SetMotorPowerHandler, so velocity 50 with factor 100.0
            // reports power 0.5; this reads the velocity value without a null check.
            _state.CurrentPower = motorChangeMessage.Body.CurrentVelocity.Value / _state.PowerScalingFactor;
            
            LogInfo("Motor " + motorChangeMessage.Body.Index.ToString() + " Speed Changed to " + motorChangeMessage.Body.CurrentVelocity);
        }

        /// <summary>
        /// Set Power Handler
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SetMotorPowerHandler(drive.SetMotorPower setmotorpower)
        {
            SetMotorRequestType request = new SetMotorRequestType();
            // Power is scaled to an integer board velocity; with the default factor 100.0, a
            // target power of 0.5 becomes velocity 50 and -0.257 rounds to -26.
            request.Velocity = (int)Math.Round(setmotorpower.Body.TargetPower * _state.PowerScalingFactor);
            // The hardware id is the serial number followed by a two-digit motor index, so id
            // 1234503 gives index 3 on board 12345.
            request.Index = (_state.HardwareIdentifier % 100); //necessary to remove serial number from id
            request.SerialNumber = SerialNumber;

            // The caller gets the board's answer, a fault included.
            yield return Arbiter.Choice(_phidgetMotorControlPort.SetMotor(request),
                delegate(DefaultUpdateResponseType response) { setmotorpower.ResponsePort.Post(response); },
                delegate(W3C.Soap.Fault fault) { setmotorpower.ResponsePort.Post(fault); });
            
            yield break;
        }

        /// <summary>
        /// Extract the Board's Serialnumber from the id used by the Motor Service composite data type,
        /// which is the Serialnumber concatenated with the two-digit motor index.
        /// Returns null when the id holds no serial number.
        /// </summary>
        /// <returns></returns>
        public long? ParseSerialNumber(int id)
        {
            // Integer division drops the two index digits; an id below 100 yields 0, which is
            // reported as null so callers can address whichever board attaches.
            long? i = id / 100;
            if (i == 0)
                i = null;
            return i;
        }
    }
}
