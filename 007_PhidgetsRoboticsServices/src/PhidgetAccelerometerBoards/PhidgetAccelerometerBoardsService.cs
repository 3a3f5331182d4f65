using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using xml = System.Xml;
using Microsoft.Dss.Services.SubscriptionManager;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core.DsspHttpUtilities;
using Microsoft.Dss.Core.Transforms;
using System.ComponentModel;
using System.Xml.Serialization;
using PhidgetAccelerometerBoards = Phidgets.Robotics.Services.PhidgetAccelerometerBoards;
using Phidgets;
using Phidgets.Events;

namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards
{
	/// <summary>
	/// Implementation class for PhidgetAccelerometerBoardsService
	/// </summary>
	[DisplayName("Phidget Accelerometer Boards")]
	[Description("The Phidget Accelerometer Boards Service")]
	[Contract(Contract.Identifier)]
	public class PhidgetAccelerometerBoardsService : DsspServiceBase
	{
		/// <summary>
		/// Every board this service opens, whether it was opened by serial number or as "any
		/// board".
		/// </summary>
		private List<Accelerometer> accelerometers = new List<Accelerometer>();
		/// <summary>
		/// Only the serial numbers that were opened explicitly. The subscribe handler checks this
		/// list so it does not open the same board twice.
		/// </summary>
		private List<int> serialNumbers = new List<int>();
		
		/// <summary>
		/// Service state
		/// </summary>
		private PhidgetAccelerometerBoardsState _state = new PhidgetAccelerometerBoardsState();
		
		/// <summary>
		/// Main Operations Port
		/// </summary>
		[ServicePort("/phidgetaccelerometerboards", AllowMultipleInstances=false)]
		private PhidgetAccelerometerBoardsOperations _mainPort = new PhidgetAccelerometerBoardsOperations();
		
		/// <summary>
		/// Subscriptions Port
		/// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
		submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();
		
		/// <summary>
		/// Default Service Constructor
		/// </summary>
		public PhidgetAccelerometerBoardsService(DsspServiceCreationPort creationPort) : 
				base(creationPort)
		{
		}
		
		/// <summary>
		/// Service Start
		/// </summary>
		protected override void Start()
		{
			// Listen on the main port for requests and call the appropriate handler.
			base.ActivateDsspOperationHandlers();
			
			// Publish the service to the application Directory
			DirectoryInsert();
			LogInfo(LogGroups.Console, "Service uri: ");
		}
		
		/// <summary>
		/// Raised by the board library outside the CCR dispatcher. The change is posted to the main
		/// port so that the state update runs in the exclusive handler instead of on the library's
		/// thread.
		/// </summary>
		void accel_AccelerationChange(object sender, AccelerationChangeEventArgs e)
		{
			Accelerometer accel = (Accelerometer)sender;
			AccelerationChange a = new AccelerationChange();
			a.Body = new AccelerationChangeRequestType();
			a.Body.SerialNumber = accel.SerialNumber;
			a.Body.Index = e.Index;
			// The reading is taken from the board itself, using the axis index from the event.
			a.Body.Acceleration = accel.axes[e.Index].Acceleration;
			_mainPort.Post(a);
		}
		
		/// <summary>
		/// Snapshots the board at detach time and queues it for the exclusive Detach handler.
		/// </summary>
		void accel_Detach(object sender, DetachEventArgs e)
		{
			Detach d = new Detach();
			d.Body = new DetachType();
			d.Body.Device = new AccelerometerDeviceInfo((Accelerometer)sender);
			_mainPort.Post(d);
		}
		
		/// <summary>
		/// Snapshots the board at attach time. The Attach handler decides whether it is new or
		/// already known.
		/// </summary>
		void accel_Attach(object sender, AttachEventArgs e)
		{
			Attach a = new Attach();
			a.Body = new AttachType();
			a.Body.Device = new AccelerometerDeviceInfo((Accelerometer)sender);
			_mainPort.Post(a);
		}
		
		[ServiceHandler(ServiceHandlerBehavior.Concurrent)]
		public virtual IEnumerator<ITask> GetHandler(Get get)
		{
			get.ResponsePort.Post(_state);
			yield break;
		}
		
		/// <summary>
		/// Exclusive so that swapping the whole state never overlaps a handler that is reading or
		/// mutating Devices.
		/// </summary>
		[ServiceHandler(ServiceHandlerBehavior.Exclusive)]
		public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
		{
			_state = replace.Body;
			replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
			yield break;
		}

        /// <summary>
        /// Exclusive so that the open check and the additions to the two lists cannot interleave
        /// with another subscription.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            //Extended method for selective subscription to events, note the parameters
            string serial = "";
            // With no serial the prefix stays empty, so the tags become "A0", "ATTACH" and so on.
            // These match the serial-less notifications that every handler also submits. With
            // serial 12345 and axes {0, 2}, the tags are "12345A0" and "12345A2".
            if (selectiveSubscribeRequest.Body.SerialNumber != null)
                serial = selectiveSubscribeRequest.Body.SerialNumber.ToString();
            // The subscription insert is posted before the board is opened below.
            var si = new InsertSubscription(new InsertSubscriptionMessage(selectiveSubscribeRequest.Body.Subscriber, selectiveSubscribeRequest.Body.Expiration, 0));
            // The caller's notification count is carried over unchanged into the insert request.
            si.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;
            var myqueryList = new List<QueryType>();
            if (selectiveSubscribeRequest.Body.Axes != null)
            {
                foreach (int channel in selectiveSubscribeRequest.Body.Axes)
                {
                    myqueryList.Add(new QueryType(serial + "A" + channel.ToString()));
                }
            }
            if (selectiveSubscribeRequest.Body.Attach)
            {
                // Attach and detach tags are added only when the caller asked for them. An empty
                // query list is still sent.
                myqueryList.Add(new QueryType(serial + "ATTACH"));
            }
            if (selectiveSubscribeRequest.Body.Detach)
            {
                myqueryList.Add(new QueryType(serial + "DETACH"));
            }
            //Add queryList to parent SubscriptionType
            si.Body.QueryList = myqueryList.ToArray();
            // Send the insert subscription request to the subscription manager.
            _submgrPort.Post(si);
            
            // Open the requested board unless it is already open
            if (selectiveSubscribeRequest.Body.SerialNumber.HasValue || accelerometers.Count <= 0)
            {
                bool alreadyOpen = false;
                foreach (int openSerial in serialNumbers)
                {
                    if (openSerial == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyOpen = true;
                        break;
                    }
                }
                if (!alreadyOpen)
                {
                    Accelerometer accel = new Accelerometer();
                    // Handlers are wired before open so that the library's events for this board
                    // go to this service.
                    accel.Attach += new AttachEventHandler(accel_Attach);
                    accel.Detach += new DetachEventHandler(accel_Detach);
                    accel.AccelerationChange += new AccelerationChangeEventHandler(accel_AccelerationChange);
                    if (!selectiveSubscribeRequest.Body.SerialNumber.HasValue)
                    {
                        // With no serial, the library opens whichever board it finds. Nothing is
                        // recorded in serialNumbers for this case.
                        accel.open();
                    }
                    else
                    {
                        // The serial is recorded before opening, so a later subscription for the
                        // same serial skips this block.
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        accel.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }
                    accelerometers.Add(accel);
                }
            }
            
            // The subscriber gets its answer only once the subscription manager replies, whether
            // that reply is a success or a fault.
            yield return Arbiter.Choice(si.ResponsePort,
                            delegate(SubscribeResponseType rsp)
                            {
                                // Send a response to the parent back indicating that a subscription
                                // request was sent successfully.
                                selectiveSubscribeRequest.ResponsePort.Post(rsp);
                            },
                            delegate(W3C.Soap.Fault fault)
                            {
                                // Forward the fault up to the parent to handle the case where no subscriptions
                                // were sent due to an error when talking to the subscription manager.
                                selectiveSubscribeRequest.ResponsePort.Post(fault);
                            }
                        );
        }

		[ServiceHandler(ServiceHandlerBehavior.Concurrent)]
		public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
		{
			httpGet.ResponsePort.Post(new HttpResponseType(_state));
			yield break;
		}

		/// <summary>
		/// Handles Subscribe requests
		/// </summary>
		/// <param name="subscribe">the subscribe request</param>
		/// <returns></returns>
		[ServiceHandler(ServiceHandlerBehavior.Concurrent)]
		public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
		{
			// Plain subscriptions carry no query, so they receive every notification that is
			// submitted without a tag.
			SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
			yield break;
		}
		
		/// <summary>
		/// Exclusive and writes _state itself, so two boards that attach close together never build
		/// their device lists from the same old state.
		/// </summary>
		[ServiceHandler(ServiceHandlerBehavior.Exclusive)]
		public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
		{
			// A serial that is already known only has its Attached flag set. The device entry is
			// kept, including its old axis readings.
			bool found = false;
			foreach(AccelerometerDeviceInfo d in _state.Devices)
			{
				if(d.SerialNumber == attachRequest.Body.Device.SerialNumber)
				{
					d.Attached = true;
					found = true;
					break;
				}
			}
			if (!found)
			{
				//Add a new device
				AccelerometerDeviceInfo[] currentDevices = new AccelerometerDeviceInfo[_state.Devices.Length + 1];
				for(int i = 0; i < _state.Devices.Length; i++)
					currentDevices[i] = _state.Devices[i];
				currentDevices[_state.Devices.Length] = attachRequest.Body.Device;
				PhidgetAccelerometerBoardsState current = new PhidgetAccelerometerBoardsState();
				current.Devices = currentDevices;
				_state = current;
			}
			string serial = attachRequest.Body.Device.SerialNumber.ToString();
			// Each change is submitted three times: once untagged for plain subscribers, once
			// tagged with serial and event, and once with the event alone for subscribers that
			// gave no serial.
			if (_submgrPort != null)
			{
				// notify all subscribers we have a change in state
				_submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest));
				
				// we also send out an more specific message
				_submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest, serial+"ATTACH"));
				
				//update on empty qualifiers
				_submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest, "ATTACH"));
			}
			attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
			yield break;
		}
		
		[ServiceHandler(ServiceHandlerBehavior.Exclusive)]
		public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
		{
			// Devices are matched by serial. Entries are never removed on detach; they are only
			// marked as not attached.
			foreach (AccelerometerDeviceInfo d in _state.Devices) //update Attached field
				if (d.SerialNumber == detachRequest.Body.Device.SerialNumber)
					d.Attached = false;
			string serial = (detachRequest.Body.Device.SerialNumber).ToString();
			
			if (_submgrPort != null)
			{
				// notify all subscribers we have a change in state
				_submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest));
				
				// we also send out an more specific message
				_submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest, serial+"DETACH"));
				
				//update on empty qualifiers
				_submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest, "DETACH"));
			}
			detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
			yield break;
		}
		

		[ServiceHandler(ServiceHandlerBehavior.Exclusive)]
		public virtual IEnumerator<ITask> AccelerometerChangeHandler(AccelerationChange accelerometerChangeRequest)
		{
			foreach(AccelerometerDeviceInfo d in _state.Devices)
			{
				if(d.SerialNumber == accelerometerChangeRequest.Body.SerialNumber)
				{
					// Index comes from the board's event and addresses the Axes array sized from
					// the board's axis count when the device was captured.
					d.Axes[accelerometerChangeRequest.Body.Index].Acceleration = accelerometerChangeRequest.Body.Acceleration;
				}
			}
			string serial = (accelerometerChangeRequest.Body.SerialNumber).ToString();
			
			if (_submgrPort != null)
			{// notify all subscribers we have a change in state
				// The same three-way submit as for attach and detach, tagged "A" plus the axis
				// index. For serial 12345, axis 1, the tags are "12345A1" and "A1".
				_submgrPort.Post(new Submit(accelerometerChangeRequest.Body, DsspActions.UpdateRequest));
				
				// we also send out an more specific message
				_submgrPort.Post(new Submit(accelerometerChangeRequest.Body, DsspActions.UpdateRequest, serial+"A"+accelerometerChangeRequest.Body.Index.ToString()));
				
				//update on empty qualifiers
				_submgrPort.Post(new Submit(accelerometerChangeRequest.Body, DsspActions.UpdateRequest, "A"+accelerometerChangeRequest.Body.Index.ToString()));
			}
			accelerometerChangeRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
			yield break;
		}
	}
}
