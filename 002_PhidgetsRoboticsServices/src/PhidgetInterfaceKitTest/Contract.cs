/*
 * Holds the contract identifier string that names the interface kit test service.
 */
namespace Phidgets.Robotics.Services.PhidgetInterfaceKitTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgetinterfacekittest.html";
    }
}
