/*
 * Defines the accelerometer test service's data contract and its DSS operation port. The state
 * holds the latest X, Y and Z acceleration readings and a status text, which the service updates
 * from partner notifications. The port accepts the default lookup and drop, Get, Replace and
 * HttpGet. Get replies with the whole state or a Fault. Replace takes a complete state object and
 * replies with the default replace response or a Fault.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Ccr.Core;
using W3C.Soap;


namespace Phidgets.Robotics.Services.PhidgetAccelerometerTest
{
    #region PhidgetAccelerometerTest State Class
    /// <summary>
    /// PhidgetAccelerometerTest Class
    /// </summary>
    [DataContract]
    public class PhidgetAccelerometerTestState
    {
        /// <summary>
        /// Last acceleration reported for axis index 0; stays 0 until the first change notification
        /// for that axis arrives.
        /// </summary>
        [DataMember]
        public double xAxis;
        [DataMember]
        public double yAxis;
        [DataMember]
        public double zAxis;

        /// <summary>
        /// Starts as "Uninitialized" and becomes "Attached" or "Detached" only when the service
        /// receives a board attach or detach notification.
        /// </summary>
        [DataMember]
        public string Status = "Uninitialized";

    }
    #endregion

    #region PhidgetAccelerometerTest Main Operations Port
    /// <summary>
    /// PhidgetAccelerometerTest Main Operations Port
    /// </summary>
    [ServicePort()]
    public class PhidgetAccelerometerTestOperations : PortSet<
        DsspDefaultLookup, 
        DsspDefaultDrop, 
        Get,
        Replace,
        Microsoft.Dss.Core.DsspHttp.HttpGet
    >
    {
    }
    #endregion

    #region PhidgetAccelerometerTest Operations
    /// <summary>
    /// PhidgetAccelerometerTest Get Operation 
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<PhidgetAccelerometerTestState, Fault> >
    {
        /// <summary>
        /// PhidgetAccelerometerTest Get Operation
        /// </summary>
        public Get()
        {
        }
    }

    /// <summary>
    /// PhidgetAccelerometerTest Replace Operation 
    /// </summary>
    public class Replace : Replace<PhidgetAccelerometerTestState, PortSet<DefaultReplaceResponseType, Fault> >
    {
        /// <summary>
        /// PhidgetAccelerometerTest Replace Operation 
        /// </summary>
        public Replace()
        {
        }
    }
    #endregion
}
