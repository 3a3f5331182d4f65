/*
 * Converts servo test state between its proxy and service types, in both directions, by building a
 * new target object and assigning only Attached from the source.
 */
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetServoTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetServoTest;

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState(object transformFrom)
        {
            // Each call builds its own target object, so the caller gets a separate instance from
            // the one passed in.
            DssCh.PhidgetServoTestState transformTo = new DssCh.PhidgetServoTestState();
            // The as cast gives null for a null or differently typed argument, and the Attached
            // read below then throws a NullReferenceException.
            TsCh.PhidgetServoTestState transformFromCasted = transformFrom as TsCh.PhidgetServoTestState;

            // Attached is the only member carried across.
            transformTo.Attached = transformFromCasted.Attached;

            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState(object transformFrom)
        {
            // This is the reverse mapping, from service state to proxy state, with the same single
            // assignment.
            TsCh.PhidgetServoTestState transformTo = new TsCh.PhidgetServoTestState();
            DssCh.PhidgetServoTestState transformFromCasted = transformFrom as DssCh.PhidgetServoTestState;

            transformTo.Attached = transformFromCasted.Attached;

            return transformTo;
        }
    }
}
