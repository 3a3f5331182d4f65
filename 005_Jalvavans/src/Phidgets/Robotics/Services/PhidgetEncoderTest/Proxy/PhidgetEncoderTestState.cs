/*
 * Declares the serializable state of the encoder test service as its clients see it: a single
 * encoder position and a status text, both sent as data members.
 */
namespace Phidgets.Robotics.Services.PhidgetEncoderTest.Proxy
{
    using Microsoft.Dss.Core.Attributes;
    using System.Xml.Serialization;

    /// <summary>
    /// PhidgetEncoderTestState State
    /// </summary>
    [DataContract()]
    [XmlRoot("PhidgetEncoderTestState", Namespace = "http://schemas.phidgets.com/2006/09/phidgetencodertest.html")]
    public class PhidgetEncoderTestState
    {
        [DataMember()]
        public int EncoderPosition;

        [DataMember()]
        public string Status;
    }
}
