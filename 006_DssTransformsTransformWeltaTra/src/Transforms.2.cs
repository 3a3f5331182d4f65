/*
 * Converts accelerometer test state between its proxy type and its service type, in both
 * directions, by building a new object of the target type and assigning xAxis, yAxis, zAxis and
 * Status across from the source one by one.
 */
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetAccelerometerTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetAccelerometerTest;

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState(object transformFrom)
        {
            // A fresh target object is built on every call, so the method never hands back the
            // object it was given.
            DssCh.PhidgetAccelerometerTestState transformTo = new DssCh.PhidgetAccelerometerTestState();
            // The as cast yields null when transformFrom is null or of another type, and the first
            // field read below then throws a NullReferenceException.
            TsCh.PhidgetAccelerometerTestState transformFromCasted = transformFrom as TsCh.PhidgetAccelerometerTestState;

            // Only these four members are assigned, so any other member of the target keeps the
            // value its constructor gives it.
            transformTo.xAxis = transformFromCasted.xAxis;
            transformTo.yAxis = transformFromCasted.yAxis;
            transformTo.zAxis = transformFromCasted.zAxis;
            transformTo.Status = transformFromCasted.Status;

            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState(object transformFrom)
        {
            // This is the reverse of the method above: it goes from the service state to the proxy
            // state and assigns the same four fields.
            TsCh.PhidgetAccelerometerTestState transformTo = new TsCh.PhidgetAccelerometerTestState();
            DssCh.PhidgetAccelerometerTestState transformFromCasted = transformFrom as DssCh.PhidgetAccelerometerTestState;

            transformTo.xAxis = transformFromCasted.xAxis;
            transformTo.yAxis = transformFromCasted.yAxis;
            transformTo.zAxis = transformFromCasted.zAxis;
            transformTo.Status = transformFromCasted.Status;

            // The return type is object because each method is wrapped in a Transform delegate,
            // and the caller casts the result back.
            return transformTo;
        }
    }
}
