using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.DsspHttpUtilities;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.Dssp.Proxy;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.SubscriptionManager;

using Phidgets.Robotics.Services.Proxy;
using Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy;


namespace Phidgets.Robotics.Services.PhidgetTextLCDTest
{
    [Contract("http://schemas.phidgets.com/2006/09/phidgettextlcdtest.html")]
    [DisplayName("PhidgetTextLCDTest")]
    [Description("The PhidgetTextLCDTest Service")]
    public class PhidgetTextLCDTestService : DsspServiceBase
    {
        #region Service State
        /// <summary>
        /// Service State
        /// </summary>
        private TextLCDDeviceInfo _state = new TextLCDDeviceInfo();
        #endregion

        #region Transform
        /// <summary>
        /// Transform for the state
        /// </summary>
        [EmbeddedResource("Phidgets.Robotics.Services.WeltaTra.PhidgetTextLCDTest.xslt")] 
        string _transform;
        #endregion

        /// <summary>
        /// Our main operation port
        /// </summary>
        [ServicePort("/phidgettextlcdtest", AllowMultipleInstances=false)]
        PhidgetTextLCDTestOperations _mainPort = new PhidgetTextLCDTestOperations();

        #region Additional Partners Reference for PhidgetTextLCD Boards
        /// <summary>
        /// The service cannot start without this partner. If no text LCD board service exists, one
        /// is created.
        /// </summary>
        [Partner("PhidgetTextLCD", Contract = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate, Optional = false)]
        PhidgetTextLCDBoardsOperations _phidgetTextLCDPort = new PhidgetTextLCDBoardsOperations();
        #endregion

        /// <summary>
        /// A fresh subscription manager is created for each instance of this service.
        /// </summary>
        [Partner("SubMgr", Contract = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html", CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        SubscriptionManagerPort _subMgrPort = new SubscriptionManagerPort();
        /// <summary>
        /// _http Utilities Port
        /// </summary>
        private DsspHttpUtilitiesPort _httpUtilities = new DsspHttpUtilitiesPort();

        #region CONSTRUCTOR
        /// <summary>
        /// Service Constructor
        /// </summary>
        public PhidgetTextLCDTestService(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }
        #endregion

        #region STARTUP
        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            // instantiate the utilities which we'll use on our GET
            _httpUtilities = DsspHttpUtilitiesService.Create(Environment);
            // listen on the main port for requests and call the appropriate handler.
            ActivateDsspOperationHandlers(); 

            // publish the service to the local Node Directory
            DirectoryInsert();
            
            // display HTTP service Uri
            LogInfo(LogGroups.Console, "Service uri: ");
            // resubscribe to PhidgetTextLCD service
            SubscribeToTextLCD();
        }
        #endregion

        #region SUBSCRIBE TO TEXT LCD
        // This function subscribes to the PhidgetTextLCDBoards Proxy and listens for partner alerts.
        // becuase we're listening for ALL attach events change the subscription to detect only
        // PhidgetTextLCD attach events
        // IteratorHandlers are used whenever there is a delay in the handler execution. The handler does
        // not block until the task is completed, but rather iterates through the code until a yield 
        // statement is hit. The work resumes on the next iteration. 
        public void SubscribeToTextLCD()
        {
            #region Create PORTS for SELECTIVESUBSCRIBE HANDLERS
            // Create Attach Port
            PhidgetTextLCDBoardsOperations _attachport = new PhidgetTextLCDBoardsOperations();

            #region SELECTIVE SUBSCRIBE REQUEST BUILDING
            // Create SelectiveSubscribe Request 
            SelectiveSubscribeRequestType request = new SelectiveSubscribeRequestType();

            // set attach    - true if we want to receive attach events
            request.Attach = true;  
            // set detach    - true if we want to receive detach events
            request.Detach = true;
            // set the serialNumber - only receive events for this particular serial number
            // we're not setting the serial number here because we don't know it yet. If 
            // filled out will override the serial numbers in the attach handlers below. Leaving the serialNumber
            // equal to null will make it attach to all serial numbers
            request.SerialNumber = null;
          
            // subscribe to partner service and direct response to our _attachport
            LogInfo("Subscribing in PhidgetTextLCD");
            // use the SelectiveSubscribe Port
            _phidgetTextLCDPort.SelectiveSubscribe(request, _attachport);
            #endregion
            #endregion

            #region LISTEN DEFINIFION
            // Listen on the attach AND detach ports
            Activate(
            // Note that Concurrent Receive Group denotes that we are executing multiple tasks concurrently
                               Arbiter.Interleave(
                                    new TeardownReceiverGroup(),
                                        // Exlcusive means that items in this groop will be processed sequentually
                                    new ExclusiveReceiverGroup(),
                                        // Concurrent receive group means that items in this group will be processed in
                                        // parallel.
                                        new ConcurrentReceiverGroup
                                            (
                                            // PERSISTENT RECEIVE for the attach, we want to listen for other
                                            // attach events after this one.
                                            // becuase we are using an Iterator Handler (AttachHandler) instead of a
                                            // a regular handler (DetachHandler) we place the reciever in the form:
                                            // Arbiter.ReceiveWithIterator(persist, port, iterator).
                                            Arbiter.ReceiveWithIterator<Attach>(true, _attachport, AttachHandler),
                                            // PERSISTENT RECEIVE for the detach, we want to listen for other
                                            // detach events after this one.
                                            Arbiter.Receive<Detach>(true, _attachport, DetachHandler)
                                            )
                          ) 
                    );
            #endregion
        }//SubscribeToPhidgetTextLCD
        #endregion

        #region GET HANDLER
        /// <summary>
        /// Gets the service state
        /// </summary>
        /// <param name="get"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            // The live state object is posted, not a copy.
            get.ResponsePort.Post(_state);
            yield break;
        }
        #endregion

        #region HTTP GET HANDLER
        // This handler recieves HTTP GET.
        // 1. the HttpGet is itself a port. 
        // 2. We return the state and the XSLT.
        // 3. A big advantage of using HTTP over regular DSS is that you can see the
        //    the state by simply refreshing the service page in your browser after running the node
        
        #region POST SUBMISSION
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // The state is paired with the embedded XSLT so that a browser renders it as a page
            // rather than raw XML.
            HttpResponseType response = new HttpResponseType(HttpStatusCode.OK, _state, _transform);
            httpGet.ResponsePort.Post(response);

            yield break;
        }
        #endregion
        #endregion

        #region REPLACE HANDLER
        /// <summary>
        /// Handles Replace messages
        /// </summary>
        /// <param name="replace"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Replace swaps the whole state object, so any Attached flag or row text set on the
            // old object is lost. AttachHandler sets Attached only after posting its Replace, and
            // the two are not ordered.
            _state = replace.Body;
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }
        #endregion

        #region ATTACH HANDLER
        /// <summary>
        /// Handles the Attach Events
        /// <para><remarks>iterator handlers are used whenever there is a deferral of executing code. The
        /// the first time the handler is called, all lines of code up to the first yield statement are
        /// executed. This is usually a port operation. All the service state information is then cached
        /// for the second iteration where the lines of code executed are after the last yield statement.
        /// pg. 389-391 of the DSS Handbook covers iterator ports.</remarks></para>
        /// </summary>
        public IEnumerator<ITask> AttachHandler(Attach attachMessage)
        {
           // attach to the TextLCD
            yield return Arbiter.Choice(_phidgetTextLCDPort.Get(new GetRequestType()),
                delegate(State response)
                {
                    // copy the state of the device attached to the replace.Body parameter
                    Replace replace = new Replace();
                    // Only the first device of the partner state is copied, so the partner must
                    // report at least one device when an attach arrives. The Replace goes through
                    // the main port, so the exclusive ReplaceHandler swaps the state rather than
                    // this concurrent receiver doing it.
                    replace.Body = response.Devices[0];//this service is mapped onto a unique build

                    // send to the main service port for processing (ReplaceHandler)
                    // response port by default is the main service port in this case.
                    _mainPort.Post(replace);
                },
                delegate(W3C.Soap.Fault e) { });


            // set the boolean flag in the state to indicate that we're attached               
            _state.Attached = true;
        }//AttachHandler
        #endregion

        #region DETACH HANDLER

        /// <summary>
        /// Detach Handler
        /// </summary>
        /// <param name="detachMessage"></param>
        public void DetachHandler(Detach detachMessage)
        {
            // Detach only clears the flag. The row text and the device data from the last attach
            // stay in the state.
            _state.Attached = false;
        }//DetachHandler
        #endregion

        #region QUERYSTRING SUBMISSION HANDLERS
        // These handlers respond when you try to set something via a browser.

        #region HTTP POST HANDLER
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> HttpPostHandler(HttpPost httpPost)
        {
        // obtain the query info from the posted url
        NameValueCollection collection = null;
        W3C.Soap.Fault fault = null;

        // note that we're creating a Form Data Port
        ReadFormData read = new ReadFormData(httpPost.Body.Context);
        // The form body can only be read through the utilities service created in Start. Posting
        // before the yield lets this handler wait for the result without holding a thread.
        _httpUtilities.Post(read);
        yield return Arbiter.Choice(read.ResultPort, delegate(NameValueCollection items)
        {
            collection = items;
        },
        delegate(Exception e)
        {
            // fault occurred.
            fault = W3C.Soap.Fault.FromException(e);

            // log (trace) the error if for service use
            LogError(e);
        });

        // A null collection means the form read faulted, so no display request is sent and the
        // fault is reported instead.
        if (collection == null)
        {
            // report any fault to the http://server/partition response port
            ReportFault(httpPost, fault);
            yield break;
        }

        
        #region TextLCD Display Set Patch
            //Decide based on the "Operation" string in the querystring post which screen to set

            string display;

            // The browser form names the target row in its "operation" field as "display0" or
            // "display1".
            display = collection["operation"]; 

        // The loop stops at the first success or after five tries. If all five fault, the last
        // fault is kept and is what gets reported below.
        bool succeeded = false;
        // try 5 times if we don't succeed (for thread safety)
        for (int i = 0; i < 5 && !succeeded; i++)
        {
            if (fault != null)
            {
                // pause for a time to try again
                fault = null;
                // Only a retry after a faulted attempt waits, so the first try goes out at once.
                // The 100 ms pause on the timeout port suspends this iterator without blocking a
                // thread. Clearing the fault first means that once a later try succeeds, no fault
                // is left to report.
                yield return Arbiter.Receive(false, TimeoutPort(100), delegate(DateTime time) { });
            }

            SetDisplayRequestType phidrequest = new SetDisplayRequestType();

            // The same posted text is used on every try. If the field is absent, the indexer
            // yields null and that null is sent.
            phidrequest.DisplayString = collection["display"];

            // A null serial number is passed the same way as in the subscribe request, so no
            // single board is picked out.
            phidrequest.SerialNumber = null;

            // Any other operation value leaves Index at its default, so the text still goes to
            // that row rather than being rejected.
            if (display == "display0")
                {
                phidrequest.Index = 0;
                }

            if (display == "display1")
                {
                phidrequest.Index = 1;
                }

            // request the display row to show the posted text
            yield return Arbiter.Choice(_phidgetTextLCDPort.SetDisplay(
                phidrequest), delegate(DefaultUpdateResponseType response)
                {
                    // set the succeeded flag
                    succeeded = true;

                    // Index is 0 or 1 only when the operation field matched, otherwise it keeps
                    // its default. Rows must already hold an entry at that index, since it is
                    // indexed rather than grown.
                    _state.Rows[phidrequest.Index].displayString = phidrequest.DisplayString;
                },
                delegate(W3C.Soap.Fault e) { fault = e; });
        }//for loop

        #endregion

        // check to ensure if the request succeeded
        //if there was a fault, report it to the service drop port
        if (fault != null)
          ReportFault(httpPost, fault);
        else
        {
            // instantiate the return instance of the state to httpPost
            HttpResponseType response = new HttpResponseType(HttpStatusCode.OK, _state, _transform);
            // post the state of the service to the response port on the web
            httpPost.ResponsePort.Post(response);
        }
        }//HttpPostHandler
        #endregion
        #endregion

        #region REPORT FAULT
        #region REPORT FAULT
        /// <summary>
        /// Answers a failed post with its fault, so the browser gets an error and not the state page.
        /// </summary>
        /// <param name="httpPost"></param>
        /// <param name="fault"></param>
        private void ReportFault(HttpPost httpPost, W3C.Soap.Fault fault)
        {
            httpPost.ResponsePort.Post(fault);
        }
        #endregion
        #endregion

    }//PhidgetTextLCDTestService
}//PhidgetTextLCDTest
