/*
 * Holds the contract identifier string that names the servo test service.
 */
namespace Phidgets.Robotics.Services.PhidgetServoTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetservotest.html";
    }
}
