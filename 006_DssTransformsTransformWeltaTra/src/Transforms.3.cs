/*
 * Converts encoder test state between its proxy type and its service type, in both directions, by
 * creating a new target object and assigning EncoderPosition and Status from the source.
 */
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetEncoderTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetEncoderTest;

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState(object transformFrom)
        {
            // Each call allocates its own target, so the result is never the incoming object.
            DssCh.PhidgetEncoderTestState transformTo = new DssCh.PhidgetEncoderTestState();
            // A null or wrongly typed transformFrom makes the cast yield null, and reading
            // EncoderPosition below then throws a NullReferenceException.
            TsCh.PhidgetEncoderTestState transformFromCasted = transformFrom as TsCh.PhidgetEncoderTestState;

            // Only these two members are carried over, and any other member of the target keeps
            // its constructed value.
            transformTo.EncoderPosition = transformFromCasted.EncoderPosition;
            transformTo.Status = transformFromCasted.Status;

            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState(object transformFrom)
        {
            // This is the reverse direction, from service state to proxy state, with the same two
            // assignments and the same null behavior.
            TsCh.PhidgetEncoderTestState transformTo = new TsCh.PhidgetEncoderTestState();
            DssCh.PhidgetEncoderTestState transformFromCasted = transformFrom as DssCh.PhidgetEncoderTestState;

            transformTo.EncoderPosition = transformFromCasted.EncoderPosition;
            transformTo.Status = transformFromCasted.Status;

            return transformTo;
        }
    }
}
