/*
 * Holds the contract identifier string that names the accelerometer test service.
 */
namespace Phidgets.Robotics.Services.PhidgetAccelerometerTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetaccelerometertest.html";
    }
}
