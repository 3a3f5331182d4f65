/*
 * Converts text LCD test state between its proxy and service types, in both directions, by
 * creating a new target and assigning only its Attached member.
 */
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetTextLCDTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetTextLCDTest;

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState(object transformFrom)
        {
            // A new target is created per call rather than reusing the source object.
            DssCh.PhidgetTextLCDTestState transformTo = new DssCh.PhidgetTextLCDTestState();
            // If transformFrom is null or not the proxy state type, this cast gives null and
            // reading Attached below throws a NullReferenceException.
            TsCh.PhidgetTextLCDTestState transformFromCasted = transformFrom as TsCh.PhidgetTextLCDTestState;

            // Attached is the only member mapped, so any other member of the target stays at its
            // constructed value.
            transformTo.Attached= transformFromCasted.Attached;

            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState(object transformFrom)
        {
            // This is the reverse direction, from service state to proxy state, and it maps only
            // Attached in the same way.
            TsCh.PhidgetTextLCDTestState transformTo = new TsCh.PhidgetTextLCDTestState();
            DssCh.PhidgetTextLCDTestState transformFromCasted = transformFrom as DssCh.PhidgetTextLCDTestState;

            transformTo.Attached= transformFromCasted.Attached;

            return transformTo;
        }
    }
}
