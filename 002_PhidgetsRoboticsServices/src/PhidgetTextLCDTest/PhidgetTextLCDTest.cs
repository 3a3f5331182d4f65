/*
 * Declares the text LCD test service's state contract and operation types. The state exposes a
 * single Attached flag through a property. The Get and Replace operations carry the TextLCD
 * proxy's TextLCDDeviceInfo rather than this state class. Get replies with that device info or a
 * Fault, and Replace takes one and returns the default replace response. The port also accepts
 * HttpPost besides lookup, drop and HttpGet.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using textlcd = Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy;

using Phidgets;
using Phidgets.Events;
using Microsoft.Dss.Core.DsspHttp;

namespace Phidgets.Robotics.Services.PhidgetTextLCDTest
{
    #region PhidgetTextLCDTest State Class
    /// <summary>
    /// PhidgetTextLCDTest Class
    /// </summary>    
    [DataContract]
    public class PhidgetTextLCDTestState
    {
        /// <summary>
        /// Backing store for Attached; it is not a data member, so it reaches the contract only
        /// through the property.
        /// </summary>
        private bool _attached;

        /// <summary>
        /// Serialized under the property name Attached; a new state reads false until the property
        /// is set.
        /// </summary>
        [DataMember]
        public bool Attached
        {
            get { return _attached; }
            set { _attached = value; }
        }
    }

    #endregion

    #region PhidgetTextLCDTest Main Operations Port
    /// <summary>
    /// PhidgetTextLCDTest Main Operations Port
    /// </summary>
    public class PhidgetTextLCDTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Microsoft.Dss.Core.DsspHttp.HttpGet, Microsoft.Dss.Core.DsspHttp.HttpPost>
    {
    }
    #endregion

    #region PhidgetTextLCDTest Operations
    /// <summary>
    /// PhidgetTextLCDTest Get Operation 
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<textlcd.TextLCDDeviceInfo, Fault> >
    {
    }

    /// <summary>
    /// PhidgetTextLCDTest Replace Operation 
    /// </summary>
    public class Replace : Replace<textlcd.TextLCDDeviceInfo, PortSet<DefaultReplaceResponseType, Fault> >
    {
    }
    #endregion

}
