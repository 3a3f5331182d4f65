/*
 * Declares the data contract and message types for an interface-kit test service. The state
 * serializes 16 digital inputs, 16 outputs, 8 integer sensor readings and a status text. The
 * operations port accepts lookup, drop, Get, Replace and HTTP GET. Get answers with the whole
 * state or a Fault, and Replace sends a complete state object in its body.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitTest
{
    [DataContract]
    public class PhidgetInterfaceKitTestState
    {
        [DataMember]
        public bool[] Inputs = new bool[16];
        [DataMember]
        public bool[] Outputs = new bool[16];
        [DataMember]
        public int[] Sensors = new int[8];
        /// <summary>
        /// The status begins as "Uninitialized" and stays that way until a Replace supplies a new
        /// state.
        /// </summary>
        [DataMember]
        public string Status = "Uninitialized";
    }
    /// <summary>
    /// PhidgetInterfaceKitTest Operations Port
    /// </summary>
    public class PhidgetInterfaceKitTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Microsoft.Dss.Core.DsspHttp.HttpGet>
    {
    }

    /// <summary>
    /// PhidgetInterfaceKitTest Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<PhidgetInterfaceKitTestState, Fault>>
    {
    }

    /// <summary>
    /// PhidgetInterfaceKitTest Replace Operation
    /// </summary>
    public class Replace : Replace<PhidgetInterfaceKitTestState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

}
