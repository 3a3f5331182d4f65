/*
 * Converts servo state and power-request messages between the Phidgets servo service types and
 * their Proxy counterparts. Each static method takes an object and casts it to one concrete type.
 * It then builds a new instance of the matching type and assigns its fields one at a time.
 * Register passes these methods to the TransformBase registration calls, keyed by the input type,
 * and the static constructor runs Register before the class is first used.
 */
using System;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;

namespace Dss.Transforms.TransformBrivaTor
{
    public class Transforms : TransformBase
    {
        /// <summary>
        /// Converts in the Proxy-to-service direction. Only Position, Identifier and Name are
        /// carried over, so any other member of ServoState keeps the value the constructor gives
        /// it. The input must be a Proxy ServoState: the as-cast yields null for any other object
        /// or for null, and the first field read then throws NullReferenceException.
        /// </summary>
        public static System.Object Transform_Phidgets_Robotics_Services_PhidgetServo_Proxy_ServoState_TO_Phidgets_Robotics_Services_PhidgetServo_ServoState(System.Object transformFrom)
        {
            Phidgets.Robotics.Services.PhidgetServo.ServoState transformTo = new Phidgets.Robotics.Services.PhidgetServo.ServoState();
            Phidgets.Robotics.Services.PhidgetServo.Proxy.ServoState transformFromCopy = (transformFrom as Phidgets.Robotics.Services.PhidgetServo.Proxy.ServoState);

            transformTo.Position = transformFromCopy.Position;
            transformTo.Identifier = transformFromCopy.Identifier;
            transformTo.Name = transformFromCopy.Name;

            return transformTo;
        }

        /// <summary>
        /// Mirrors the method above, from the service ServoState back to the Proxy type, with the
        /// same three members and the same requirement on the input type.
        /// </summary>
        public static System.Object Transform_Phidgets_Robotics_Services_PhidgetServo_ServoState_TO_Phidgets_Robotics_Services_PhidgetServo_Proxy_ServoState(System.Object transformFrom)
        {
            Phidgets.Robotics.Services.PhidgetServo.Proxy.ServoState transformTo = new Phidgets.Robotics.Services.PhidgetServo.Proxy.ServoState();
            Phidgets.Robotics.Services.PhidgetServo.ServoState transformFromCopy = (transformFrom as Phidgets.Robotics.Services.PhidgetServo.ServoState);

            transformTo.Position = transformFromCopy.Position;
            transformTo.Identifier = transformFromCopy.Identifier;
            transformTo.Name = transformFromCopy.Name;

            return transformTo;
        }

        /// <summary>
        /// Only TargetPower is carried over. An input of any other type makes that assignment throw
        /// NullReferenceException.
        /// </summary>
        public static System.Object Transform_Phidgets_Robotics_Services_PhidgetServo_Proxy_SetServoPowerRequest_TO_Phidgets_Robotics_Services_PhidgetServo_SetServoPowerRequest(System.Object transformFrom)
        {
            Phidgets.Robotics.Services.PhidgetServo.SetServoPowerRequest transformTo = new Phidgets.Robotics.Services.PhidgetServo.SetServoPowerRequest();
            Phidgets.Robotics.Services.PhidgetServo.Proxy.SetServoPowerRequest transformFromCopy = (transformFrom as Phidgets.Robotics.Services.PhidgetServo.Proxy.SetServoPowerRequest);

            transformTo.TargetPower = transformFromCopy.TargetPower;

            return transformTo;
        }

        /// <summary>
        /// Reverses the power-request transform above and returns a Proxy SetServoPowerRequest.
        /// </summary>
        public static System.Object Transform_Phidgets_Robotics_Services_PhidgetServo_SetServoPowerRequest_TO_Phidgets_Robotics_Services_PhidgetServo_Proxy_SetServoPowerRequest(System.Object transformFrom)
        {
            Phidgets.Robotics.Services.PhidgetServo.Proxy.SetServoPowerRequest transformTo = new Phidgets.Robotics.Services.PhidgetServo.Proxy.SetServoPowerRequest();
            Phidgets.Robotics.Services.PhidgetServo.SetServoPowerRequest transformFromCopy = (transformFrom as Phidgets.Robotics.Services.PhidgetServo.SetServoPowerRequest);

            transformTo.TargetPower = transformFromCopy.TargetPower;

            return transformTo;
        }

        static Transforms()
        {  // registers at least on class intialization even if caller doesn't
            Register();
        }

        /// <summary>
        /// The four calls form two pairs. Each AddProxyTransform is keyed by a Proxy type and names
        /// the method that produces the service type. Each AddSourceTransform is keyed by a service
        /// type and names the reverse method, so every message type gets a converter in both
        /// directions.
        /// </summary>
        public static void Register()
        {
            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServo.Proxy.ServoState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServo_Proxy_ServoState_TO_Phidgets_Robotics_Services_PhidgetServo_ServoState));

            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServo.ServoState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServo_ServoState_TO_Phidgets_Robotics_Services_PhidgetServo_Proxy_ServoState));

            AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServo.Proxy.SetServoPowerRequest), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServo_Proxy_SetServoPowerRequest_TO_Phidgets_Robotics_Services_PhidgetServo_SetServoPowerRequest));

            AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServo.SetServoPowerRequest), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServo_SetServoPowerRequest_TO_Phidgets_Robotics_Services_PhidgetServo_Proxy_SetServoPowerRequest));

        }
    }
}
