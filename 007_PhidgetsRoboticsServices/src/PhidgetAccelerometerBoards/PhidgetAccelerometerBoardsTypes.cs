using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using PhidgetAccelerometerBoards = Phidgets.Robotics.Services.PhidgetAccelerometerBoards;
using W3C.Soap;
using Phidgets;
using Phidgets.Events;

namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards
{
	public sealed class Contract
	{
		/// <summary>
		/// The Dss Service Contract
		/// </summary>
		public const String Identifier = "http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html";
	}
	
	/// <summary>
	/// PhidgetAccelerometerBoards State
	/// </summary>
	[DataContract()]
	[DisplayName("(User) Phidget Accelerometer Boards State")]
	public class PhidgetAccelerometerBoardsState
	{
		/// <summary>
		/// Starts as an empty array so that the loops and the Length use in the handlers work
		/// before any board attaches.
		/// </summary>
		[DataMember(Order = 1)]
		public AccelerometerDeviceInfo[] Devices = new AccelerometerDeviceInfo[0];
	}

    
    /// <summary>	
    /// PhidgetAccelerometerBoards Main Operations Port
    /// </summary>
    [ServicePort]
	public class PhidgetAccelerometerBoardsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, SetDevice, Attach, Detach, AccelerationChange, Subscribe, SelectiveSubscribe, HttpGet>
    {
    }

    #region	Operations

    
    /// <summary>
    /// Replace
    /// </summary>
    public class Replace : Replace<PhidgetAccelerometerBoardsState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }
  
  
    /// <summary>
    /// SetDevice
    /// </summary>
    public class SetDevice : Update<SetDeviceRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }


    /// <summary>
    /// Attach
    /// </summary>
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

        
    /// <summary>
    /// Detach
    /// </summary>
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }


    /// <summary>
    /// Acceleration Change
    /// </summary>
    public class AccelerationChange : Update<AccelerationChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
	{
    }

	/// <summary>
	/// SelectiveSubscribe
	/// </summary>
	[DisplayName("Selective Subscribe")]
	[Description("Subscribes to a selective set of events")]
	public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
	{
		/// <summary>
		/// Marks this constructor for DSS proxy generation of the subscribe request.
		/// </summary>
		[DataMemberConstructor()]
		public SelectiveSubscribe() : base() { }
	}

    #endregion
    
    #region	Service State
    
    /// <summary>
    /// PhidgetAccelerometerBoards Accelerometer Device Information
    /// </summary>
    [DataContract]
    [XmlSchemaProvider("GetSchema")]
	public sealed class AccelerometerDeviceInfo : IXmlSerializable
    {
        public AccelerometerDeviceInfo()
        {
        }
        
        /// <summary>
        /// Copies the board's values at the moment of the call, so later readings do not change
        /// this object.
        /// </summary>
        public AccelerometerDeviceInfo(Accelerometer dev)
        {
            // When the board is not attached, Attached keeps its null default rather than false.
            if(dev.Attached)
                Attached = (bool)dev.Attached;
			// Serial is widened to long to fit the nullable field used across the contract.
			SerialNumber = (long)dev.SerialNumber;
            Label = dev.Label;
            Version = dev.Version;
			AxesCount = dev.axes.Count;
			// Axes and AxesCount both come from the board's axis collection, so their lengths
			// agree at creation.
			Axes = new AccelerometerAxis[dev.axes.Count];
			for(int i = 0; i < AxesCount; i++)
				Axes[i] = new AccelerometerAxis(dev.axes[i]);
        }
		
		/// <summary>
		/// Accelerometer attached
		/// </summary>
		[DataMember()]
		public bool? Attached = null;
		
		/// <summary>
		/// Serial Number
		/// </summary>
		[DataMember()]
		public long? SerialNumber = null;
		
		/// <summary>
		/// Device Label
		/// </summary>
		[DataMember()]
		public string Label = null;
		
		/// <summary>
		/// Device Version
		/// </summary>
		[DataMember()]
		public int? Version = null;
		
		/// <summary>
		/// Count
		/// </summary>
		[DataMember()]
		public int? AxesCount = null;
		
		/// <summary>
		/// Axes
		/// </summary>
		[DataMember()]
		public AccelerometerAxis[] Axes = null;
		
		/// <summary>
		/// Text description of the device
		/// </summary>
		public override string ToString()
		{
			// Used for logging only. Null fields print as empty text after their labels.
			string text = "";
			text += "\r\nAttached: " + Attached + "\r\n";
			text += "Serial Number: " + SerialNumber + "\r\n";
			text += "Version: " + Version + "\r\n";
			text += "Label: " + Label + "\r\n";
			text += "Axes:";
			// Expects Axes to be set, which the board-based constructor always does.
			foreach(AccelerometerAxis t in Axes)
				text += "\r\n\t" + t.Acceleration;
			return text;
		}
		
		/// <summary>
		/// Schema is supplied through the XmlSchemaProvider attribute on the class.
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
		
		public void ReadXml(System.Xml.XmlReader reader)
		{
		}
		
		public void WriteXml(System.Xml.XmlWriter writer)
		{
            // Every field is written as an element, even when it holds no value.
            writer.WriteElementString("Attached", Convert.ToString(Attached));
			writer.WriteElementString("SerialNumber", Convert.ToString(SerialNumber));
			writer.WriteElementString("Version", Convert.ToString(Version));
			writer.WriteElementString("Label", Convert.ToString(Label));
			writer.WriteElementString("AxesCount", Convert.ToString(AxesCount));
			writer.WriteElementString("Axes", ((object)Axes).ToString());
			writer.WriteEndElement();
		}
		
    }
	
	/// <summary>
    /// PhidgetAccelerometerBoards Accelerometer Axis
    /// </summary>
	[DataContract]
    [XmlSchemaProvider("GetSchema")]
	public sealed class AccelerometerAxis : IXmlSerializable
	{
		public AccelerometerAxis()
        {
        }
        
        /// <summary>
        /// Copies only the acceleration value from the library's axis.
        /// </summary>
        public AccelerometerAxis(AccelerometerAxisCollection.Axis axis)
        {
            Acceleration = axis.Acceleration;
        }
		/// <summary>
		/// Acceleration
		/// </summary>
		[DataMember()]
		public double? Acceleration = null;
		/// <summary>
        /// Text description of the axis
        /// </summary>
        public override string ToString()
        {
            // Used for logging only; a null reading prints as empty text after its label.
            string text = "";
            text += "Acceleration: " + Acceleration + "\r\n";
            return text;
        }
		
		/// <summary>
		/// Same schema arrangement as the device class, through the XmlSchemaProvider attribute.
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
		
		public void ReadXml(System.Xml.XmlReader reader)
		{
		}
		
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteElementString("Acceleration", Convert.ToString(Acceleration));
			writer.WriteEndElement();
		}
	}

    #endregion
}
