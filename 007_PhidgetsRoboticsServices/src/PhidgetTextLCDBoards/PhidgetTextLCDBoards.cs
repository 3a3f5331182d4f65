/*
 * Exposes Phidget TextLCD boards as a DSS service whose state lists the known boards and their
 * display settings. A SelectiveSubscribe request registers a filtered subscription and, when
 * needed, opens a native TextLCD. That board's Attach and Detach events are turned back into
 * Attach and Detach messages on the main port. Those exclusive handlers update _state.Devices and
 * publish notifications through the subscription manager. The Set handlers look up a board by
 * serial number in both _state.Devices and the opened native list and write the same value to
 * each, so a command reaches a board only when it appears in both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core;
using W3C.Soap;
using Phidgets;
using Phidgets.Events;

namespace Phidgets.Robotics.Services.PhidgetTextLCDBoards
{
    [DisplayName("Phidget TextLCD Boards")]
    [Description("The Phidget TextLCD Boards Service")]
    [Contract(Contract.Identifier)]
    public class PhidgetTextLCDBoards : DsspServiceBase
    {
        //private State - this is where we keep track of the service's state, which can be persisted or queried
        private List<TextLCD> textlcds = new List<TextLCD>();
        /// <summary>
        /// Serial numbers passed explicitly to open. Boards opened without a serial number go into
        /// textlcds only, so later requests checking for an already opened board do not find them
        /// here.
        /// </summary>
        private List<int> serialNumbers = new List<int>();
        /// <summary>
        /// Service state returned by Get and HttpGet and changed by the exclusive handlers. Its
        /// Devices array grows on the first Attach of each serial number, and Attach and Detach
        /// never remove entries from it.
        /// </summary>
        private State _state = new State();
        
        //private ports
        //main service port
        [ServicePort("/PhidgetTextLCDBoards", AllowMultipleInstances = false)]
        private PhidgetTextLCDBoardsOperations _mainPort = new PhidgetTextLCDBoardsOperations();
        
        //publisher port
        [Partner("SubMgr", Contract = Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        //constructor
        public PhidgetTextLCDBoards(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }

        //Service Start
        protected override void Start()
        {
            // Listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers();

            // Publish the service to the local Node Directory
            DirectoryInsert();

            // display HTTP service Uri
            LogInfo(LogGroups.Activation, "Service uri: " + FindServiceAliasFromScheme(Uri.UriSchemeHttp));
        }

        private void textlcd_Error(object sender, ErrorEventArgs e)
        {
            
        }
        /// <summary>
        /// Runs when the native library reports a board removed. Rather than changing _state here,
        /// it posts a Detach message, so the change is made by the exclusive DetachHandler and is
        /// serialized with the other state-changing handlers.
        /// </summary>
        private void textlcd_Detach(object sender, DetachEventArgs e)
        {
            Detach detachRequest = new Detach();
            detachRequest.Body = new DetachType();
            // The device info is built from the native board that raised the event, so the message
            // carries the serial number DetachHandler matches on.
            detachRequest.Body.Device = new TextLCDDeviceInfo((TextLCD)sender);
            _mainPort.Post(detachRequest);
        }
        /// <summary>
        /// Mirror of textlcd_Detach: the attach event becomes an Attach message, and AttachHandler
        /// records the board in _state and publishes the notifications.
        /// </summary>
        private void textlcd_Attach(object sender, AttachEventArgs e)
        {
            Attach attachRequest = new Attach();
            attachRequest.Body = new AttachType();
            attachRequest.Body.Device = new TextLCDDeviceInfo((TextLCD)sender);
            _mainPort.Post(attachRequest);
        }

        /// <summary>
        /// Plain subscriptions carry no query filter, so they receive the unfiltered Submit posted
        /// by AttachHandler and DetachHandler. They open no board; in this service boards are
        /// opened only by SelectiveSubscribeHandler.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            LogInfo("Got a Subscribe request in PhidgetTextLCDBoards");
            LogVerbose("Subscribe request from: " + subscribe.Body.Subscriber);
            // call the Subscribe helper to take care of the rest of the subscribe operation
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        // service handlers
        // this service handles the standard Get/HttpGet/HttpPost verbs

        /// <summary>
        /// HTTP GET handler
        /// </summary>
        /// <param name="httpGet">the Http GET request</param>
        /// <returns>None</returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            //http get is quite simple - just return the entire state
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }

        /// <summary>
        /// SelectiveSubscribeHandler
        /// </summary>
        /// <param name="selectiveSubscribeRequest"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> SelectiveSubscribeHandler(SelectiveSubscribe selectiveSubscribeRequest)
        {
            // Registers a filtered subscription and may open a native board. The handler is
            // exclusive because it reads and appends to textlcds and serialNumbers.
            LogVerbose("Got a SelectiveSubscribe request in PhidgetTextLCDBoards");

            // An empty prefix makes the queries plain ATTACH and DETACH, which match the generic
            // Submit in AttachHandler and DetachHandler. With serial 12345 they become 12345ATTACH
            // and 12345DETACH and match only that board's notifications.
            string serialNumber = "";
            if (selectiveSubscribeRequest.Body.SerialNumber != null)
            {
                serialNumber = selectiveSubscribeRequest.Body.SerialNumber.ToString();
            }

            // Subscriber and expiration come straight from the request. The subscription manager,
            // not this service, later matches each Submit's filter against QueryList.
            InsertSubscription sub = new InsertSubscription(new InsertSubscriptionMessage(
                selectiveSubscribeRequest.Body.Subscriber, selectiveSubscribeRequest.Body.Expiration, 0));
            sub.Body.NotificationCount = selectiveSubscribeRequest.Body.NotificationCount;

            List<QueryType> queryList = new List<QueryType>();
            // Each flag adds one query. With both set, the subscriber gets both kinds of
            // notification, for the chosen board or for all boards.
            if (selectiveSubscribeRequest.Body.Attach)
            {
                queryList.Add(new QueryType(serialNumber + "ATTACH"));
            }
            if (selectiveSubscribeRequest.Body.Detach)
            {
                queryList.Add(new QueryType(serialNumber + "DETACH"));
            }
            sub.Body.QueryList = queryList.ToArray();
            // Posted without waiting. The reply is awaited at the end, after any board has been
            // opened.
            _submgrPort.Post(sub);

            // A board is opened for an explicit serial number. When no serial is given, a board is
            // opened only if none has been opened yet, so repeated serial-less subscriptions do
            // not open further boards.
            if (selectiveSubscribeRequest.Body.SerialNumber != null || textlcds.Count <= 0)
            {
                bool alreadyOpen = false;
                // Skips opening when this serial was opened before, so two subscriptions to 12345
                // create one native TextLCD with one set of event handlers.
                foreach (int serialNumberInArray in serialNumbers)
                {
                    if (serialNumberInArray == selectiveSubscribeRequest.Body.SerialNumber.Value)
                    {
                        alreadyOpen = true;
                        break;
                    }
                }
                if (!alreadyOpen)
                {
                    TextLCD textlcd = new TextLCD();
                    // Handlers are attached before open, so an Attach raised once the board is
                    // opened is caught.
                    textlcd.Attach += new AttachEventHandler(textlcd_Attach);
                    textlcd.Detach += new DetachEventHandler(textlcd_Detach);
                    textlcd.Error += new ErrorEventHandler(textlcd_Error);

                    if(selectiveSubscribeRequest.Body.SerialNumber == null)
                    {
                        // Without a serial, open is called with no argument and nothing is
                        // recorded in serialNumbers.
                        textlcd.open();
                    }
                    else
                    {
                        serialNumbers.Add((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                        textlcd.open((int)selectiveSubscribeRequest.Body.SerialNumber.Value);
                    }

                    // Added whether or not the board is present yet. It enters _state.Devices only
                    // when its Attach event has been handled.
                    textlcds.Add(textlcd);
                }
            }

            // Relays the subscription manager's outcome, either the subscribe response or a Fault,
            // to the original requester.
            yield return Arbiter.Choice(
                sub.ResponsePort,
                delegate(SubscribeResponseType rsp)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(rsp);
                },
                delegate(Fault fault)
                {
                    selectiveSubscribeRequest.ResponsePort.Post(fault);
                });
        }

        //
        // Implementation for Get
        //
        // returns the entire state XML document
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            LogVerbose("Got a Get request in PhidgetTextLCDBoards");

            get.ResponsePort.Post(_state);
            yield break;
        }

        //
        // Implementation for Replace
        //
        // Replaces whole state with incoming state
        
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            LogVerbose("Got a Replace request in PhidgetTextLCDBoards");
            // Swaps the whole state without touching textlcds or serialNumbers, and sends no
            // notification. Set handlers then act only on boards present in both the new Devices
            // array and the opened native list.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        //
        // Implementation for Attach
        //
        // You may extend the attach message to specify which motors or components you want to
        // attach to.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> AttachHandler(Attach attachRequest)
        {
            //already attached
            bool alreadyKnown = false;
            // Requires _state.Devices to be a non-null array. A reattached board that is already
            // listed is only flagged Attached again; the rest of its stored info keeps the earlier
            // values.
            foreach (TextLCDDeviceInfo Dev in _state.Devices)
            {
                if (Dev.SerialNumber == attachRequest.Body.Device.SerialNumber)
                {
                    Dev.Attached = true;
                    alreadyKnown = true;
                    break;
                }
            }

            if (!alreadyKnown)
            {
                //copy all the attached devices from _state to a new array, add the new device to the array and make it the new _state
                //this works around a problem where arrays don't serialize their values for the _state diff which is done to send notifications
                TextLCDDeviceInfo[] devArray = new TextLCDDeviceInfo[_state.Devices.Length + 1];
                for (int i = 0; i < _state.Devices.Length; i++)
                {
                    devArray[i] = _state.Devices[i];
                }
                // Example: with two listed boards the new array has length 3. Indices 0 and 1 copy
                // the old entries, and the new board goes at index 2.
                devArray[_state.Devices.Length] = attachRequest.Body.Device;
                _state.Devices = devArray;
            }

            // Three notifications go out for each attach: an unfiltered one for plain subscribers,
            // one tagged with the serial (for example 12345ATTACH), and one tagged ATTACH for
            // selective subscribers that gave no serial number.
            string serialNumber = attachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                _submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest, serialNumber + "ATTACH"));
                _submgrPort.Post(new Submit(attachRequest.Body, DsspActions.UpdateRequest, "ATTACH"));
            }

            //Send the response
            attachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        //
        // Implementation for Detach
        //
        // You may extend the detach message to specify which motors or components you want to
        // detach from.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> DetachHandler(Detach detachRequest)
        {
            // Entries stay in the array after a detach; only their Attached flag is cleared, so a
            // later Attach of the same serial finds and reuses them. The loop does not stop at the
            // first match, so every entry with that serial is cleared.
            foreach (TextLCDDeviceInfo Dev in _state.Devices)
            {
                if (Dev.SerialNumber == detachRequest.Body.Device.SerialNumber)
                {
                    Dev.Attached = false;
                }
            }


            // Same three-way publishing as AttachHandler, with DETACH in place of ATTACH in the
            // tags.
            string serialNumber = detachRequest.Body.Device.SerialNumber.ToString();
            if (_submgrPort != null)
            {
                _submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest));
                _submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest, serialNumber + "DETACH"));
                _submgrPort.Post(new Submit(detachRequest.Body, DsspActions.UpdateRequest, "DETACH"));
            }

            //Send the response
            detachRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }


        //
        // Implementation for SetDisplay
        //
        // You may extend the setDisplay message to specify which displays you want to set.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetDisplayHandler(SetDisplay setDisplayRequest)
        {
            LogVerbose("Got a setDisplay request in PhidgetTextLCDBoards");
            // With no serial number, the command is accepted only when exactly one board is opened
            // and exactly one is listed in state. Zero boards, for instance before the first
            // Attach is handled, or two boards, give a Fault reply.
            if (setDisplayRequest.Body.SerialNumber == null)
            {
                if (textlcds.Count != 1 || _state.Devices.Length != 1)
                {
                    setDisplayRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                {
                    setDisplay(setDisplayRequest, textlcds[0], _state.Devices[0]);
                }
            }
            else
            {
                // A board must match in both lists: _state.Devices supplies the stored settings
                // and textlcds the native object. If the serial matches nothing, no change is made
                // and the request still gets a success response.
                foreach (TextLCDDeviceInfo textlcd in _state.Devices)
                {
                    if (textlcd.SerialNumber == setDisplayRequest.Body.SerialNumber)
                    {
                        foreach (TextLCD nativetextlcd in textlcds)
                        {
                            if (nativetextlcd.SerialNumber == setDisplayRequest.Body.SerialNumber)
                            {
                                setDisplay(setDisplayRequest, nativetextlcd, textlcd);
                            }
                        }
                    }
                }
            }

            //Send the response
            setDisplayRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// Writes the string into the same row index of both the state copy and the native board.
        /// Index must fall within both row collections.
        /// </summary>
        public void setDisplay(SetDisplay setDisplayRequest, TextLCD nativetextlcd, TextLCDDeviceInfo textlcd)
        {
            textlcd.Rows[setDisplayRequest.Body.Index].displayString = setDisplayRequest.Body.DisplayString;
            nativetextlcd.rows[setDisplayRequest.Body.Index].DisplayString = setDisplayRequest.Body.DisplayString;
        }

        //
        // Implementation for SetCursor
        //
        // You may extend the setCursor message to specify which textlcds you want to set.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetCursorHandler(SetCursor setCursorRequest)
        {
            LogVerbose("Got a setCursor request in PhidgetTextLCDBoards");
            // Same board selection as SetDisplayHandler: a serial-less request needs exactly one
            // board in both lists, and an unmatched serial changes nothing but still gets a
            // success response.
            if (setCursorRequest.Body.SerialNumber == null)
            {
                if (textlcds.Count != 1 || _state.Devices.Length != 1)
                {
                    setCursorRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                {
                    setCursor(setCursorRequest, textlcds[0], _state.Devices[0]);
                }
            }
            else
            {
                foreach (TextLCDDeviceInfo textlcd in _state.Devices)
                {
                    if (textlcd.SerialNumber == setCursorRequest.Body.SerialNumber)
                    {
                        foreach (TextLCD nativetextlcd in textlcds)
                        {
                            if (nativetextlcd.SerialNumber == setCursorRequest.Body.SerialNumber)
                            {
                                setCursor(setCursorRequest, nativetextlcd, textlcd);
                            }
                        }
                    }
                }
            }

            //Send the response
            setCursorRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// State and hardware get the same value, which keeps what Get reports in step with the
        /// board for this setting.
        /// </summary>
        public void setCursor(SetCursor setCursorRequest, TextLCD nativetextlcd, TextLCDDeviceInfo textlcd)
        {
            textlcd.CursorOn = setCursorRequest.Body.CursorOn;
            nativetextlcd.Cursor = setCursorRequest.Body.CursorOn;
        }

        //
        // Implementation for SetCursorBlink
        //
        // You may extend the setCursorBlink message to specify which textlcds you want to set.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetCursorBlinkHandler(SetCursorBlink setCursorBlinkRequest)
        {
            LogVerbose("Got a setCursorBlink request in PhidgetTextLCDBoards");
            // Same selection rules as the other Set handlers; only the blink setting differs.
            if (setCursorBlinkRequest.Body.SerialNumber == null)
            {
                if (textlcds.Count != 1 || _state.Devices.Length != 1)
                {
                    setCursorBlinkRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                {
                    setCursorBlink(setCursorBlinkRequest, textlcds[0], _state.Devices[0]);
                }
            }
            else
            {
                foreach (TextLCDDeviceInfo textlcd in _state.Devices)
                {
                    if (textlcd.SerialNumber == setCursorBlinkRequest.Body.SerialNumber)
                    {
                        foreach (TextLCD nativetextlcd in textlcds)
                        {
                            if (nativetextlcd.SerialNumber == setCursorBlinkRequest.Body.SerialNumber)
                            {
                                setCursorBlink(setCursorBlinkRequest, nativetextlcd, textlcd);
                            }
                        }
                    }
                }
            }

            //Send the response
            setCursorBlinkRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// Copies the blink flag to both the state entry and the native board, as setCursor does
        /// for the cursor flag.
        /// </summary>
        public void setCursorBlink(SetCursorBlink setCursorBlinkRequest, TextLCD nativetextlcd, TextLCDDeviceInfo textlcd)
        {
            textlcd.CursorBlinkOn = setCursorBlinkRequest.Body.CursorBlinkOn;
            nativetextlcd.CursorBlink = setCursorBlinkRequest.Body.CursorBlinkOn;
        }

        //
        // Implementation for SetBacklight
        //
        // You may extend the setBacklight message to specify which textlcds you want to set.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetBacklightHandler(SetBacklight setBacklightRequest)
        {
            LogVerbose("Got a setBacklight request in PhidgetTextLCDBoards");
            // Same selection rules as the other Set handlers: a serial-less request needs exactly
            // one board, and an unknown serial changes nothing.
            if (setBacklightRequest.Body.SerialNumber == null)
            {
                if (textlcds.Count != 1 || _state.Devices.Length != 1)
                {
                    setBacklightRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                {
                    setBacklight(setBacklightRequest, textlcds[0], _state.Devices[0]);
                }
            }
            else
            {
                foreach (TextLCDDeviceInfo textlcd in _state.Devices)
                {
                    if (textlcd.SerialNumber == setBacklightRequest.Body.SerialNumber)
                    {
                        foreach (TextLCD nativetextlcd in textlcds)
                        {
                            if (nativetextlcd.SerialNumber == setBacklightRequest.Body.SerialNumber)
                            {
                                setBacklight(setBacklightRequest, nativetextlcd, textlcd);
                            }
                        }
                    }
                }
            }

            //Send the response
            setBacklightRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// Mirrors the backlight flag into state and onto the native board in one step, so neither
        /// side is updated alone.
        /// </summary>
        public void setBacklight(SetBacklight setBacklightRequest, TextLCD nativetextlcd, TextLCDDeviceInfo textlcd)
        {
            textlcd.BacklightOn = setBacklightRequest.Body.BacklightOn;
            nativetextlcd.Backlight = setBacklightRequest.Body.BacklightOn;
        }

        //
        // Implementation for SetContrast
        //
        // You may extend the setContrast message to specify which textlcds you want to set.
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> SetContrastHandler(SetContrast setContrastRequest)
        {
            LogVerbose("Got a setContrast request in PhidgetTextLCDBoards");
            // Same selection rules as the other Set handlers; only the contrast value is written.
            if (setContrastRequest.Body.SerialNumber == null)
            {
                if (textlcds.Count != 1 || _state.Devices.Length != 1)
                {
                    setContrastRequest.ResponsePort.Post(new Fault());
                    yield break;
                }
                else
                {
                    setContrast(setContrastRequest, textlcds[0], _state.Devices[0]);
                }
            }
            else
            {
                foreach (TextLCDDeviceInfo textlcd in _state.Devices)
                {
                    if (textlcd.SerialNumber == setContrastRequest.Body.SerialNumber)
                    {
                        foreach (TextLCD nativetextlcd in textlcds)
                        {
                            if (nativetextlcd.SerialNumber == setContrastRequest.Body.SerialNumber)
                            {
                                setContrast(setContrastRequest, nativetextlcd, textlcd);
                            }
                        }
                    }
                }
            }

            //Send the response
            setContrastRequest.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        /// <summary>
        /// The contrast value is passed through unchanged to both the state entry and the native
        /// board, with no range check here.
        /// </summary>
        public void setContrast(SetContrast setContrastRequest, TextLCD nativetextlcd, TextLCDDeviceInfo textlcd)
        {
            textlcd.Contrast = setContrastRequest.Body.Contrast;
            nativetextlcd.Contrast = setContrastRequest.Body.Contrast;
        }
    }
}
