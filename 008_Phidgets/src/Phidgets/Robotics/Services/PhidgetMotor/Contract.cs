using Microsoft.Dss.Core.Attributes;

namespace Phidgets.Robotics.Services.PhidgetMotor
{
    /// <summary>
    /// The main contract class
    /// </summary>
    public static class Contract
    {
        /// <summary>
        /// The DSS contract identifier for the PhidgetMotor service
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetmotor.html";
    }
}
