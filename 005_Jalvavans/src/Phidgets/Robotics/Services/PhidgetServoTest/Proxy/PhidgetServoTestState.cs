/*
 * Declares the serializable state of the servo test service as its clients see it, which holds
 * only whether a servo board is attached.
 */
namespace Phidgets.Robotics.Services.PhidgetServoTest.Proxy
{
    using Microsoft.Dss.Core.Attributes;
    using System.Xml.Serialization;

    /// <summary>
    /// PhidgetServoTestState State
    /// </summary>
    [DataContract()]
    [XmlRoot("PhidgetServoTestState", Namespace = "http://schemas.phidgets.com/2006/09/phidgetservotest.html")]
    public class PhidgetServoTestState
    {
        [DataMember()]
        public bool Attached;
    }
}
