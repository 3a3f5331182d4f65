/*
 * Marks the assembly as a DSS transform assembly and registers, for six test service state types,
 * a pair of conversion methods, one from proxy to service and one from service to proxy. The
 * static constructor calls Register, so every pair is registered before any other static member of
 * the class is used. Register passes each proxy type with its proxy-to-service method to
 * AddProxyTransform, and each service type with its service-to-proxy method to AddSourceTransform.
 * The partial class spreads these methods over several files, and this file also holds the motor
 * control pair, which assigns CurrentPower0, Input0 and Status.
 */
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetMotorControlTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetMotorControlTest;

[assembly: ServiceDeclaration(DssServiceDeclaration.Transform)]

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// A static constructor runs once per application domain, before the first access to the
        /// class, which makes sure the registrations happen without any caller having to remember
        /// to call Register.
        /// </summary>
        static Transforms()
        {
            // Register is also public, so it can be called directly, but what a second
            // registration of the same type does depends on TransformBase.
            Register();
        }

        /// <summary>
        /// Registers the proxy and source transforms of all test services
        /// </summary>
        public static void Register()
        {
            // The key is the proxy type, and the delegate converts from that type to the service
            // type, which matches the cast inside the motor control proxy-to-service method.
            AddProxyTransform(typeof(TsCh.PhidgetMotorControlTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState));
            // The key is the service type, and the delegate goes back from the service type to the
            // proxy type. Each of the six services follows the same order, proxy registration
            // first, then source, which gives twelve calls in all.
            AddSourceTransform(typeof(DssCh.PhidgetMotorControlTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState));
            // The remaining pairs use fully qualified type names instead of the TsCh and DssCh
            // aliases, because those aliases point only at the motor control namespaces in this
            // file.
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerTest.Proxy.PhidgetAccelerometerTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState));
            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerTest.PhidgetAccelerometerTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerTest_PhidgetAccelerometerTestState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerTest_Proxy_PhidgetAccelerometerTestState));
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderTest.Proxy.PhidgetEncoderTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState));
            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderTest.PhidgetEncoderTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderTest_PhidgetEncoderTestState_TO_Phidgets_Robotics_Services_PhidgetEncoderTest_Proxy_PhidgetEncoderTestState));
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDTest.Proxy.PhidgetTextLCDTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState));
            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDTest.PhidgetTextLCDTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDTest_PhidgetTextLCDTestState_TO_Phidgets_Robotics_Services_PhidgetTextLCDTest_Proxy_PhidgetTextLCDTestState));
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoTest.Proxy.PhidgetServoTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState));
            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoTest.PhidgetServoTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoTest_PhidgetServoTestState_TO_Phidgets_Robotics_Services_PhidgetServoTest_Proxy_PhidgetServoTestState));
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitTest.Proxy.PhidgetInterfaceKitTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState));
            // A new service state type needs both registrations added here, as well as its two
            // methods, or its conversion in one direction will not be found.
            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitTest.PhidgetInterfaceKitTestState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState));
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState(object transformFrom)
        {
            // The target is a new service state object, separate from the proxy object it is
            // filled from.
            DssCh.PhidgetMotorControlTestState transformTo = new DssCh.PhidgetMotorControlTestState();
            // A null or non-matching transformFrom makes this cast null, and reading CurrentPower0
            // below then throws a NullReferenceException.
            TsCh.PhidgetMotorControlTestState transformFromCasted = transformFrom as TsCh.PhidgetMotorControlTestState;

            // Only CurrentPower0, Input0 and Status are mapped, so any other member of the target
            // keeps its constructed value.
            transformTo.CurrentPower0 = transformFromCasted.CurrentPower0;
            transformTo.Input0 = transformFromCasted.Input0;
            transformTo.Status = transformFromCasted.Status;

            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlTest_PhidgetMotorControlTestState_TO_Phidgets_Robotics_Services_PhidgetMotorControlTest_Proxy_PhidgetMotorControlTestState(object transformFrom)
        {
            // This is the reverse direction, which builds a proxy state from a service state.
            TsCh.PhidgetMotorControlTestState transformTo = new TsCh.PhidgetMotorControlTestState();
            DssCh.PhidgetMotorControlTestState transformFromCasted = transformFrom as DssCh.PhidgetMotorControlTestState;

            transformTo.CurrentPower0 = transformFromCasted.CurrentPower0;
            transformTo.Input0 = transformFromCasted.Input0;
            // Status is assigned as is, the same as in every other conversion method in the class.
            transformTo.Status = transformFromCasted.Status;

            // The result comes back as object so the method matches the Transform delegate it is
            // registered with in Register.
            return transformTo;
        }
    }
}
