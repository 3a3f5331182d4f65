// ===
// Auto generated Transforms. 
// Do not modify.
// ===

namespace Dss.Transforms.TransformObsaRia
{
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.Transforms;
    using AccelerometerBoardProxy = Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy;
    using MyAccelerometerBoardProxy = Phidgets.Robotics.Services.PhidgetAccelerometerBoards;
    using DeviceProxy = Phidgets.Robotics.Services.Proxy;
    using Device = Phidgets.Robotics.Services.PhidgetDeviceInfo;
    using ServoBoardProxy = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
    using MyServoBoardProxy = Phidgets.Robotics.Services.PhidgetServoBoards;
    using TextLCDBoardProxy = Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy;
    using MyTextLCDBoardProxy = Phidgets.Robotics.Services.PhidgetTextLCDBoards;
    using MotorControlBoardProxy = Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;
    using MyMotorControlBoardProxy = Phidgets.Robotics.Services.PhidgetMotorControlBoards;
    using InputProxy = Phidgets.Robotics.Services.Proxy;
    using Input = Phidgets.Robotics.Services.DigitalInputInfo;
    using MyInputProxy = Phidgets.Robotics.Services;
    using EncoderBoardProxy = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;
    using MyEncoderBoardProxy = Phidgets.Robotics.Services.PhidgetEncoderBoards;
    using InterfaceKitProxy = Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy;
    using MyInterfaceKitProxy = Phidgets.Robotics.Services.PhidgetInterfaceKitBoards;
    using OutputProxy = Phidgets.Robotics.Services.Proxy;
    using Output = Phidgets.Robotics.Services.DigitalOutputInfo;
    
    
    /// <summary>
    /// The Transforms class
    /// </summary>
    public class Transforms : TransformBase
    {
        /// <summary>
        /// Converts Phidgets board service types between their proxy classes and their service-side
        /// classes, with one static method per direction for each type. Every method creates a
        /// fresh target object, casts its object argument with as, assigns scalar members directly,
        /// rebuilds arrays slot by slot through the matching element method and copies int lists
        /// into new lists. State types nest from state to device info to per-channel info, so one
        /// top-level call walks the whole tree. The static constructor calls Register, which hands
        /// each method to TransformBase keyed by the type that method reads.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_PhidgetAccelerometerBoardsState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_PhidgetAccelerometerBoardsState(object transformFrom)
        {
            // The result is always a new state object, and its Devices array, when built, is a new
            // array too, so editing the result's array never reorders or replaces slots in the
            // source's array.
            MyAccelerometerBoardProxy.PhidgetAccelerometerBoardsState res = new MyAccelerometerBoardProxy.PhidgetAccelerometerBoardsState();
            // as yields null when transformFrom is null or is not this proxy state type, and the
            // src.Devices read just below then throws NullReferenceException; callers must pass
            // exactly this type or a subclass of it.
            AccelerometerBoardProxy.PhidgetAccelerometerBoardsState src = transformFrom as AccelerometerBoardProxy.PhidgetAccelerometerBoardsState;
            // A null Devices array is skipped entirely, so res.Devices keeps whatever the new
            // state's constructor gave it rather than being forced to null or to an empty array.
            if (src.Devices != null)
            {
                // The target array gets the source length; GetLength(0) on a one-dimensional array
                // equals its Length, so 3 source devices give 3 slots and 0 devices give an empty
                // array rather than a skipped field.
                res.Devices = new MyAccelerometerBoardProxy.AccelerometerDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each slot goes through the proxy-to-service AccelerometerDeviceInfo method,
                    // which in turn rebuilds that device's Axes; null slots stay null at the same
                    // index, so [a, null, b] becomes [A, null, B] and device indexes keep matching
                    // the source.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyAccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo(src.Devices[i]))));
                }
            }
            // Devices is the only member this method copies, so any other member of the result
            // keeps its constructor value.
            return res;
        }
        
        /// <summary>
        /// Reverse of the accelerometer state conversion: reads a service-side
        /// PhidgetAccelerometerBoardsState and builds the proxy form, registered as the source
        /// transform for the service state type. The same rules hold: a null Devices array is left
        /// unassigned, null slots stay null, and each device is rebuilt through the
        /// service-to-proxy AccelerometerDeviceInfo method, which walks its Axes down to AxisInfo.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_PhidgetAccelerometerBoardsState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_PhidgetAccelerometerBoardsState(object transformFrom)
        {
            AccelerometerBoardProxy.PhidgetAccelerometerBoardsState res = new AccelerometerBoardProxy.PhidgetAccelerometerBoardsState();
            // A null argument or one of any other type leaves src null, so the Devices read fails
            // with NullReferenceException instead of returning an empty proxy state.
            MyAccelerometerBoardProxy.PhidgetAccelerometerBoardsState src = transformFrom as MyAccelerometerBoardProxy.PhidgetAccelerometerBoardsState;
            if (src.Devices != null)
            {
                // Length is taken from the service array, so with 2 devices the proxy array also
                // has exactly 2 slots, filled in index order by the loop below.
                res.Devices = new AccelerometerBoardProxy.AccelerometerDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // The cast back to the proxy AccelerometerDeviceInfo is needed because every
                    // transform method returns object; it succeeds because the called method
                    // always constructs that proxy type.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((AccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies an accelerometer selective-subscribe request from proxy to service form.
        /// SerialNumber, Attach, Detach and the three subscription members are assigned directly,
        /// so reference-typed values among them end up shared by source and result; only the Axes
        /// index list is rebuilt as a new list.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyAccelerometerBoardProxy.SelectiveSubscribeRequestType res = new MyAccelerometerBoardProxy.SelectiveSubscribeRequestType();
            // If the argument is not a proxy SelectiveSubscribeRequestType, src is null and the
            // SerialNumber read throws NullReferenceException before anything is copied.
            AccelerometerBoardProxy.SelectiveSubscribeRequestType src = transformFrom as AccelerometerBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // Null Axes skips the copy and leaves res.Axes at its constructor value; an empty Axes
            // still yields a new empty list.
            if (src.Axes != null)
            {
                // A new list is built rather than assigning src.Axes, so adding or removing
                // indexes on the result afterwards does not change the source request.
                res.Axes = new System.Collections.Generic.List<int>();
                // The int loop variable copies each index value in enumeration order, duplicates
                // included; for Axes {0, 2, 2} the result list is {0, 2, 2}, with no range check
                // against the board's axis count.
                foreach (int srcItem in src.Axes)
                {
                    res.Axes.Add(srcItem);
                }
            }
            // Subscriber, Expiration and NotificationCount pass through unchanged, with no
            // validation of an expiration or a count here.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy twin of the accelerometer subscribe request conversion, registered as
        /// the source transform for the service SelectiveSubscribeRequestType. It assigns the same
        /// scalar and subscription members and copies Axes into a fresh proxy-side List of int,
        /// leaving res.Axes untouched when the service list is null.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            AccelerometerBoardProxy.SelectiveSubscribeRequestType res = new AccelerometerBoardProxy.SelectiveSubscribeRequestType();
            // A wrong argument type makes src null here, and the next line fails on
            // src.SerialNumber.
            MyAccelerometerBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MyAccelerometerBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            if (src.Axes != null)
            {
                // Building a fresh List of int keeps the proxy request independent of the service
                // request's list, so both can be changed separately after conversion.
                res.Axes = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Axes)
                {
                    // Indexes are appended one by one in the order the service list enumerates
                    // them; a list {1} becomes {1}.
                    res.Axes.Add(srcItem);
                }
            }
            // These three are copied last but depend on nothing earlier in the method; each is a
            // plain assignment from the service request.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy accelerometer attach notification into the service form. Its only
        /// payload is Device, which is rebuilt through the proxy-to-service AccelerometerDeviceInfo
        /// method, so the result carries a new device object with its own Axes array.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AttachType(object transformFrom)
        {
            MyAccelerometerBoardProxy.AttachType res = new MyAccelerometerBoardProxy.AttachType();
            // A null or mistyped argument gives src null, and the src.Device read throws
            // NullReferenceException.
            AccelerometerBoardProxy.AttachType src = transformFrom as AccelerometerBoardProxy.AttachType;
            // A null Device is passed on as an explicit null instead of calling the device method,
            // which would itself fail on a null src; otherwise the device and its axes are
            // converted in full.
            res.Device = (src.Device == null ? null : ((MyAccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy attach conversion for accelerometer boards, registered as the source
        /// transform for the service AttachType. Device goes through the service-to-proxy
        /// AccelerometerDeviceInfo method, or stays null when the service message carries none.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AttachType(object transformFrom)
        {
            AccelerometerBoardProxy.AttachType res = new AccelerometerBoardProxy.AttachType();
            MyAccelerometerBoardProxy.AttachType src = transformFrom as MyAccelerometerBoardProxy.AttachType;
            // The device conversion returns object, so the result is cast to the proxy
            // AccelerometerDeviceInfo before assignment; null input short-circuits to null without
            // calling it.
            res.Device = (src.Device == null ? null : ((AccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service detach conversion for accelerometer boards; it has the same shape as
        /// the attach conversion, converting only the Device member and passing null through.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_DetachType(object transformFrom)
        {
            MyAccelerometerBoardProxy.DetachType res = new MyAccelerometerBoardProxy.DetachType();
            AccelerometerBoardProxy.DetachType src = transformFrom as AccelerometerBoardProxy.DetachType;
            // The detached device is converted in full, including its Axes and the six base
            // fields, so a handler sees the same device description an attach message would carry.
            res.Device = (src.Device == null ? null : ((MyAccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy detach conversion for accelerometer boards, registered as the source
        /// transform for the service DetachType; Device is rebuilt through the service-to-proxy
        /// device method, or left null.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_DetachType(object transformFrom)
        {
            AccelerometerBoardProxy.DetachType res = new AccelerometerBoardProxy.DetachType();
            MyAccelerometerBoardProxy.DetachType src = transformFrom as MyAccelerometerBoardProxy.DetachType;
            // As in every Device conversion, a null check happens here because the device method
            // reads src members without checking src for null.
            res.Device = (src.Device == null ? null : ((AccelerometerBoardProxy.AccelerometerDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies an accelerometer change notification from proxy to service form: SerialNumber,
        /// Index and Acceleration are assigned one to one, with no arrays or nested objects
        /// involved.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerationChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerationChangeRequestType(object transformFrom)
        {
            MyAccelerometerBoardProxy.AccelerationChangeRequestType res = new MyAccelerometerBoardProxy.AccelerationChangeRequestType();
            // as returns null for any other message type, and the SerialNumber read then throws
            // NullReferenceException.
            AccelerometerBoardProxy.AccelerationChangeRequestType src = transformFrom as AccelerometerBoardProxy.AccelerationChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            // Index is copied unchanged; nothing here checks it against the number of axes on the
            // board identified by SerialNumber.
            res.Index = src.Index;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy twin of the acceleration change conversion, registered as the source
        /// transform for the service AccelerationChangeRequestType; the same three members are
        /// copied by assignment.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerationChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerationChangeRequestType(object transformFrom)
        {
            AccelerometerBoardProxy.AccelerationChangeRequestType res = new AccelerometerBoardProxy.AccelerationChangeRequestType();
            // A null src here means the argument was not the service
            // AccelerationChangeRequestType.
            MyAccelerometerBoardProxy.AccelerationChangeRequestType src = transformFrom as MyAccelerometerBoardProxy.AccelerationChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy servo board State into the service-side State. It rebuilds Devices slot
        /// by slot through the proxy-to-service ServoDeviceInfo method, which in turn rebuilds each
        /// device's Servos array.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetServoBoards_State(object transformFrom)
        {
            MyServoBoardProxy.State res = new MyServoBoardProxy.State();
            // When transformFrom is null or of any other type, src is null and reading Devices
            // throws NullReferenceException.
            ServoBoardProxy.State src = transformFrom as ServoBoardProxy.State;
            // Null Devices leaves res.Devices at the new State's constructor value; only a
            // non-null array is rebuilt.
            if (src.Devices != null)
            {
                // Same length as the source: a board list of 4 devices produces a 4-slot array,
                // each slot filled by the loop below.
                res.Devices = new MyServoBoardProxy.ServoDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each non-null device is converted independently, and null slots are kept in
                    // place so device positions match the proxy array.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo State conversion, registered as the source transform for the
        /// service State type. Devices is rebuilt through the service-to-proxy ServoDeviceInfo
        /// method with null slots kept, and a null Devices array is left unassigned on the proxy
        /// State.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_State_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_State(object transformFrom)
        {
            ServoBoardProxy.State res = new ServoBoardProxy.State();
            // MyServoBoardProxy names the service-side namespace, so src here is the service State
            // despite the alias name.
            MyServoBoardProxy.State src = transformFrom as MyServoBoardProxy.State;
            if (src.Devices != null)
            {
                // The proxy array is sized from the service array, so both have the same slot
                // count.
                res.Devices = new ServoBoardProxy.ServoDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // ServoDeviceInfo conversion also carries the six shared device fields, so
                    // each proxy device gets Type, Name, Label, SerialNumber, Version and Attached
                    // from its service counterpart.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((ServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies a servo selective-subscribe request from proxy to service form. It follows the
        /// accelerometer subscribe conversion except that the index list is Servos instead of Axes;
        /// that list is copied into a new List of int, and all other members are assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyServoBoardProxy.SelectiveSubscribeRequestType res = new MyServoBoardProxy.SelectiveSubscribeRequestType();
            // A mistyped argument leaves src null, so the first member read below throws
            // NullReferenceException.
            ServoBoardProxy.SelectiveSubscribeRequestType src = transformFrom as ServoBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // A null Servos list is skipped, leaving res.Servos at its constructor value; an empty
            // one becomes a new empty list.
            if (src.Servos != null)
            {
                res.Servos = new System.Collections.Generic.List<int>();
                // Each servo index is copied as an int in order, so {3, 0} stays {3, 0}; the list
                // is neither sorted nor deduplicated.
                foreach (int srcItem in src.Servos)
                {
                    res.Servos.Add(srcItem);
                }
            }
            // The three subscription members are assigned as they are, so a reference-typed
            // Subscriber is the same object in both requests.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo subscribe request conversion, registered as the source transform
        /// for the service SelectiveSubscribeRequestType, copying the same members and rebuilding
        /// Servos as a new proxy-side list.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            ServoBoardProxy.SelectiveSubscribeRequestType res = new ServoBoardProxy.SelectiveSubscribeRequestType();
            // src is null if the argument is not the service servo subscribe request, and the next
            // line then fails.
            MyServoBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MyServoBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            if (src.Servos != null)
            {
                // A fresh list keeps the proxy request's Servos independent of the service
                // request's Servos after conversion.
                res.Servos = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Servos)
                {
                    res.Servos.Add(srcItem);
                }
            }
            // Subscription members are copied as plain assignments after the list, with nothing
            // computed from them.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy servo attach notification to the service form; only Device is carried,
        /// rebuilt through the proxy-to-service ServoDeviceInfo method including its Servos array.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_AttachType(object transformFrom)
        {
            MyServoBoardProxy.AttachType res = new MyServoBoardProxy.AttachType();
            // A null src here means the argument was not the proxy servo AttachType, and the
            // Device read then throws NullReferenceException.
            ServoBoardProxy.AttachType src = transformFrom as ServoBoardProxy.AttachType;
            // A null Device is written as null; otherwise the nested conversion produces a new
            // service ServoDeviceInfo whose cast back from object cannot fail.
            res.Device = (src.Device == null ? null : ((MyServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo attach conversion, registered as the source transform for the
        /// service AttachType, converting the single Device member through the service-to-proxy
        /// device method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_AttachType(object transformFrom)
        {
            ServoBoardProxy.AttachType res = new ServoBoardProxy.AttachType();
            MyServoBoardProxy.AttachType src = transformFrom as MyServoBoardProxy.AttachType;
            // The explicit null check protects the device method, which dereferences its argument
            // without checking for null.
            res.Device = (src.Device == null ? null : ((ServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service servo detach conversion; like attach, it converts only Device and keeps
        /// a null Device as null.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_DetachType(object transformFrom)
        {
            MyServoBoardProxy.DetachType res = new MyServoBoardProxy.DetachType();
            ServoBoardProxy.DetachType src = transformFrom as ServoBoardProxy.DetachType;
            // The whole device description is converted, including every ServoInfo in Servos, not
            // just its identifying fields.
            res.Device = (src.Device == null ? null : ((MyServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo detach conversion, registered as the source transform for the
        /// service DetachType; it mirrors the attach conversion member for member.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_DetachType(object transformFrom)
        {
            ServoBoardProxy.DetachType res = new ServoBoardProxy.DetachType();
            MyServoBoardProxy.DetachType src = transformFrom as MyServoBoardProxy.DetachType;
            // Null Device passes through as null; non-null goes through the service-to-proxy
            // ServoDeviceInfo method.
            res.Device = (src.Device == null ? null : ((ServoBoardProxy.ServoDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies a servo position command from proxy to service form: SerialNumber, Index and
        /// Position are assigned directly, with no clamping or range checks on the position or the
        /// servo index.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SetServoRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_SetServoRequestType(object transformFrom)
        {
            MyServoBoardProxy.SetServoRequestType res = new MyServoBoardProxy.SetServoRequestType();
            // A null or mistyped argument makes src null, and the SerialNumber read then throws
            // NullReferenceException.
            ServoBoardProxy.SetServoRequestType src = transformFrom as ServoBoardProxy.SetServoRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Position = src.Position;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo command conversion, registered as the source transform for the
        /// service SetServoRequestType, copying the same three members one to one.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_SetServoRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SetServoRequestType(object transformFrom)
        {
            ServoBoardProxy.SetServoRequestType res = new ServoBoardProxy.SetServoRequestType();
            // MyServoBoardProxy is the service-side namespace, so this cast expects the service
            // request type.
            MyServoBoardProxy.SetServoRequestType src = transformFrom as MyServoBoardProxy.SetServoRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Position = src.Position;
            return res;
        }
        
        /// <summary>
        /// Copies a servo change notification from proxy to service form; SerialNumber, Index and
        /// CurrentPosition are assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoChangeRequestType(object transformFrom)
        {
            MyServoBoardProxy.ServoChangeRequestType res = new MyServoBoardProxy.ServoChangeRequestType();
            // as gives null for any other type, and the following member read then fails.
            ServoBoardProxy.ServoChangeRequestType src = transformFrom as ServoBoardProxy.ServoChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            // CurrentPosition is the same member name used by ServoInfo, but this method copies it
            // straight across and does not touch any ServoInfo object.
            res.CurrentPosition = src.CurrentPosition;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy servo change conversion, registered as the source transform for the
        /// service ServoChangeRequestType, with the same three direct assignments.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoChangeRequestType(object transformFrom)
        {
            ServoBoardProxy.ServoChangeRequestType res = new ServoBoardProxy.ServoChangeRequestType();
            // A wrong argument type leaves src null, so the SerialNumber read throws
            // NullReferenceException.
            MyServoBoardProxy.ServoChangeRequestType src = transformFrom as MyServoBoardProxy.ServoChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.CurrentPosition = src.CurrentPosition;
            return res;
        }
        
        /// <summary>
        /// Converts one proxy accelerometer AxisInfo to the service form by copying Acceleration.
        /// Besides its own registration, it is called directly for every non-null slot of a
        /// device's Axes array during the proxy-to-service AccelerometerDeviceInfo conversion.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo(object transformFrom)
        {
            MyAccelerometerBoardProxy.AxisInfo res = new MyAccelerometerBoardProxy.AxisInfo();
            // Callers in this class check each slot for null before calling, because a null here
            // would fail on the Acceleration read.
            AccelerometerBoardProxy.AxisInfo src = transformFrom as AccelerometerBoardProxy.AxisInfo;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy AxisInfo conversion, registered as the source transform for the service
        /// AxisInfo and called directly for each non-null slot by the service-to-proxy
        /// AccelerometerDeviceInfo method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo(object transformFrom)
        {
            AccelerometerBoardProxy.AxisInfo res = new AccelerometerBoardProxy.AxisInfo();
            // A null or mistyped argument makes src null and the Acceleration read throws
            // NullReferenceException.
            MyAccelerometerBoardProxy.AxisInfo src = transformFrom as MyAccelerometerBoardProxy.AxisInfo;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy PhidgetDeviceInfo to the service form by copying its six members. The
        /// board-specific device info methods copy these same six members inline instead of calling
        /// this method, so a member added to the shared device type must be added here and in each
        /// of those methods.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_Proxy_PhidgetDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetDeviceInfo(object transformFrom)
        {
            // Device is the alias for the service-side PhidgetDeviceInfo, so res is a new service
            // object.
            Device res = new Device();
            // DeviceProxy points at the shared proxy namespace, the same one the InputProxy and
            // OutputProxy aliases name.
            DeviceProxy.PhidgetDeviceInfo src = transformFrom as DeviceProxy.PhidgetDeviceInfo;
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy PhidgetDeviceInfo conversion, registered as the source transform for
        /// the service type; it copies Type, Name, Label, SerialNumber, Version and Attached one to
        /// one.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetDeviceInfo_TO_Phidgets_Robotics_Services_Proxy_PhidgetDeviceInfo(object transformFrom)
        {
            DeviceProxy.PhidgetDeviceInfo res = new DeviceProxy.PhidgetDeviceInfo();
            // src is null if the argument is not the service PhidgetDeviceInfo, and the Type read
            // then throws NullReferenceException.
            Device src = transformFrom as Device;
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy AccelerometerDeviceInfo to the service form. Axes is rebuilt slot by
        /// slot through the proxy AxisInfo method, then the six shared device fields are copied
        /// inline. It is reached from the accelerometer state conversion for each device and from
        /// attach and detach conversions for their Device member.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo(object transformFrom)
        {
            MyAccelerometerBoardProxy.AccelerometerDeviceInfo res = new MyAccelerometerBoardProxy.AccelerometerDeviceInfo();
            // A null src, from a null or mistyped argument, fails on the Axes read below with
            // NullReferenceException.
            AccelerometerBoardProxy.AccelerometerDeviceInfo src = transformFrom as AccelerometerBoardProxy.AccelerometerDeviceInfo;
            // Null Axes is skipped and res.Axes keeps its constructor value; an empty array
            // produces a new empty array.
            if (src.Axes != null)
            {
                // The axis array keeps the source length, so a three-axis device yields three
                // slots, null or converted.
                res.Axes = new MyAccelerometerBoardProxy.AxisInfo[src.Axes.GetLength(0)];
                for (int i = 0; (i < src.Axes.GetLength(0)); i = (i + 1))
                {
                    // Null axis slots stay null at the same index, so an axis index read from a
                    // change notification still addresses the same slot in the converted device.
                    res.Axes[i] = (src.Axes[i] == null ? null : ((MyAccelerometerBoardProxy.AxisInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo(src.Axes[i]))));
                }
            }
            // The shared device fields are assigned directly after the axes, the same six the
            // PhidgetDeviceInfo method copies.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy AccelerometerDeviceInfo conversion, called from the service-to-proxy
        /// accelerometer state, attach and detach methods and registered as a source transform.
        /// Axes is rebuilt through the service-to-proxy AxisInfo method with null slots kept, and
        /// the six shared fields follow.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo(object transformFrom)
        {
            AccelerometerBoardProxy.AccelerometerDeviceInfo res = new AccelerometerBoardProxy.AccelerometerDeviceInfo();
            // A null argument leaves src null and the src.Axes read throws NullReferenceException,
            // which is why every caller in this class checks for null first.
            MyAccelerometerBoardProxy.AccelerometerDeviceInfo src = transformFrom as MyAccelerometerBoardProxy.AccelerometerDeviceInfo;
            if (src.Axes != null)
            {
                // A new proxy AxisInfo array the size of the service array, so two axes give two
                // proxy slots.
                res.Axes = new AccelerometerBoardProxy.AxisInfo[src.Axes.GetLength(0)];
                for (int i = 0; (i < src.Axes.GetLength(0)); i = (i + 1))
                {
                    // Every non-null axis becomes a new proxy AxisInfo; the result never shares
                    // axis objects with the service device.
                    res.Axes[i] = (src.Axes[i] == null ? null : ((AccelerometerBoardProxy.AxisInfo)(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo(src.Axes[i]))));
                }
            }
            // These six assignments duplicate the PhidgetDeviceInfo service-to-proxy method rather
            // than calling it.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy ServoInfo to the service form by copying CurrentPosition; it is called
        /// for each non-null slot of a servo device's Servos array as well as being registered on
        /// its own.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo(object transformFrom)
        {
            MyServoBoardProxy.ServoInfo res = new MyServoBoardProxy.ServoInfo();
            // The cast yields null for other types, and the CurrentPosition read then fails, so
            // callers in this class check slots for null first.
            ServoBoardProxy.ServoInfo src = transformFrom as ServoBoardProxy.ServoInfo;
            res.CurrentPosition = src.CurrentPosition;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy ServoInfo conversion, copying CurrentPosition; it is registered as the
        /// source transform for the service ServoInfo and called slot by slot from the
        /// service-to-proxy ServoDeviceInfo method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo(object transformFrom)
        {
            ServoBoardProxy.ServoInfo res = new ServoBoardProxy.ServoInfo();
            // A null src here throws NullReferenceException on the CurrentPosition read.
            MyServoBoardProxy.ServoInfo src = transformFrom as MyServoBoardProxy.ServoInfo;
            res.CurrentPosition = src.CurrentPosition;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy ServoDeviceInfo to the service form: the Servos array is rebuilt
        /// through the proxy ServoInfo method, then the six shared device fields are copied inline.
        /// It serves the servo State, attach and detach conversions.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo(object transformFrom)
        {
            MyServoBoardProxy.ServoDeviceInfo res = new MyServoBoardProxy.ServoDeviceInfo();
            // A null or mistyped argument leaves src null, and the Servos read fails with
            // NullReferenceException.
            ServoBoardProxy.ServoDeviceInfo src = transformFrom as ServoBoardProxy.ServoDeviceInfo;
            // Null Servos is left unassigned on the result; an empty array gives an empty array.
            if (src.Servos != null)
            {
                // A board reporting 8 servos yields an 8-slot service array, filled below in index
                // order.
                res.Servos = new MyServoBoardProxy.ServoInfo[src.Servos.GetLength(0)];
                for (int i = 0; (i < src.Servos.GetLength(0)); i = (i + 1))
                {
                    // Null servo slots remain null so servo indexes match between the two forms;
                    // other slots get new ServoInfo objects.
                    res.Servos[i] = (src.Servos[i] == null ? null : ((MyServoBoardProxy.ServoInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo(src.Servos[i]))));
                }
            }
            // The shared device fields are copied inline, in the same order as in every other
            // device info method here.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy ServoDeviceInfo conversion: Servos goes through the service-to-proxy
        /// ServoInfo method with null slots kept, followed by the six shared fields. It is called
        /// by the service-to-proxy servo State, attach and detach methods.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo(object transformFrom)
        {
            ServoBoardProxy.ServoDeviceInfo res = new ServoBoardProxy.ServoDeviceInfo();
            // src is null for a null or mistyped argument, and the Servos read then throws
            // NullReferenceException.
            MyServoBoardProxy.ServoDeviceInfo src = transformFrom as MyServoBoardProxy.ServoDeviceInfo;
            if (src.Servos != null)
            {
                // The proxy Servos array matches the service array's length exactly.
                res.Servos = new ServoBoardProxy.ServoInfo[src.Servos.GetLength(0)];
                for (int i = 0; (i < src.Servos.GetLength(0)); i = (i + 1))
                {
                    // Each converted ServoInfo comes back as object and is cast to the proxy
                    // ServoInfo, a cast that holds because the called method always builds that
                    // type.
                    res.Servos[i] = (src.Servos[i] == null ? null : ((ServoBoardProxy.ServoInfo)(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo(src.Servos[i]))));
                }
            }
            // Type through Attached are assigned directly, duplicating the shared
            // PhidgetDeviceInfo conversion.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy text LCD State to the service State. Devices is rebuilt through the
        /// proxy-to-service TextLCDDeviceInfo method, which also rebuilds each device's Rows and
        /// copies its display settings.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_State(object transformFrom)
        {
            MyTextLCDBoardProxy.State res = new MyTextLCDBoardProxy.State();
            // A mistyped or null argument gives src null, and reading Devices then fails.
            TextLCDBoardProxy.State src = transformFrom as TextLCDBoardProxy.State;
            // A null Devices array is skipped, leaving res.Devices at its constructor value.
            if (src.Devices != null)
            {
                // One slot per source device: 2 LCD boards produce a 2-slot array, an empty source
                // an empty array.
                res.Devices = new MyTextLCDBoardProxy.TextLCDDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Null device slots stay null; the rest are converted in full, rows and
                    // settings included.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyTextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy text LCD State conversion, registered as the source transform for the
        /// service State; Devices is rebuilt through the service-to-proxy TextLCDDeviceInfo method,
        /// keeping null slots and leaving a null array unassigned.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_State_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_State(object transformFrom)
        {
            TextLCDBoardProxy.State res = new TextLCDBoardProxy.State();
            // MyTextLCDBoardProxy names the service namespace, so this cast expects the service
            // State.
            MyTextLCDBoardProxy.State src = transformFrom as MyTextLCDBoardProxy.State;
            if (src.Devices != null)
            {
                // The proxy array length matches the service array.
                res.Devices = new TextLCDBoardProxy.TextLCDDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each device conversion also builds a new Rows array, so no row object is
                    // shared between the two states.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((TextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies a text LCD selective-subscribe request from proxy to service form. Unlike the
        /// other boards' subscribe requests, no index list is copied here, only SerialNumber,
        /// Attach, Detach and the three subscription members, each by direct assignment.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SelectiveSubscribeRequestType res = new MyTextLCDBoardProxy.SelectiveSubscribeRequestType();
            // src is null when the argument is not the proxy text LCD subscribe request, and the
            // first read then fails.
            TextLCDBoardProxy.SelectiveSubscribeRequestType src = transformFrom as TextLCDBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // Subscriber, Expiration and NotificationCount are copied as they are; a
            // reference-typed value stays shared between the two requests.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy text LCD subscribe request conversion, registered as the source
        /// transform for the service type; it assigns the same six members and builds no lists.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SelectiveSubscribeRequestType res = new TextLCDBoardProxy.SelectiveSubscribeRequestType();
            // A wrong argument type leaves src null and the SerialNumber read throws
            // NullReferenceException.
            MyTextLCDBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MyTextLCDBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy text LCD attach notification to the service form; Device is rebuilt
        /// through the proxy-to-service TextLCDDeviceInfo method, rows and display settings
        /// included.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_AttachType(object transformFrom)
        {
            MyTextLCDBoardProxy.AttachType res = new MyTextLCDBoardProxy.AttachType();
            // A null or mistyped argument makes src null, and the Device read then fails.
            TextLCDBoardProxy.AttachType src = transformFrom as TextLCDBoardProxy.AttachType;
            // Null Device is written as null without calling the device method, which would fail
            // on a null argument.
            res.Device = (src.Device == null ? null : ((MyTextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy text LCD attach conversion, registered as the source transform for the
        /// service AttachType; only Device is converted.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_AttachType(object transformFrom)
        {
            TextLCDBoardProxy.AttachType res = new TextLCDBoardProxy.AttachType();
            MyTextLCDBoardProxy.AttachType src = transformFrom as MyTextLCDBoardProxy.AttachType;
            // The returned object is cast to the proxy TextLCDDeviceInfo, the type the called
            // method always builds.
            res.Device = (src.Device == null ? null : ((TextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service text LCD detach conversion, the same shape as attach: Device converted
        /// in full, or null kept as null.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_DetachType(object transformFrom)
        {
            MyTextLCDBoardProxy.DetachType res = new MyTextLCDBoardProxy.DetachType();
            TextLCDBoardProxy.DetachType src = transformFrom as TextLCDBoardProxy.DetachType;
            // The detached device carries its last Rows and display settings into the service
            // form, not just its identifying fields.
            res.Device = (src.Device == null ? null : ((MyTextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy text LCD detach conversion, registered as the source transform for the
        /// service DetachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_DetachType(object transformFrom)
        {
            TextLCDBoardProxy.DetachType res = new TextLCDBoardProxy.DetachType();
            MyTextLCDBoardProxy.DetachType src = transformFrom as MyTextLCDBoardProxy.DetachType;
            // Null Device passes through as null; anything else goes through the service-to-proxy
            // device method.
            res.Device = (src.Device == null ? null : ((TextLCDBoardProxy.TextLCDDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies a text LCD display command from proxy to service form: SerialNumber, Index and
        /// DisplayString are assigned directly, with no length or index checks against the device's
        /// Rows.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetDisplayRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetDisplayRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SetDisplayRequestType res = new MyTextLCDBoardProxy.SetDisplayRequestType();
            // as yields null for other types, and the SerialNumber read then throws
            // NullReferenceException.
            TextLCDBoardProxy.SetDisplayRequestType src = transformFrom as TextLCDBoardProxy.SetDisplayRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            // DisplayString is assigned by reference; a string cannot be changed in place, so
            // sharing it between the two requests is harmless.
            res.DisplayString = src.DisplayString;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy display command conversion, registered as the source transform for the
        /// service SetDisplayRequestType, with the same three assignments.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetDisplayRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetDisplayRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SetDisplayRequestType res = new TextLCDBoardProxy.SetDisplayRequestType();
            // A null src here means the argument was not the service SetDisplayRequestType.
            MyTextLCDBoardProxy.SetDisplayRequestType src = transformFrom as MyTextLCDBoardProxy.SetDisplayRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.DisplayString = src.DisplayString;
            return res;
        }
        
        /// <summary>
        /// Copies a backlight command from proxy to service form; only SerialNumber and BacklightOn
        /// are carried.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetBacklightRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetBacklightRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SetBacklightRequestType res = new MyTextLCDBoardProxy.SetBacklightRequestType();
            // A mistyped argument makes src null and the next read fails with
            // NullReferenceException.
            TextLCDBoardProxy.SetBacklightRequestType src = transformFrom as TextLCDBoardProxy.SetBacklightRequestType;
            res.SerialNumber = src.SerialNumber;
            res.BacklightOn = src.BacklightOn;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy backlight command conversion, registered as the source transform for
        /// the service SetBacklightRequestType; the same two members are assigned.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetBacklightRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetBacklightRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SetBacklightRequestType res = new TextLCDBoardProxy.SetBacklightRequestType();
            // The cast expects the service request type, since MyTextLCDBoardProxy names the
            // service namespace.
            MyTextLCDBoardProxy.SetBacklightRequestType src = transformFrom as MyTextLCDBoardProxy.SetBacklightRequestType;
            res.SerialNumber = src.SerialNumber;
            res.BacklightOn = src.BacklightOn;
            return res;
        }
        
        /// <summary>
        /// Copies a cursor blink command from proxy to service form: SerialNumber and CursorBlinkOn
        /// only.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorBlinkRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorBlinkRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SetCursorBlinkRequestType res = new MyTextLCDBoardProxy.SetCursorBlinkRequestType();
            // Null src, from a null or mistyped argument, fails on the SerialNumber read.
            TextLCDBoardProxy.SetCursorBlinkRequestType src = transformFrom as TextLCDBoardProxy.SetCursorBlinkRequestType;
            res.SerialNumber = src.SerialNumber;
            res.CursorBlinkOn = src.CursorBlinkOn;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy cursor blink command conversion, registered as the source transform for
        /// the service SetCursorBlinkRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorBlinkRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorBlinkRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SetCursorBlinkRequestType res = new TextLCDBoardProxy.SetCursorBlinkRequestType();
            // A wrong argument type leaves src null here.
            MyTextLCDBoardProxy.SetCursorBlinkRequestType src = transformFrom as MyTextLCDBoardProxy.SetCursorBlinkRequestType;
            res.SerialNumber = src.SerialNumber;
            res.CursorBlinkOn = src.CursorBlinkOn;
            return res;
        }
        
        /// <summary>
        /// Copies a cursor on/off command from proxy to service form: SerialNumber and CursorOn
        /// only; it does not touch the separate CursorBlinkOn setting.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SetCursorRequestType res = new MyTextLCDBoardProxy.SetCursorRequestType();
            // src is null unless the argument is the proxy SetCursorRequestType.
            TextLCDBoardProxy.SetCursorRequestType src = transformFrom as TextLCDBoardProxy.SetCursorRequestType;
            res.SerialNumber = src.SerialNumber;
            res.CursorOn = src.CursorOn;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy cursor command conversion, registered as the source transform for the
        /// service SetCursorRequestType, assigning the same two members.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SetCursorRequestType res = new TextLCDBoardProxy.SetCursorRequestType();
            // A null or mistyped argument makes the SerialNumber read below throw
            // NullReferenceException.
            MyTextLCDBoardProxy.SetCursorRequestType src = transformFrom as MyTextLCDBoardProxy.SetCursorRequestType;
            res.SerialNumber = src.SerialNumber;
            res.CursorOn = src.CursorOn;
            return res;
        }
        
        /// <summary>
        /// Copies a contrast command from proxy to service form: SerialNumber and Contrast are
        /// assigned directly, with no range check on Contrast.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetContrastRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetContrastRequestType(object transformFrom)
        {
            MyTextLCDBoardProxy.SetContrastRequestType res = new MyTextLCDBoardProxy.SetContrastRequestType();
            // as returns null for other types, and the next member read then fails.
            TextLCDBoardProxy.SetContrastRequestType src = transformFrom as TextLCDBoardProxy.SetContrastRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Contrast = src.Contrast;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy contrast command conversion, registered as the source transform for the
        /// service SetContrastRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetContrastRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetContrastRequestType(object transformFrom)
        {
            TextLCDBoardProxy.SetContrastRequestType res = new TextLCDBoardProxy.SetContrastRequestType();
            // The cast expects the service request; any other argument leaves src null.
            MyTextLCDBoardProxy.SetContrastRequestType src = transformFrom as MyTextLCDBoardProxy.SetContrastRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Contrast = src.Contrast;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy MotorInfo to the service form by copying CurrentVelocity,
        /// TargetVelocity and Acceleration; it is called for each non-null slot of a motor control
        /// device's Motors array and also registered on its own.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo(object transformFrom)
        {
            MyMotorControlBoardProxy.MotorInfo res = new MyMotorControlBoardProxy.MotorInfo();
            // A null src fails on the CurrentVelocity read, which is why the device methods check
            // each slot for null first.
            MotorControlBoardProxy.MotorInfo src = transformFrom as MotorControlBoardProxy.MotorInfo;
            res.CurrentVelocity = src.CurrentVelocity;
            res.TargetVelocity = src.TargetVelocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy MotorInfo conversion, copying the same three members; called slot by
        /// slot from the service-to-proxy MotorControlDeviceInfo method and registered as a source
        /// transform.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo(object transformFrom)
        {
            MotorControlBoardProxy.MotorInfo res = new MotorControlBoardProxy.MotorInfo();
            // src is null for a null or mistyped argument, and the first read then throws
            // NullReferenceException.
            MyMotorControlBoardProxy.MotorInfo src = transformFrom as MyMotorControlBoardProxy.MotorInfo;
            res.CurrentVelocity = src.CurrentVelocity;
            res.TargetVelocity = src.TargetVelocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy MotorControlDeviceInfo to the service form. Two arrays are rebuilt,
        /// Motors through the proxy MotorInfo method and Inputs through the proxy DigitalInputInfo
        /// method, before the six shared device fields are copied inline. It serves the motor
        /// State, attach and detach conversions.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo(object transformFrom)
        {
            MyMotorControlBoardProxy.MotorControlDeviceInfo res = new MyMotorControlBoardProxy.MotorControlDeviceInfo();
            // A null or mistyped argument leaves src null, and the Motors read fails with
            // NullReferenceException.
            MotorControlBoardProxy.MotorControlDeviceInfo src = transformFrom as MotorControlBoardProxy.MotorControlDeviceInfo;
            // Motors and Inputs are handled independently, so a null Motors array does not stop
            // Inputs from being copied, and the reverse also holds.
            if (src.Motors != null)
            {
                // With 2 motors the service array has 2 slots, each filled below or left null.
                res.Motors = new MyMotorControlBoardProxy.MotorInfo[src.Motors.GetLength(0)];
                for (int i = 0; (i < src.Motors.GetLength(0)); i = (i + 1))
                {
                    // Null motor slots stay null; each other slot becomes a new service MotorInfo.
                    res.Motors[i] = (src.Motors[i] == null ? null : ((MyMotorControlBoardProxy.MotorInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo(src.Motors[i]))));
                }
            }
            // Null Inputs leaves res.Inputs at its constructor value; an empty array yields an
            // empty array.
            if (src.Inputs != null)
            {
                // Input is the alias for the service DigitalInputInfo, the same type
                // MyInputProxy.DigitalInputInfo names, so this array holds what the input
                // conversion returns.
                res.Inputs = new Input[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // Inputs go through the shared digital input conversion, the same one the
                    // encoder and interface kit devices use.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((Input)(Transform_Phidgets_Robotics_Services_Proxy_DigitalInputInfo_TO_Phidgets_Robotics_Services_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            // The six shared device fields are copied inline after both arrays.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy MotorControlDeviceInfo conversion: Motors through the service-to-proxy
        /// MotorInfo method, Inputs through the service-to-proxy DigitalInputInfo method, then the
        /// six shared fields. It is called by the service-to-proxy motor State, attach and detach
        /// methods.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo(object transformFrom)
        {
            MotorControlBoardProxy.MotorControlDeviceInfo res = new MotorControlBoardProxy.MotorControlDeviceInfo();
            // src is null unless the argument is the service MotorControlDeviceInfo, and the
            // Motors read then fails.
            MyMotorControlBoardProxy.MotorControlDeviceInfo src = transformFrom as MyMotorControlBoardProxy.MotorControlDeviceInfo;
            if (src.Motors != null)
            {
                // The proxy Motors array takes the service array's length.
                res.Motors = new MotorControlBoardProxy.MotorInfo[src.Motors.GetLength(0)];
                for (int i = 0; (i < src.Motors.GetLength(0)); i = (i + 1))
                {
                    // Each motor is converted to a new proxy MotorInfo; null slots stay null.
                    res.Motors[i] = (src.Motors[i] == null ? null : ((MotorControlBoardProxy.MotorInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo(src.Motors[i]))));
                }
            }
            // Inputs is checked separately from Motors, so either array can be null on its own.
            if (src.Inputs != null)
            {
                // InputProxy and DeviceProxy alias the same proxy namespace, so this is the same
                // DigitalInputInfo type the input conversion builds.
                res.Inputs = new InputProxy.DigitalInputInfo[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // The cast to the proxy DigitalInputInfo holds because the called method
                    // always constructs that type.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((InputProxy.DigitalInputInfo)(Transform_Phidgets_Robotics_Services_DigitalInputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            // The six shared fields follow the arrays, copied directly from the service device.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy DigitalInputInfo to the service form by copying State. It is shared by
        /// the motor control, encoder and interface kit device conversions, each calling it for
        /// every non-null slot of their Inputs array.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_Proxy_DigitalInputInfo_TO_Phidgets_Robotics_Services_DigitalInputInfo(object transformFrom)
        {
            // MyInputProxy names the service namespace, so this builds the same type the Input
            // alias refers to.
            MyInputProxy.DigitalInputInfo res = new MyInputProxy.DigitalInputInfo();
            // DeviceProxy.DigitalInputInfo is the same proxy type the InputProxy alias names
            // elsewhere; a null or mistyped argument leaves src null and fails on the State read.
            DeviceProxy.DigitalInputInfo src = transformFrom as DeviceProxy.DigitalInputInfo;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy DigitalInputInfo conversion, copying State; the motor control, encoder
        /// and interface kit service-to-proxy device methods call it for each non-null input slot.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_DigitalInputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalInputInfo(object transformFrom)
        {
            DeviceProxy.DigitalInputInfo res = new DeviceProxy.DigitalInputInfo();
            // A null src here throws NullReferenceException on the State read.
            MyInputProxy.DigitalInputInfo src = transformFrom as MyInputProxy.DigitalInputInfo;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy motor control State to the service State; Devices is rebuilt through
        /// the proxy-to-service MotorControlDeviceInfo method, so each device's Motors and Inputs
        /// are rebuilt too.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_State(object transformFrom)
        {
            MyMotorControlBoardProxy.State res = new MyMotorControlBoardProxy.State();
            // A null or mistyped argument makes src null and the Devices read fails.
            MotorControlBoardProxy.State src = transformFrom as MotorControlBoardProxy.State;
            // A null Devices array leaves res.Devices at its constructor value.
            if (src.Devices != null)
            {
                // The service array gets the same slot count as the proxy array.
                res.Devices = new MyMotorControlBoardProxy.MotorControlDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Null device slots are kept in place; every other device is converted in
                    // full, arrays included.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyMotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor control State conversion, registered as the source transform for
        /// the service State; Devices goes through the service-to-proxy MotorControlDeviceInfo
        /// method with null slots kept.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_State_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_State(object transformFrom)
        {
            MotorControlBoardProxy.State res = new MotorControlBoardProxy.State();
            // The cast expects the service State, since MyMotorControlBoardProxy names the service
            // namespace.
            MyMotorControlBoardProxy.State src = transformFrom as MyMotorControlBoardProxy.State;
            if (src.Devices != null)
            {
                // One proxy slot per service device.
                res.Devices = new MotorControlBoardProxy.MotorControlDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each device conversion builds new Motors and Inputs arrays, so the proxy
                    // state shares no array with the service state.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies a motor control selective-subscribe request from proxy to service form. Two index
        /// lists, Inputs and Motors, are each copied into new lists; SerialNumber, Attach, Detach
        /// and the three subscription members are assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyMotorControlBoardProxy.SelectiveSubscribeRequestType res = new MyMotorControlBoardProxy.SelectiveSubscribeRequestType();
            // src is null unless the argument is the proxy motor control subscribe request, and
            // the SerialNumber read then fails.
            MotorControlBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MotorControlBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // Each list is checked on its own; a null Inputs leaves res.Inputs unassigned while
            // Motors can still be copied.
            if (src.Inputs != null)
            {
                res.Inputs = new System.Collections.Generic.List<int>();
                // Input indexes are copied in order, so {0, 1} stays {0, 1}; no range checks
                // apply.
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            // Null Motors leaves res.Motors at its constructor value; an empty Motors yields a new
            // empty list.
            if (src.Motors != null)
            {
                res.Motors = new System.Collections.Generic.List<int>();
                // Motor indexes are copied as ints in enumeration order, duplicates included.
                foreach (int srcItem in src.Motors)
                {
                    res.Motors.Add(srcItem);
                }
            }
            // The subscription members are assigned after both lists, unchanged.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor control subscribe request conversion, registered as the source
        /// transform for the service type; Inputs and Motors become new proxy-side lists and the
        /// rest is assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            MotorControlBoardProxy.SelectiveSubscribeRequestType res = new MotorControlBoardProxy.SelectiveSubscribeRequestType();
            // A wrong argument type leaves src null and the next line throws
            // NullReferenceException.
            MyMotorControlBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MyMotorControlBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            if (src.Inputs != null)
            {
                // A fresh list keeps the proxy request's Inputs separate from the service
                // request's list.
                res.Inputs = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            if (src.Motors != null)
            {
                // Likewise for Motors: new list, same values, same order.
                res.Motors = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Motors)
                {
                    res.Motors.Add(srcItem);
                }
            }
            // Subscriber, Expiration and NotificationCount pass through as they are.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy motor control attach notification to the service form; Device is
        /// rebuilt through the proxy-to-service MotorControlDeviceInfo method, motors and inputs
        /// included.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_AttachType(object transformFrom)
        {
            MyMotorControlBoardProxy.AttachType res = new MyMotorControlBoardProxy.AttachType();
            // A null or mistyped argument makes src null, and the Device read fails.
            MotorControlBoardProxy.AttachType src = transformFrom as MotorControlBoardProxy.AttachType;
            // Null Device is kept as null without calling the device method, which dereferences
            // its argument.
            res.Device = (src.Device == null ? null : ((MyMotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor control attach conversion, registered as the source transform for
        /// the service AttachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_AttachType(object transformFrom)
        {
            MotorControlBoardProxy.AttachType res = new MotorControlBoardProxy.AttachType();
            MyMotorControlBoardProxy.AttachType src = transformFrom as MyMotorControlBoardProxy.AttachType;
            // The returned object is cast to the proxy MotorControlDeviceInfo, which the called
            // method always builds.
            res.Device = (src.Device == null ? null : ((MotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service motor control detach conversion, the same shape as attach: Device
        /// converted in full or null kept.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_DetachType(object transformFrom)
        {
            MyMotorControlBoardProxy.DetachType res = new MyMotorControlBoardProxy.DetachType();
            MotorControlBoardProxy.DetachType src = transformFrom as MotorControlBoardProxy.DetachType;
            // The detached device's Motors and Inputs arrays are rebuilt as well, not only its
            // identifying fields.
            res.Device = (src.Device == null ? null : ((MyMotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor control detach conversion, registered as the source transform for
        /// the service DetachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_DetachType(object transformFrom)
        {
            MotorControlBoardProxy.DetachType res = new MotorControlBoardProxy.DetachType();
            MyMotorControlBoardProxy.DetachType src = transformFrom as MyMotorControlBoardProxy.DetachType;
            // Null Device stays null; other values go through the service-to-proxy device method.
            res.Device = (src.Device == null ? null : ((MotorControlBoardProxy.MotorControlDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies a motor control input change notification from proxy to service form:
        /// SerialNumber, Index and State are assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_InputChangeRequestType(object transformFrom)
        {
            MyMotorControlBoardProxy.InputChangeRequestType res = new MyMotorControlBoardProxy.InputChangeRequestType();
            // as yields null for other types, and the SerialNumber read then fails.
            MotorControlBoardProxy.InputChangeRequestType src = transformFrom as MotorControlBoardProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor control input change conversion, registered as the source
        /// transform for the service InputChangeRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_InputChangeRequestType(object transformFrom)
        {
            MotorControlBoardProxy.InputChangeRequestType res = new MotorControlBoardProxy.InputChangeRequestType();
            // A null src here means the argument was not the service InputChangeRequestType.
            MyMotorControlBoardProxy.InputChangeRequestType src = transformFrom as MyMotorControlBoardProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Copies a motor command from proxy to service form: SerialNumber, Index, Velocity and
        /// Acceleration are assigned directly, with no limits applied to velocity or acceleration.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SetMotorRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SetMotorRequestType(object transformFrom)
        {
            MyMotorControlBoardProxy.SetMotorRequestType res = new MyMotorControlBoardProxy.SetMotorRequestType();
            // A mistyped argument makes src null and the next read throws NullReferenceException.
            MotorControlBoardProxy.SetMotorRequestType src = transformFrom as MotorControlBoardProxy.SetMotorRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Velocity = src.Velocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor command conversion, registered as the source transform for the
        /// service SetMotorRequestType, copying the same four members.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SetMotorRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SetMotorRequestType(object transformFrom)
        {
            MotorControlBoardProxy.SetMotorRequestType res = new MotorControlBoardProxy.SetMotorRequestType();
            // The cast expects the service request type.
            MyMotorControlBoardProxy.SetMotorRequestType src = transformFrom as MyMotorControlBoardProxy.SetMotorRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Velocity = src.Velocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Copies a motor change notification from proxy to service form: SerialNumber, Index,
        /// TargetVelocity, CurrentVelocity and Acceleration are assigned one to one.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorChangeRequestType(object transformFrom)
        {
            MyMotorControlBoardProxy.MotorChangeRequestType res = new MyMotorControlBoardProxy.MotorChangeRequestType();
            // src is null for any other argument type, and the SerialNumber read then fails.
            MotorControlBoardProxy.MotorChangeRequestType src = transformFrom as MotorControlBoardProxy.MotorChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            // TargetVelocity and CurrentVelocity are separate members and each keeps its own
            // value; neither is derived from the other here.
            res.TargetVelocity = src.TargetVelocity;
            res.CurrentVelocity = src.CurrentVelocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy motor change conversion, registered as the source transform for the
        /// service MotorChangeRequestType, with the same five assignments.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorChangeRequestType(object transformFrom)
        {
            MotorControlBoardProxy.MotorChangeRequestType res = new MotorControlBoardProxy.MotorChangeRequestType();
            // A wrong argument type leaves src null here.
            MyMotorControlBoardProxy.MotorChangeRequestType src = transformFrom as MyMotorControlBoardProxy.MotorChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.TargetVelocity = src.TargetVelocity;
            res.CurrentVelocity = src.CurrentVelocity;
            res.Acceleration = src.Acceleration;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy EncoderInfo to the service form by copying Position and TimeStamp; the
        /// proxy-to-service EncoderDeviceInfo method calls it for each non-null slot of Encoders.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo(object transformFrom)
        {
            MyEncoderBoardProxy.EncoderInfo res = new MyEncoderBoardProxy.EncoderInfo();
            // A null src fails on the Position read, which is why the device method checks slots
            // for null first.
            EncoderBoardProxy.EncoderInfo src = transformFrom as EncoderBoardProxy.EncoderInfo;
            res.Position = src.Position;
            res.TimeStamp = src.TimeStamp;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy EncoderInfo conversion, copying Position and TimeStamp; called per slot
        /// from the service-to-proxy EncoderDeviceInfo method and registered as a source transform.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo(object transformFrom)
        {
            EncoderBoardProxy.EncoderInfo res = new EncoderBoardProxy.EncoderInfo();
            // A null or mistyped argument leaves src null and the Position read throws
            // NullReferenceException.
            MyEncoderBoardProxy.EncoderInfo src = transformFrom as MyEncoderBoardProxy.EncoderInfo;
            res.Position = src.Position;
            res.TimeStamp = src.TimeStamp;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy EncoderDeviceInfo to the service form. Encoders is rebuilt through the
        /// proxy EncoderInfo method and Inputs through the shared proxy DigitalInputInfo method,
        /// then the six shared device fields are copied inline. It serves the encoder state, attach
        /// and detach conversions.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo(object transformFrom)
        {
            MyEncoderBoardProxy.EncoderDeviceInfo res = new MyEncoderBoardProxy.EncoderDeviceInfo();
            // A null or mistyped argument makes src null and the Encoders read fails.
            EncoderBoardProxy.EncoderDeviceInfo src = transformFrom as EncoderBoardProxy.EncoderDeviceInfo;
            // Null Encoders is skipped without affecting the separate Inputs copy below.
            if (src.Encoders != null)
            {
                // A board with 4 encoders gives a 4-slot service array.
                res.Encoders = new MyEncoderBoardProxy.EncoderInfo[src.Encoders.GetLength(0)];
                for (int i = 0; (i < src.Encoders.GetLength(0)); i = (i + 1))
                {
                    // Null encoder slots stay null; the rest become new service EncoderInfo
                    // objects.
                    res.Encoders[i] = (src.Encoders[i] == null ? null : ((MyEncoderBoardProxy.EncoderInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo(src.Encoders[i]))));
                }
            }
            // Null Inputs leaves res.Inputs at its constructor value.
            if (src.Inputs != null)
            {
                // Input is the service DigitalInputInfo alias, matching what the input conversion
                // returns.
                res.Inputs = new Input[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // The same input conversion the motor control device method uses.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((Input)(Transform_Phidgets_Robotics_Services_Proxy_DigitalInputInfo_TO_Phidgets_Robotics_Services_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            // The six shared fields are copied inline after both arrays.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy EncoderDeviceInfo conversion: Encoders through the service-to-proxy
        /// EncoderInfo method, Inputs through the service-to-proxy DigitalInputInfo method, then
        /// the six shared fields.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo(object transformFrom)
        {
            EncoderBoardProxy.EncoderDeviceInfo res = new EncoderBoardProxy.EncoderDeviceInfo();
            // src is null unless the argument is the service EncoderDeviceInfo.
            MyEncoderBoardProxy.EncoderDeviceInfo src = transformFrom as MyEncoderBoardProxy.EncoderDeviceInfo;
            if (src.Encoders != null)
            {
                // The proxy Encoders array takes the service length.
                res.Encoders = new EncoderBoardProxy.EncoderInfo[src.Encoders.GetLength(0)];
                for (int i = 0; (i < src.Encoders.GetLength(0)); i = (i + 1))
                {
                    // Each encoder becomes a new proxy EncoderInfo with the same Position and
                    // TimeStamp.
                    res.Encoders[i] = (src.Encoders[i] == null ? null : ((EncoderBoardProxy.EncoderInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo(src.Encoders[i]))));
                }
            }
            // Inputs is checked independently of Encoders.
            if (src.Inputs != null)
            {
                // InputProxy names the same proxy namespace as DeviceProxy, so this is the type
                // the input conversion builds.
                res.Inputs = new InputProxy.DigitalInputInfo[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // Null input slots stay null at the same index.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((InputProxy.DigitalInputInfo)(Transform_Phidgets_Robotics_Services_DigitalInputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            // The shared device fields are copied directly after the arrays.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy PhidgetEncoderBoardsState to the service form; Devices is rebuilt
        /// through the proxy-to-service EncoderDeviceInfo method, so encoders and inputs are
        /// rebuilt for every device.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_PhidgetEncoderBoardsState_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_PhidgetEncoderBoardsState(object transformFrom)
        {
            MyEncoderBoardProxy.PhidgetEncoderBoardsState res = new MyEncoderBoardProxy.PhidgetEncoderBoardsState();
            // A null or mistyped argument leaves src null and the Devices read throws
            // NullReferenceException.
            EncoderBoardProxy.PhidgetEncoderBoardsState src = transformFrom as EncoderBoardProxy.PhidgetEncoderBoardsState;
            // Null Devices leaves res.Devices at its constructor value.
            if (src.Devices != null)
            {
                // Same slot count as the source array.
                res.Devices = new MyEncoderBoardProxy.EncoderDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Null device slots are kept in place so device positions line up between the
                    // two forms.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyEncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder state conversion, registered as the source transform for the
        /// service PhidgetEncoderBoardsState; devices go through the service-to-proxy
        /// EncoderDeviceInfo method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_PhidgetEncoderBoardsState_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_PhidgetEncoderBoardsState(object transformFrom)
        {
            EncoderBoardProxy.PhidgetEncoderBoardsState res = new EncoderBoardProxy.PhidgetEncoderBoardsState();
            // The cast expects the service state type.
            MyEncoderBoardProxy.PhidgetEncoderBoardsState src = transformFrom as MyEncoderBoardProxy.PhidgetEncoderBoardsState;
            if (src.Devices != null)
            {
                // One proxy slot per service device.
                res.Devices = new EncoderBoardProxy.EncoderDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each device gets new Encoders and Inputs arrays in the proxy form.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((EncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies an encoder selective-subscribe request from proxy to service form. The Inputs and
        /// Encoders index lists are each copied into new lists; the other members are assigned
        /// directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyEncoderBoardProxy.SelectiveSubscribeRequestType res = new MyEncoderBoardProxy.SelectiveSubscribeRequestType();
            // src is null unless the argument is the proxy encoder subscribe request.
            EncoderBoardProxy.SelectiveSubscribeRequestType src = transformFrom as EncoderBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // Null Inputs leaves res.Inputs unassigned; Encoders is still handled below.
            if (src.Inputs != null)
            {
                res.Inputs = new System.Collections.Generic.List<int>();
                // Input indexes are copied in enumeration order, duplicates kept.
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            // Null Encoders leaves res.Encoders at its constructor value; an empty list gives a
            // new empty list.
            if (src.Encoders != null)
            {
                res.Encoders = new System.Collections.Generic.List<int>();
                // Encoder indexes {2} become a new list {2}; no bounds are checked here.
                foreach (int srcItem in src.Encoders)
                {
                    res.Encoders.Add(srcItem);
                }
            }
            // Subscription members are copied unchanged after both lists.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder subscribe request conversion, registered as the source
        /// transform for the service type; both index lists become new proxy-side lists.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            EncoderBoardProxy.SelectiveSubscribeRequestType res = new EncoderBoardProxy.SelectiveSubscribeRequestType();
            // A wrong argument type leaves src null and the next read fails.
            MyEncoderBoardProxy.SelectiveSubscribeRequestType src = transformFrom as MyEncoderBoardProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            if (src.Inputs != null)
            {
                // A fresh Inputs list keeps the proxy request independent of the service request.
                res.Inputs = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            if (src.Encoders != null)
            {
                // A fresh Encoders list, with the same values and order as the source.
                res.Encoders = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Encoders)
                {
                    res.Encoders.Add(srcItem);
                }
            }
            // Subscriber, Expiration and NotificationCount are assigned directly.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy encoder attach notification to the service form; Device is rebuilt
        /// through the proxy-to-service EncoderDeviceInfo method with its encoders and inputs.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_AttachType(object transformFrom)
        {
            MyEncoderBoardProxy.AttachType res = new MyEncoderBoardProxy.AttachType();
            // A null or mistyped argument makes src null and the Device read fails.
            EncoderBoardProxy.AttachType src = transformFrom as EncoderBoardProxy.AttachType;
            // Null Device stays null without calling the device method.
            res.Device = (src.Device == null ? null : ((MyEncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder attach conversion, registered as the source transform for the
        /// service AttachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_AttachType(object transformFrom)
        {
            EncoderBoardProxy.AttachType res = new EncoderBoardProxy.AttachType();
            MyEncoderBoardProxy.AttachType src = transformFrom as MyEncoderBoardProxy.AttachType;
            // The result is cast to the proxy EncoderDeviceInfo, which the called method always
            // builds.
            res.Device = (src.Device == null ? null : ((EncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service encoder detach conversion, the same shape as attach.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_DetachType(object transformFrom)
        {
            MyEncoderBoardProxy.DetachType res = new MyEncoderBoardProxy.DetachType();
            EncoderBoardProxy.DetachType src = transformFrom as EncoderBoardProxy.DetachType;
            // The detached device is converted in full, arrays included.
            res.Device = (src.Device == null ? null : ((MyEncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder detach conversion, registered as the source transform for the
        /// service DetachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_DetachType(object transformFrom)
        {
            EncoderBoardProxy.DetachType res = new EncoderBoardProxy.DetachType();
            MyEncoderBoardProxy.DetachType src = transformFrom as MyEncoderBoardProxy.DetachType;
            // Null Device passes through as null.
            res.Device = (src.Device == null ? null : ((EncoderBoardProxy.EncoderDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies an encoder board input change notification from proxy to service form:
        /// SerialNumber, Index and State.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_InputChangeRequestType(object transformFrom)
        {
            MyEncoderBoardProxy.InputChangeRequestType res = new MyEncoderBoardProxy.InputChangeRequestType();
            // src is null for any other argument type.
            EncoderBoardProxy.InputChangeRequestType src = transformFrom as EncoderBoardProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder input change conversion, registered as the source transform for
        /// the service InputChangeRequestType of the encoder namespace.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_InputChangeRequestType(object transformFrom)
        {
            EncoderBoardProxy.InputChangeRequestType res = new EncoderBoardProxy.InputChangeRequestType();
            // A mistyped argument leaves src null and the SerialNumber read throws
            // NullReferenceException.
            MyEncoderBoardProxy.InputChangeRequestType src = transformFrom as MyEncoderBoardProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Copies an encoder change notification from proxy to service form: SerialNumber, Index,
        /// Value, TimeStamp and Change are assigned directly, with nothing recomputed from one
        /// another.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderChangeRequestType(object transformFrom)
        {
            MyEncoderBoardProxy.EncoderChangeRequestType res = new MyEncoderBoardProxy.EncoderChangeRequestType();
            // as yields null for other types, and the next read then fails.
            EncoderBoardProxy.EncoderChangeRequestType src = transformFrom as EncoderBoardProxy.EncoderChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            res.TimeStamp = src.TimeStamp;
            // Change is copied as given, not recomputed from Value here.
            res.Change = src.Change;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder change conversion, registered as the source transform for the
        /// service EncoderChangeRequestType, with the same five assignments.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderChangeRequestType(object transformFrom)
        {
            EncoderBoardProxy.EncoderChangeRequestType res = new EncoderBoardProxy.EncoderChangeRequestType();
            // The cast expects the service request type.
            MyEncoderBoardProxy.EncoderChangeRequestType src = transformFrom as MyEncoderBoardProxy.EncoderChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            res.TimeStamp = src.TimeStamp;
            res.Change = src.Change;
            return res;
        }
        
        /// <summary>
        /// Copies an encoder set command from proxy to service form: SerialNumber, Index and Value.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SetEncoderRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_SetEncoderRequestType(object transformFrom)
        {
            MyEncoderBoardProxy.SetEncoderRequestType res = new MyEncoderBoardProxy.SetEncoderRequestType();
            // A null src here throws NullReferenceException on the SerialNumber read.
            EncoderBoardProxy.SetEncoderRequestType src = transformFrom as EncoderBoardProxy.SetEncoderRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy encoder set command conversion, registered as the source transform for
        /// the service SetEncoderRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_SetEncoderRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SetEncoderRequestType(object transformFrom)
        {
            EncoderBoardProxy.SetEncoderRequestType res = new EncoderBoardProxy.SetEncoderRequestType();
            // A wrong argument type leaves src null.
            MyEncoderBoardProxy.SetEncoderRequestType src = transformFrom as MyEncoderBoardProxy.SetEncoderRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy TextLCDRowInfo to the service form by copying displayString; the
        /// proxy-to-service TextLCDDeviceInfo method calls it for each non-null row.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo(object transformFrom)
        {
            MyTextLCDBoardProxy.TextLCDRowInfo res = new MyTextLCDBoardProxy.TextLCDRowInfo();
            // A null src fails on the displayString read, so the device method checks rows for
            // null first.
            TextLCDBoardProxy.TextLCDRowInfo src = transformFrom as TextLCDBoardProxy.TextLCDRowInfo;
            // The member name is displayString in both forms; the string is assigned by reference.
            res.displayString = src.displayString;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy TextLCDRowInfo conversion, called for each non-null row from the
        /// service-to-proxy TextLCDDeviceInfo method and registered as a source transform.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo(object transformFrom)
        {
            TextLCDBoardProxy.TextLCDRowInfo res = new TextLCDBoardProxy.TextLCDRowInfo();
            // A null or mistyped argument leaves src null and the displayString read throws
            // NullReferenceException.
            MyTextLCDBoardProxy.TextLCDRowInfo src = transformFrom as MyTextLCDBoardProxy.TextLCDRowInfo;
            res.displayString = src.displayString;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy TextLCDDeviceInfo to the service form. Rows is rebuilt through the
        /// proxy TextLCDRowInfo method, then BacklightOn, CursorOn, CursorBlinkOn and Contrast are
        /// copied, followed by the six shared device fields.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo(object transformFrom)
        {
            MyTextLCDBoardProxy.TextLCDDeviceInfo res = new MyTextLCDBoardProxy.TextLCDDeviceInfo();
            // A null or mistyped argument makes src null and the Rows read fails.
            TextLCDBoardProxy.TextLCDDeviceInfo src = transformFrom as TextLCDBoardProxy.TextLCDDeviceInfo;
            // Null Rows leaves res.Rows at its constructor value.
            if (src.Rows != null)
            {
                // A two-row display yields a two-slot array, so row indexes used by SetDisplay
                // requests still address the same rows.
                res.Rows = new MyTextLCDBoardProxy.TextLCDRowInfo[src.Rows.GetLength(0)];
                for (int i = 0; (i < src.Rows.GetLength(0)); i = (i + 1))
                {
                    // Null rows stay null at their index; other rows become new service
                    // TextLCDRowInfo objects.
                    res.Rows[i] = (src.Rows[i] == null ? null : ((MyTextLCDBoardProxy.TextLCDRowInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo(src.Rows[i]))));
                }
            }
            // The four display settings are copied directly; they mirror what the separate
            // backlight, cursor, blink and contrast commands carry.
            res.BacklightOn = src.BacklightOn;
            res.CursorOn = src.CursorOn;
            res.CursorBlinkOn = src.CursorBlinkOn;
            res.Contrast = src.Contrast;
            // The six shared device fields follow the display settings.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy TextLCDDeviceInfo conversion: Rows through the service-to-proxy
        /// TextLCDRowInfo method, then the four display settings and the six shared fields.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo(object transformFrom)
        {
            TextLCDBoardProxy.TextLCDDeviceInfo res = new TextLCDBoardProxy.TextLCDDeviceInfo();
            // src is null unless the argument is the service TextLCDDeviceInfo.
            MyTextLCDBoardProxy.TextLCDDeviceInfo src = transformFrom as MyTextLCDBoardProxy.TextLCDDeviceInfo;
            if (src.Rows != null)
            {
                // The proxy Rows array takes the service length.
                res.Rows = new TextLCDBoardProxy.TextLCDRowInfo[src.Rows.GetLength(0)];
                for (int i = 0; (i < src.Rows.GetLength(0)); i = (i + 1))
                {
                    // Each row becomes a new proxy TextLCDRowInfo; null rows stay null.
                    res.Rows[i] = (src.Rows[i] == null ? null : ((TextLCDBoardProxy.TextLCDRowInfo)(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo(src.Rows[i]))));
                }
            }
            // Display settings are assigned directly from the service device.
            res.BacklightOn = src.BacklightOn;
            res.CursorOn = src.CursorOn;
            res.CursorBlinkOn = src.CursorBlinkOn;
            res.Contrast = src.Contrast;
            // The shared device fields are copied inline after the settings.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy AnalogInputInfo to the service form by copying Value and RawValue; the
        /// interface kit device conversion calls it for each non-null slot of Sensors.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo(object transformFrom)
        {
            MyInterfaceKitProxy.AnalogInputInfo res = new MyInterfaceKitProxy.AnalogInputInfo();
            // A null src fails on the Value read.
            InterfaceKitProxy.AnalogInputInfo src = transformFrom as InterfaceKitProxy.AnalogInputInfo;
            res.Value = src.Value;
            // RawValue is copied as its own member and is not derived from Value here.
            res.RawValue = src.RawValue;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy AnalogInputInfo conversion, copying Value and RawValue; called per
        /// sensor slot from the service-to-proxy InterfaceKitDeviceInfo method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo(object transformFrom)
        {
            InterfaceKitProxy.AnalogInputInfo res = new InterfaceKitProxy.AnalogInputInfo();
            // A null or mistyped argument leaves src null and the Value read throws
            // NullReferenceException.
            MyInterfaceKitProxy.AnalogInputInfo src = transformFrom as MyInterfaceKitProxy.AnalogInputInfo;
            res.Value = src.Value;
            res.RawValue = src.RawValue;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy InterfaceKitDeviceInfo to the service form. Three arrays are rebuilt,
        /// Inputs through the digital input method, Outputs through the digital output method and
        /// Sensors through the analog input method, then the six shared device fields are copied
        /// inline.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo(object transformFrom)
        {
            MyInterfaceKitProxy.InterfaceKitDeviceInfo res = new MyInterfaceKitProxy.InterfaceKitDeviceInfo();
            // A null or mistyped argument makes src null and the Inputs read fails.
            InterfaceKitProxy.InterfaceKitDeviceInfo src = transformFrom as InterfaceKitProxy.InterfaceKitDeviceInfo;
            // Each of the three arrays is checked separately, so any one can be null without
            // affecting the others.
            if (src.Inputs != null)
            {
                // Input is the service DigitalInputInfo alias.
                res.Inputs = new Input[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // The shared input conversion also used by the motor control and encoder
                    // devices.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((Input)(Transform_Phidgets_Robotics_Services_Proxy_DigitalInputInfo_TO_Phidgets_Robotics_Services_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            // Null Outputs leaves res.Outputs at its constructor value.
            if (src.Outputs != null)
            {
                // Output is the alias for the service DigitalOutputInfo, the type the output
                // conversion builds.
                res.Outputs = new Output[src.Outputs.GetLength(0)];
                for (int i = 0; (i < src.Outputs.GetLength(0)); i = (i + 1))
                {
                    // Null output slots stay null at their index.
                    res.Outputs[i] = (src.Outputs[i] == null ? null : ((Output)(Transform_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo_TO_Phidgets_Robotics_Services_DigitalOutputInfo(src.Outputs[i]))));
                }
            }
            // Null Sensors leaves res.Sensors unassigned; an empty array gives an empty array.
            if (src.Sensors != null)
            {
                // An 8-sensor kit gives an 8-slot service array.
                res.Sensors = new MyInterfaceKitProxy.AnalogInputInfo[src.Sensors.GetLength(0)];
                for (int i = 0; (i < src.Sensors.GetLength(0)); i = (i + 1))
                {
                    // Each sensor becomes a new service AnalogInputInfo with Value and RawValue.
                    res.Sensors[i] = (src.Sensors[i] == null ? null : ((MyInterfaceKitProxy.AnalogInputInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo(src.Sensors[i]))));
                }
            }
            // The six shared fields are copied inline after all three arrays.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy InterfaceKitDeviceInfo conversion: Inputs, Outputs and Sensors are
        /// rebuilt through their service-to-proxy element methods, then the six shared fields
        /// follow.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo(object transformFrom)
        {
            InterfaceKitProxy.InterfaceKitDeviceInfo res = new InterfaceKitProxy.InterfaceKitDeviceInfo();
            // src is null unless the argument is the service InterfaceKitDeviceInfo.
            MyInterfaceKitProxy.InterfaceKitDeviceInfo src = transformFrom as MyInterfaceKitProxy.InterfaceKitDeviceInfo;
            if (src.Inputs != null)
            {
                // InputProxy names the shared proxy namespace, so this is the proxy
                // DigitalInputInfo.
                res.Inputs = new InputProxy.DigitalInputInfo[src.Inputs.GetLength(0)];
                for (int i = 0; (i < src.Inputs.GetLength(0)); i = (i + 1))
                {
                    // Null input slots stay null.
                    res.Inputs[i] = (src.Inputs[i] == null ? null : ((InputProxy.DigitalInputInfo)(Transform_Phidgets_Robotics_Services_DigitalInputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalInputInfo(src.Inputs[i]))));
                }
            }
            if (src.Outputs != null)
            {
                // OutputProxy names the same proxy namespace as DeviceProxy and InputProxy.
                res.Outputs = new OutputProxy.DigitalOutputInfo[src.Outputs.GetLength(0)];
                for (int i = 0; (i < src.Outputs.GetLength(0)); i = (i + 1))
                {
                    // Each output becomes a new proxy DigitalOutputInfo.
                    res.Outputs[i] = (src.Outputs[i] == null ? null : ((OutputProxy.DigitalOutputInfo)(Transform_Phidgets_Robotics_Services_DigitalOutputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo(src.Outputs[i]))));
                }
            }
            if (src.Sensors != null)
            {
                // The proxy Sensors array takes the service length.
                res.Sensors = new InterfaceKitProxy.AnalogInputInfo[src.Sensors.GetLength(0)];
                for (int i = 0; (i < src.Sensors.GetLength(0)); i = (i + 1))
                {
                    // Each sensor becomes a new proxy AnalogInputInfo; null slots stay null.
                    res.Sensors[i] = (src.Sensors[i] == null ? null : ((InterfaceKitProxy.AnalogInputInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo(src.Sensors[i]))));
                }
            }
            // Shared device fields are copied directly after the arrays.
            res.Type = src.Type;
            res.Name = src.Name;
            res.Label = src.Label;
            res.SerialNumber = src.SerialNumber;
            res.Version = src.Version;
            res.Attached = src.Attached;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy DigitalOutputInfo to the service form by copying State; the interface
        /// kit device conversion calls it for each non-null output slot.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo_TO_Phidgets_Robotics_Services_DigitalOutputInfo(object transformFrom)
        {
            // MyInputProxy names the service namespace, so this is the same type as the Output
            // alias despite the input-sounding alias name.
            MyInputProxy.DigitalOutputInfo res = new MyInputProxy.DigitalOutputInfo();
            // A null or mistyped argument leaves src null and the State read throws
            // NullReferenceException.
            OutputProxy.DigitalOutputInfo src = transformFrom as OutputProxy.DigitalOutputInfo;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy DigitalOutputInfo conversion, copying State; called per output slot
        /// from the service-to-proxy InterfaceKitDeviceInfo method.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_DigitalOutputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo(object transformFrom)
        {
            OutputProxy.DigitalOutputInfo res = new OutputProxy.DigitalOutputInfo();
            // A null src here fails on the State read.
            MyInputProxy.DigitalOutputInfo src = transformFrom as MyInputProxy.DigitalOutputInfo;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy interface kit State to the service State; Devices is rebuilt through
        /// the proxy-to-service InterfaceKitDeviceInfo method, so inputs, outputs and sensors are
        /// rebuilt for every device.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_State(object transformFrom)
        {
            MyInterfaceKitProxy.State res = new MyInterfaceKitProxy.State();
            // A null or mistyped argument makes src null and the Devices read fails.
            InterfaceKitProxy.State src = transformFrom as InterfaceKitProxy.State;
            // Null Devices leaves res.Devices at its constructor value.
            if (src.Devices != null)
            {
                // Same slot count as the source.
                res.Devices = new MyInterfaceKitProxy.InterfaceKitDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Null device slots are kept so device positions match.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((MyInterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy interface kit State conversion, registered as the source transform for
        /// the service State.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_State_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_State(object transformFrom)
        {
            InterfaceKitProxy.State res = new InterfaceKitProxy.State();
            // The cast expects the service State type.
            MyInterfaceKitProxy.State src = transformFrom as MyInterfaceKitProxy.State;
            if (src.Devices != null)
            {
                // One proxy slot per service device.
                res.Devices = new InterfaceKitProxy.InterfaceKitDeviceInfo[src.Devices.GetLength(0)];
                for (int i = 0; (i < src.Devices.GetLength(0)); i = (i + 1))
                {
                    // Each device gets new Inputs, Outputs and Sensors arrays in proxy form.
                    res.Devices[i] = (src.Devices[i] == null ? null : ((InterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo(src.Devices[i]))));
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies an interface kit selective-subscribe request from proxy to service form. Three
        /// index lists, Inputs, Outputs and Sensors, are each copied into new lists; SerialNumber,
        /// Attach, Detach and the subscription members are assigned directly.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SelectiveSubscribeRequestType(object transformFrom)
        {
            MyInterfaceKitProxy.SelectiveSubscribeRequestType res = new MyInterfaceKitProxy.SelectiveSubscribeRequestType();
            // src is null unless the argument is the proxy interface kit subscribe request.
            InterfaceKitProxy.SelectiveSubscribeRequestType src = transformFrom as InterfaceKitProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            // A null Inputs list is skipped independently of the other two lists.
            if (src.Inputs != null)
            {
                res.Inputs = new System.Collections.Generic.List<int>();
                // Input indexes are copied in order, duplicates kept.
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            // Null Outputs leaves res.Outputs at its constructor value.
            if (src.Outputs != null)
            {
                res.Outputs = new System.Collections.Generic.List<int>();
                // Output indexes {0, 3} become a new list {0, 3}.
                foreach (int srcItem in src.Outputs)
                {
                    res.Outputs.Add(srcItem);
                }
            }
            // Null Sensors leaves res.Sensors unassigned; an empty list gives a new empty list.
            if (src.Sensors != null)
            {
                res.Sensors = new System.Collections.Generic.List<int>();
                // Sensor indexes are copied as ints with no range check.
                foreach (int srcItem in src.Sensors)
                {
                    res.Sensors.Add(srcItem);
                }
            }
            // The subscription members are assigned after all three lists.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy interface kit subscribe request conversion, registered as the source
        /// transform for the service type; all three index lists become new proxy-side lists.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SelectiveSubscribeRequestType(object transformFrom)
        {
            InterfaceKitProxy.SelectiveSubscribeRequestType res = new InterfaceKitProxy.SelectiveSubscribeRequestType();
            // A wrong argument type leaves src null and the next line fails.
            MyInterfaceKitProxy.SelectiveSubscribeRequestType src = transformFrom as MyInterfaceKitProxy.SelectiveSubscribeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Attach = src.Attach;
            res.Detach = src.Detach;
            if (src.Inputs != null)
            {
                // A fresh Inputs list for the proxy request.
                res.Inputs = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Inputs)
                {
                    res.Inputs.Add(srcItem);
                }
            }
            if (src.Outputs != null)
            {
                // A fresh Outputs list, same values and order.
                res.Outputs = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Outputs)
                {
                    res.Outputs.Add(srcItem);
                }
            }
            if (src.Sensors != null)
            {
                // A fresh Sensors list, same values and order.
                res.Sensors = new System.Collections.Generic.List<int>();
                foreach (int srcItem in src.Sensors)
                {
                    res.Sensors.Add(srcItem);
                }
            }
            // Subscriber, Expiration and NotificationCount are copied unchanged.
            res.Subscriber = src.Subscriber;
            res.Expiration = src.Expiration;
            res.NotificationCount = src.NotificationCount;
            return res;
        }
        
        /// <summary>
        /// Converts a proxy interface kit attach notification to the service form; Device is
        /// rebuilt through the proxy-to-service InterfaceKitDeviceInfo method with all three
        /// arrays.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AttachType(object transformFrom)
        {
            MyInterfaceKitProxy.AttachType res = new MyInterfaceKitProxy.AttachType();
            // A null or mistyped argument makes src null and the Device read fails.
            InterfaceKitProxy.AttachType src = transformFrom as InterfaceKitProxy.AttachType;
            // Null Device stays null without calling the device method.
            res.Device = (src.Device == null ? null : ((MyInterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy interface kit attach conversion, registered as the source transform for
        /// the service AttachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AttachType(object transformFrom)
        {
            InterfaceKitProxy.AttachType res = new InterfaceKitProxy.AttachType();
            MyInterfaceKitProxy.AttachType src = transformFrom as MyInterfaceKitProxy.AttachType;
            // The result is cast to the proxy InterfaceKitDeviceInfo, which the called method
            // always builds.
            res.Device = (src.Device == null ? null : ((InterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Proxy-to-service interface kit detach conversion, the same shape as attach.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_DetachType(object transformFrom)
        {
            MyInterfaceKitProxy.DetachType res = new MyInterfaceKitProxy.DetachType();
            InterfaceKitProxy.DetachType src = transformFrom as InterfaceKitProxy.DetachType;
            // The detached device is converted in full, inputs, outputs and sensors included.
            res.Device = (src.Device == null ? null : ((MyInterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy interface kit detach conversion, registered as the source transform for
        /// the service DetachType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_DetachType(object transformFrom)
        {
            InterfaceKitProxy.DetachType res = new InterfaceKitProxy.DetachType();
            MyInterfaceKitProxy.DetachType src = transformFrom as MyInterfaceKitProxy.DetachType;
            // Null Device passes through as null.
            res.Device = (src.Device == null ? null : ((InterfaceKitProxy.InterfaceKitDeviceInfo)(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo(src.Device))));
            return res;
        }
        
        /// <summary>
        /// Copies an interface kit input change notification from proxy to service form:
        /// SerialNumber, Index and State.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InputChangeRequestType(object transformFrom)
        {
            MyInterfaceKitProxy.InputChangeRequestType res = new MyInterfaceKitProxy.InputChangeRequestType();
            // src is null for any other argument type.
            InterfaceKitProxy.InputChangeRequestType src = transformFrom as InterfaceKitProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy interface kit input change conversion, registered as the source
        /// transform for the service InputChangeRequestType of the interface kit namespace.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InputChangeRequestType(object transformFrom)
        {
            InterfaceKitProxy.InputChangeRequestType res = new InterfaceKitProxy.InputChangeRequestType();
            // A mistyped argument leaves src null.
            MyInterfaceKitProxy.InputChangeRequestType src = transformFrom as MyInterfaceKitProxy.InputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Copies an interface kit output change notification from proxy to service form:
        /// SerialNumber, Index and State.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_OutputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_OutputChangeRequestType(object transformFrom)
        {
            MyInterfaceKitProxy.OutputChangeRequestType res = new MyInterfaceKitProxy.OutputChangeRequestType();
            // as yields null for other types, and the SerialNumber read then fails.
            InterfaceKitProxy.OutputChangeRequestType src = transformFrom as InterfaceKitProxy.OutputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy output change conversion, registered as the source transform for the
        /// service OutputChangeRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_OutputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_OutputChangeRequestType(object transformFrom)
        {
            InterfaceKitProxy.OutputChangeRequestType res = new InterfaceKitProxy.OutputChangeRequestType();
            // The cast expects the service request type.
            MyInterfaceKitProxy.OutputChangeRequestType src = transformFrom as MyInterfaceKitProxy.OutputChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Copies an interface kit sensor change notification from proxy to service form:
        /// SerialNumber, Index and Value; RawValue is not part of this message.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SensorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SensorChangeRequestType(object transformFrom)
        {
            MyInterfaceKitProxy.SensorChangeRequestType res = new MyInterfaceKitProxy.SensorChangeRequestType();
            // src is null unless the argument is the proxy SensorChangeRequestType.
            InterfaceKitProxy.SensorChangeRequestType src = transformFrom as InterfaceKitProxy.SensorChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy sensor change conversion, registered as the source transform for the
        /// service SensorChangeRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SensorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SensorChangeRequestType(object transformFrom)
        {
            InterfaceKitProxy.SensorChangeRequestType res = new InterfaceKitProxy.SensorChangeRequestType();
            // A wrong argument type leaves src null here.
            MyInterfaceKitProxy.SensorChangeRequestType src = transformFrom as MyInterfaceKitProxy.SensorChangeRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.Value = src.Value;
            return res;
        }
        
        /// <summary>
        /// Copies an interface kit output command from proxy to service form: SerialNumber, Index
        /// and State, with no range check on Index.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SetOutputRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SetOutputRequestType(object transformFrom)
        {
            MyInterfaceKitProxy.SetOutputRequestType res = new MyInterfaceKitProxy.SetOutputRequestType();
            // A null src throws NullReferenceException on the SerialNumber read.
            InterfaceKitProxy.SetOutputRequestType src = transformFrom as InterfaceKitProxy.SetOutputRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// Service-to-proxy output command conversion, registered as the source transform for the
        /// service SetOutputRequestType.
        /// </summary>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SetOutputRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SetOutputRequestType(object transformFrom)
        {
            InterfaceKitProxy.SetOutputRequestType res = new InterfaceKitProxy.SetOutputRequestType();
            // The cast expects the service request type.
            MyInterfaceKitProxy.SetOutputRequestType src = transformFrom as MyInterfaceKitProxy.SetOutputRequestType;
            res.SerialNumber = src.SerialNumber;
            res.Index = src.Index;
            res.State = src.State;
            return res;
        }
        
        /// <summary>
        /// The static constructor runs once, before the first use of any static member of
        /// Transforms, so touching the class is enough to get every conversion registered without
        /// an explicit call.
        /// </summary>
        static Transforms()
        {
            // Register is public as well, so it can also be called directly; what TransformBase
            // does when a type is registered a second time depends on TransformBase.
            Register();
        }
        
        /// <summary>
        /// Registers 114 delegates in 57 proxy and source pairs. AddProxyTransform receives a proxy
        /// type and the method converting from it, AddSourceTransform a service type and the method
        /// converting from it. Each typeof argument must name the type that method's as cast
        /// expects, or every call through that delegate gets a null src and a
        /// NullReferenceException.
        /// </summary>
        public static void Register()
        {
            // Accelerometer board types come first: state, subscribe request, attach, detach and
            // acceleration change, each as a proxy then source pair.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.PhidgetAccelerometerBoardsState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_PhidgetAccelerometerBoardsState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_PhidgetAccelerometerBoardsState));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.PhidgetAccelerometerBoardsState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_PhidgetAccelerometerBoardsState_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_PhidgetAccelerometerBoardsState));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.AccelerationChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerationChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerationChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.AccelerationChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerationChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerationChangeRequestType));
            // Servo board types: state, subscribe request, attach, detach, set servo and servo
            // change.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetServoBoards_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_State_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.SetServoRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SetServoRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_SetServoRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.SetServoRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_SetServoRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_SetServoRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.ServoChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.ServoChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoChangeRequestType));
            // Accelerometer AxisInfo is registered here, apart from the other accelerometer types;
            // the position in the list does not change which method handles it.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.AxisInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.AxisInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AxisInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AxisInfo));
            // The shared PhidgetDeviceInfo pair, whose methods the board-specific device methods
            // do not call.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.Proxy.PhidgetDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_Proxy_PhidgetDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetDeviceInfo_TO_Phidgets_Robotics_Services_Proxy_PhidgetDeviceInfo));
            // Device and per-channel element types are registered too, so they can be converted on
            // their own as well as through the nested calls.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy.AccelerometerDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetAccelerometerBoards.AccelerometerDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_AccelerometerDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetAccelerometerBoards_Proxy_AccelerometerDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.ServoInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.ServoInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.Proxy.ServoDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetServoBoards.ServoDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetServoBoards_ServoDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetServoBoards_Proxy_ServoDeviceInfo));
            // Text LCD board types: state, subscribe request, attach, detach and the five display
            // commands.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_State_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SetDisplayRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetDisplayRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetDisplayRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SetDisplayRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetDisplayRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetDisplayRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SetBacklightRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetBacklightRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetBacklightRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SetBacklightRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetBacklightRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetBacklightRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SetCursorBlinkRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorBlinkRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorBlinkRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SetCursorBlinkRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorBlinkRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorBlinkRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SetCursorRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SetCursorRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetCursorRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetCursorRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.SetContrastRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetContrastRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetContrastRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.SetContrastRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_SetContrastRequestType_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_SetContrastRequestType));
            // Motor control element and device types, followed by the shared digital input pair
            // they use.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.MotorInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.MotorInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.MotorControlDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.MotorControlDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorControlDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorControlDeviceInfo));
            // The shared DigitalInputInfo pair, used for inputs on motor control, encoder and
            // interface kit devices.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.Proxy.DigitalInputInfo), new Transform(Transform_Phidgets_Robotics_Services_Proxy_DigitalInputInfo_TO_Phidgets_Robotics_Services_DigitalInputInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.DigitalInputInfo), new Transform(Transform_Phidgets_Robotics_Services_DigitalInputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalInputInfo));
            // Motor control state, subscribe request, attach, detach, input change, set motor and
            // motor change.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_State_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.SetMotorRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SetMotorRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SetMotorRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.SetMotorRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_SetMotorRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_SetMotorRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy.MotorChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetMotorControlBoards.MotorChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetMotorControlBoards_MotorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetMotorControlBoards_Proxy_MotorChangeRequestType));
            // Encoder board types: element, device, state, subscribe request, attach, detach,
            // input change, encoder change and set encoder.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.EncoderInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.EncoderInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.EncoderDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.EncoderDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.PhidgetEncoderBoardsState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_PhidgetEncoderBoardsState_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_PhidgetEncoderBoardsState));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.PhidgetEncoderBoardsState), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_PhidgetEncoderBoardsState_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_PhidgetEncoderBoardsState));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.EncoderChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.EncoderChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_EncoderChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_EncoderChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy.SetEncoderRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SetEncoderRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_SetEncoderRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetEncoderBoards.SetEncoderRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetEncoderBoards_SetEncoderRequestType_TO_Phidgets_Robotics_Services_PhidgetEncoderBoards_Proxy_SetEncoderRequestType));
            // Text LCD row and device types, registered apart from the other text LCD types.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDRowInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.TextLCDRowInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDRowInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDRowInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy.TextLCDDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetTextLCDBoards.TextLCDDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetTextLCDBoards_TextLCDDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetTextLCDBoards_Proxy_TextLCDDeviceInfo));
            // Interface kit analog input and device types, followed by the shared digital output
            // pair.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.AnalogInputInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.AnalogInputInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AnalogInputInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AnalogInputInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.InterfaceKitDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.InterfaceKitDeviceInfo), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InterfaceKitDeviceInfo_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InterfaceKitDeviceInfo));
            // The shared DigitalOutputInfo pair, used only by interface kit devices among the
            // conversions here.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.Proxy.DigitalOutputInfo), new Transform(Transform_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo_TO_Phidgets_Robotics_Services_DigitalOutputInfo));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.DigitalOutputInfo), new Transform(Transform_Phidgets_Robotics_Services_DigitalOutputInfo_TO_Phidgets_Robotics_Services_Proxy_DigitalOutputInfo));
            // Interface kit state, subscribe request, attach, detach, input, output and sensor
            // change, and set output.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_State_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.State), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_State_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_State));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.SelectiveSubscribeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SelectiveSubscribeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SelectiveSubscribeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AttachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.AttachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_AttachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_AttachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_DetachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.DetachType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_DetachType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_DetachType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.InputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_InputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_InputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.OutputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_OutputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_OutputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.OutputChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_OutputChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_OutputChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.SensorChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SensorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SensorChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.SensorChangeRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SensorChangeRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SensorChangeRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy.SetOutputRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SetOutputRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SetOutputRequestType));
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.SetOutputRequestType), new Transform(Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_SetOutputRequestType_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitBoards_Proxy_SetOutputRequestType));
        }
    }
}
