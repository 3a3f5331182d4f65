/*
 * Converts interface kit test state between its proxy and service types, in both directions. Each
 * method creates a new target, gives it new Inputs, Outputs and Sensors arrays sized from the
 * source arrays, copies their elements in, and then assigns Status. Because the arrays are freshly
 * allocated, changing an element of the result does not change the source array. A null source
 * array is skipped, so the matching target array is left at whatever the target's constructor set.
 */
using System;
using System.Collections.Generic;

using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.Core.Attributes;
using TsCh = Phidgets.Robotics.Services.PhidgetInterfaceKitTest.Proxy;
using DssCh = Phidgets.Robotics.Services.PhidgetInterfaceKitTest;

namespace Dss.Transforms.TransformWeltaTra
{
    public partial class Transforms : TransformBase
    {
        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState(object transformFrom)
        {
            // A new target is built per call, which is what lets the arrays below be separate
            // copies.
            DssCh.PhidgetInterfaceKitTestState transformTo = new DssCh.PhidgetInterfaceKitTestState();
            // A null or wrongly typed transformFrom makes this cast null, and the Inputs check
            // below then throws a NullReferenceException.
            TsCh.PhidgetInterfaceKitTestState transformFromCasted = transformFrom as TsCh.PhidgetInterfaceKitTestState;


            // The null check is needed because GetLength and CopyTo would throw on a null array,
            // and a null source array leaves the target array unassigned.
            if (transformFromCasted.Inputs != null)
            {
                // For a one-dimensional array, GetLength(0) equals Length, so a source of 8 inputs
                // gives a new bool[8].
                transformTo.Inputs = new bool[transformFromCasted.Inputs.GetLength(0)];
                // The copy starts at index 0 of the new array, so with 8 elements, source indexes
                // 0 to 7 land at target indexes 0 to 7, and the equal sizes mean the copy always
                // fits.
                transformFromCasted.Inputs.CopyTo(transformTo.Inputs, 0);
            }
            if (transformFromCasted.Outputs != null)
            {
                transformTo.Outputs = new bool[transformFromCasted.Outputs.GetLength(0)];
                transformFromCasted.Outputs.CopyTo(transformTo.Outputs, 0);
            }
            if (transformFromCasted.Sensors != null)
            {
                // Sensors is an int array, so it gets an int array of the same length, for example
                // 8 readings giving new int[8], and those values are then copied across.
                transformTo.Sensors = new int[transformFromCasted.Sensors.GetLength(0)];
                transformFromCasted.Sensors.CopyTo(transformTo.Sensors, 0);
            }
            // Status is assigned after the arrays, and this works the same way whether any of the
            // arrays was null.
            transformTo.Status = transformFromCasted.Status;


            return transformTo;
        }

        /// <summary>
        /// Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState
        /// </summary>
        /// <param name="transformFrom"></param>
        /// <returns></returns>
        public static object Transform_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_PhidgetInterfaceKitTestState_TO_Phidgets_Robotics_Services_PhidgetInterfaceKitTest_Proxy_PhidgetInterfaceKitTestState(object transformFrom)
        {
            // This is the reverse direction, from service state to proxy state, with the same
            // allocate-then-copy steps for each array.
            TsCh.PhidgetInterfaceKitTestState transformTo = new TsCh.PhidgetInterfaceKitTestState();
            DssCh.PhidgetInterfaceKitTestState transformFromCasted = transformFrom as DssCh.PhidgetInterfaceKitTestState;


            // The same rule applies here: a null source array is skipped and the proxy target's
            // array is left as constructed.
            if (transformFromCasted.Inputs != null)
            {
                transformTo.Inputs = new bool[transformFromCasted.Inputs.GetLength(0)];
                transformFromCasted.Inputs.CopyTo(transformTo.Inputs, 0);
            }
            if (transformFromCasted.Outputs != null)
            {
                transformTo.Outputs = new bool[transformFromCasted.Outputs.GetLength(0)];
                transformFromCasted.Outputs.CopyTo(transformTo.Outputs, 0);
            }
            if (transformFromCasted.Sensors != null)
            {
                transformTo.Sensors = new int[transformFromCasted.Sensors.GetLength(0)];
                transformFromCasted.Sensors.CopyTo(transformTo.Sensors, 0);
            }
            transformTo.Status = transformFromCasted.Status;


            return transformTo;
        }
    }
}
