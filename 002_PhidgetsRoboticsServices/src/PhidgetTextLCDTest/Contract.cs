/*
 * Holds the contract identifier string that names the text LCD test service.
 */
namespace Phidgets.Robotics.Services.PhidgetTextLCDTest
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/09/phidgettextlcdtest.html";
    }
}
