using System;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

using phidgetinterfacekit = Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitTest
{
    /// <summary>
    /// Test service that subscribes to the interface kit board service and keeps the latest input,
    /// output and sensor values plus the attach status, serving them through Get and as a web page.
    /// </summary>
    [DisplayName("Phidget Interface Kit Test")]
    [Description("The Phidget Interface Kit Test Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetInterfaceKitTestService : DsspServiceBase
    {
        /// <summary>
        /// The runtime fills this field with the embedded XSLT named here; HttpGetHandler passes it
        /// along so the state is rendered as a page.
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetInterfaceKitTest.xslt")]
        string _transform = null;

        PhidgetInterfaceKitTestState _state = new PhidgetInterfaceKitTestState();

        [ServicePort("/phidgetinterfacekittest", AllowMultipleInstances = false)]
        private PhidgetInterfaceKitTestOperations _mainPort = new PhidgetInterfaceKitTestOperations();

        /// <summary>
        /// UseExisting means the interface kit board service must already be running.
        /// </summary>
        [Partner("PhidgetInterfaceKit", Contract = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html", CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private phidgetinterfacekit.PhidgetInterfaceKitBoardsOperations _phidgetInterfaceKitPort = new phidgetinterfacekit.PhidgetInterfaceKitBoardsOperations();

        public PhidgetInterfaceKitTestService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }

        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // publish the service to the local Node Directory
            DirectoryInsert();

            LogInfo(LogGroups.Console, "Service uri: ");
            SubscribeToPhidgetInterfaceKit();
        }

        #region Miscellaneous Methods

        /// <summary>
        /// Asks the board service for attach, detach and every input, output and sensor change of
        /// any board, then wires up the receivers that update the state.
        /// </summary>
        public void SubscribeToPhidgetInterfaceKit()
        {
            phidgetinterfacekit.PhidgetInterfaceKitBoardsOperations notificationTarget = new phidgetinterfacekit.PhidgetInterfaceKitBoardsOperations();
            phidgetinterfacekit.SelectiveSubscribeRequestType selectiveSubscribeRequest = new phidgetinterfacekit.SelectiveSubscribeRequestType();
            selectiveSubscribeRequest.Attach = true;
            selectiveSubscribeRequest.Detach = true;
            selectiveSubscribeRequest.SerialNumber = null; // all serial numbers
            selectiveSubscribeRequest.Inputs = new List<Int32>();
            selectiveSubscribeRequest.Outputs = new List<Int32>();
            for (int i = 0; i < _state.Inputs.Length; i++)
            {
                selectiveSubscribeRequest.Inputs.Add(i);
            }
            for (int i = 0; i < _state.Outputs.Length; i++)
            {
                selectiveSubscribeRequest.Outputs.Add(i);
            }
            selectiveSubscribeRequest.Sensors = new List<Int32>();
            for (int i = 0; i < _state.Sensors.Length; i++)
            {
                selectiveSubscribeRequest.Sensors.Add(i);
            }

            LogInfo("Subscribing in PhidgetInterfaceKit");
            _phidgetInterfaceKitPort.SelectiveSubscribe(
                selectiveSubscribeRequest, notificationTarget);

            // Changes run exclusively because each one writes the state; attach and detach run
            // concurrently with each other but never alongside a change.
            Activate(Arbiter.Interleave(
                    new TeardownReceiverGroup(),
                    new ExclusiveReceiverGroup(
                        Arbiter.Receive<phidgetinterfacekit.InputChange>(true, notificationTarget, InputChangeHandler),
                        Arbiter.Receive<phidgetinterfacekit.OutputChange>(true, notificationTarget, OutputChangeHandler),
                        Arbiter.Receive<phidgetinterfacekit.SensorChange>(true, notificationTarget, SensorChangeHandler)
                    ),
                    new ConcurrentReceiverGroup(
                    Arbiter.Receive<phidgetinterfacekit.Attach>(true, notificationTarget, AttachHandler),
                    Arbiter.Receive<phidgetinterfacekit.Detach>(true, notificationTarget, DetachHandler)
                    )
                ));
        }

        #endregion

        #region Notification Handlers

        // Indexes outside the state arrays are dropped and leave the state unchanged.
        public void InputChangeHandler(phidgetinterfacekit.InputChange inputChangeMessage)
        {
            int index = inputChangeMessage.Body.Index;
            if (index >= 0 && index < _state.Inputs.Length)
                _state.Inputs[index] = inputChangeMessage.Body.State;
        }

        public void OutputChangeHandler(phidgetinterfacekit.OutputChange outputChangeMessage)
        {
            int index = outputChangeMessage.Body.Index;
            if (index >= 0 && index < _state.Outputs.Length)
                _state.Outputs[index] = outputChangeMessage.Body.State;
        }

        public void SensorChangeHandler(phidgetinterfacekit.SensorChange sensorChangeMessage)
        {
            int index = sensorChangeMessage.Body.Index;
            if (index >= 0 && index < _state.Sensors.Length)
                _state.Sensors[index] = sensorChangeMessage.Body.Value;
        }

        public void AttachHandler(phidgetinterfacekit.Attach attachMessage)
        {
            _state.Status = "Attached";
        }

        public void DetachHandler(phidgetinterfacekit.Detach detachMessage)
        {
            _state.Status = "Detached";
        }

        #endregion

        #region DSS Handlers

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(Microsoft.Dss.Core.DsspHttp.HttpGet httpGet)
        {
            Microsoft.Dss.Core.DsspHttp.HttpResponseType response = new Microsoft.Dss.Core.DsspHttp.HttpResponseType(System.Net.HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(response);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        #endregion
    }
}
