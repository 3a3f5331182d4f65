using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
    
using submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace Phidgets.Robotics.Services.PhidgetMotorControlTest
{
	/// <summary>
	/// Phidgets.Robotics.Services.WeltaTra State
	/// </summary>
	[DataContract()]
	public class PhidgetMotorControlTestState
	{
		/// <summary>
		/// Status of the service
		/// </summary>
		[DataMember()]
        public string Status = "Uninitialized";

        /// <summary>
        /// The value starts at zero until a Replace sets it.
        /// </summary>
        [DataMember]
        public double CurrentPower0 = 0;

        /// <summary>
        /// The default is false until a Replace sets it.
        /// </summary>
        [DataMember]
        public bool Input0;
	}
	
	/// <summary>
	/// Phidgets.Robotics.Services.WeltaTra Main Operations Port
    /// Note - all messafes received by the service though the http://myserver/service URI or by 
    /// communication with the service using Operations Port. Messages from "partner" operations
    /// are obtained by the partner being subscribed.
	/// </summary>
	public class PhidgetMotorControlTestOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, HttpPost>
	{
	}
	
	#region OPERATION TYPES
    #region BASIC GET/REPLACE
    /// <summary>
    /// Basic Get Operation
    /// </summary>
	public class Get : Get<GetRequestType, PortSet<PhidgetMotorControlTestState, W3C.Soap.Fault>>
	{
	}
	
	/// <summary>
    /// Basic Replace operation
	/// </summary>
	public class Replace : Replace<PhidgetMotorControlTestState, PortSet<DefaultReplaceResponseType, W3C.Soap.Fault>>
	{
    }
    #endregion
	#endregion
}
