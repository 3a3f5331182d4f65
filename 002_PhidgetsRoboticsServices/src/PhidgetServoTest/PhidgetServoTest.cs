/*
 * Declares the servo test service's state contract and operation types. The state exposes a single
 * Attached flag through a property. The Get and Replace operations, however, carry the servo
 * proxy's ServoDeviceInfo rather than this state class. Get replies with a ServoDeviceInfo or a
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

using Phidgets;
using Phidgets.Events;
using Microsoft.Dss.Core.DsspHttp;
using servo = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using phidgetservo = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;


namespace Phidgets.Robotics.Services.PhidgetServoTest
{
    #region PhidgetServoTest State Class
    /// <summary>
    /// PhidgetServoTest Class
    /// </summary>    
    [DataContract]
    public class PhidgetServoTestState
    {
        /// <summary>
        /// Backing store for Attached; it is not itself a data member, so it is serialized only
        /// through the property.
        /// </summary>
        private bool _attached;

        /// <summary>
        /// DataMember on the property puts it in the contract under the name Attached.
        /// </summary>
        [DataMember]
        public bool Attached
        {
            get { return _attached; }
            set { _attached = value; }
        }
    }

    #endregion

    #region PhidgetServoTest Main Operations Port
    /// <summary>
    /// PhidgetServoTest Main Operations Port
    /// </summary>
    public class PhidgetServoTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Microsoft.Dss.Core.DsspHttp.HttpGet, Microsoft.Dss.Core.DsspHttp.HttpPost>
    {
    }
    #endregion

    #region PhidgetServoTest Operations
    /// <summary>
    /// PhidgetServoTest Get Operation 
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<servo.ServoDeviceInfo, Fault> >
    {
    }

    /// <summary>
    /// PhidgetServoTest Replace Operation 
    /// </summary>
    public class Replace : Replace<servo.ServoDeviceInfo, PortSet<DefaultReplaceResponseType, Fault> >
    {
    }

    #endregion

}
