using Microsoft.Dss.Core.Attributes;

namespace Phidgets.Robotics.Services.PhidgetEncoder
{
    /// <summary>
    /// The main contract class
    /// </summary>
    public static class Contract
    {
        /// <summary>
        /// The DSS contract identifier for the PhidgetEncoder service
        /// </summary>
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetencoder.html";
    }
}
