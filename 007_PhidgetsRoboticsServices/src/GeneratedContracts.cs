/*
 * Declares the data contracts shared by the Phidgets robotics services: serializable holders for
 * one digital input or output state, and a Contract class with an Identifier string in the base
 * namespace and each board namespace. The types hold no logic.
 */
using System;
using soap = Microsoft.Dss.Core.DsspHttp;
using anytypens = Microsoft.Dss.Core.Attributes;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using dssphttp = Microsoft.Dss.Core.DsspHttp;
using dssp = Microsoft.Dss.Core.DsspHttp;
using txt = Microsoft.Dss.Core.DsspHttp.Utilities;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Phidgets.Robotics.Services
{

    [DataContractAttribute]
    public class DigitalInputInfo
    {
        /// <summary>
        /// Nullable, so a serialized instance can carry no state at all, distinct from true or
        /// false.
        /// </summary>
        [DataMemberAttribute]
        public Boolean? State;
    }
    [DataContractAttribute]
    public class DigitalOutputInfo
    {
        /// <summary>
        /// Follows the same nullable convention as DigitalInputInfo.State.
        /// </summary>
        [DataMemberAttribute]
        public Boolean? State;
    }
    /// <summary>
    /// Every namespace here declares a class with this same name, so callers must qualify Contract
    /// by namespace to pick the right Identifier.
    /// </summary>
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/PhidgetCommon.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards
{
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetEncoderBoards
{
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetencoderboards.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards
{
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards
{
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetServoBoards
{
    public static class Contract
    {
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetservoboards.html";
    }
}
namespace Phidgets.Robotics.Services.PhidgetTextLCDBoards
{
    public static class Contract
    {
        /// <summary>
        /// Each Identifier is a const, so its value is compiled into any assembly that reads it,
        /// and changing one means rebuilding those assemblies.
        /// </summary>
        public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html";
    }
}
