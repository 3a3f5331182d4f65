/*
 * Holds the contract identifier string that names the encoder test service.
 */
namespace Phidgets.Robotics.Services.PhidgetEncoderTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetencodertest.html";
    }
}
