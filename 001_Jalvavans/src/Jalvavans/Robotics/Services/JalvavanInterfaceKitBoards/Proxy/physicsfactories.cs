/*
 * Defines the data exchanged by a service that tracks interface kit boards: analog sensor
 * readings, a board description with digital inputs, outputs and sensors, a state holding many
 * boards, a subscribe request filtered by serial number and channel indices, and an attach message
 * carrying one board. Each type offers CopyTo and Clone, which rebuild arrays and lists element by
 * element, and Serialize and Deserialize, which write and read a compact binary form. In that form
 * each nullable value, array, list, array element and Device is preceded by a byte, 0 for absent
 * and 1 for present, and nested objects inside arrays or Device are written as XML through
 * BinarySerializationHelper. Deserialize must read fields in exactly the order Serialize writes
 * them, base class first, so any change to one method needs the matching change in the other.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using Microsoft.Dss.Services.Serializer;

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy 
{

	/// <summary>
	/// One analog channel reading; both values are nullable, so a channel can report neither,
	/// either or both.
	/// </summary>
	[XmlRoot("AnalogInputInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
	[DataContract]
	public class AnalogInputInfo:ICloneable, IDssSerializable{

		
		private System.Nullable<int> _value;
		[DataMember]
		public System.Nullable<int> Value
		{
			get
			{return _value;}
			set
			{_value = value;}
		}

		private System.Nullable<int> _rawValue;
		[DataMember]
		public System.Nullable<int> RawValue
		{
			get
			{return _rawValue;}
			set
			{_rawValue = value;}
		}

		/// <summary>
		/// Copies both nullable ints into an existing AnalogInputInfo; any other target type, or
		/// null, throws ArgumentException before anything is written.
		/// </summary>
		public virtual void CopyTo(IDssSerializable target)
		{
			AnalogInputInfo targetObject = target as AnalogInputInfo;
			if(targetObject==null)
				throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

			targetObject.Value=this.Value;
			targetObject.RawValue=this.RawValue;
		}

		/// <summary>
		/// Builds a new instance with the same two values; since they are value types the clone
		/// shares nothing with the source.
		/// </summary>
		public virtual object Clone()
		{
			AnalogInputInfo targetObject = new AnalogInputInfo();
			
			targetObject.Value=this.Value;
			targetObject.RawValue=this.RawValue;

			return targetObject;
		}

		/// <summary>
		/// Writes a presence byte per value, then four bytes only when present. For Value = 512 and
		/// RawValue null the output is byte 1, int32 512, byte 0: six bytes in all.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			if( this.Value == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.Value.Value);
			}

			if( this.RawValue == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.RawValue.Value);
			}

		}

		/// <summary>
		/// Reads back the layout written by Serialize. A 0 flag skips the field, so it keeps
		/// whatever value this object already held rather than being reset to null.
		/// </summary>
		public virtual object Deserialize(BinaryReader reader)
		{
			if( reader.ReadByte() != 0)
				this.Value = (int)reader.ReadInt32();

			if( reader.ReadByte() != 0)
				this.RawValue = (int)reader.ReadInt32();

			return this;
		}

		public AnalogInputInfo()
		{
		}
	}

	/// <summary>
	/// Describes one board: the base device fields plus arrays of digital inputs, digital outputs
	/// and analog sensors.
	/// </summary>
	[XmlRoot("InterfaceKitDeviceInfo", Namespace="http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
	[DataContract]
	public class InterfaceKitDeviceInfo:Phidgets.Robotics.Services.Proxy.PhidgetDeviceInfo{

		
		private Phidgets.Robotics.Services.Proxy.DigitalInputInfo[] _inputs;
		[DataMember]
		public Phidgets.Robotics.Services.Proxy.DigitalInputInfo[] Inputs
		{
			get
			{return _inputs;}
			set
			{_inputs = value;}
		}

		private Phidgets.Robotics.Services.Proxy.DigitalOutputInfo[] _outputs;
		[DataMember]
		public Phidgets.Robotics.Services.Proxy.DigitalOutputInfo[] Outputs
		{
			get
			{return _outputs;}
			set
			{_outputs = value;}
		}

		private AnalogInputInfo[] _sensors;
		[DataMember]
		public AnalogInputInfo[] Sensors
		{
			get
			{return _sensors;}
			set
			{_sensors = value;}
		}

		/// <summary>
		/// Copies base fields, then gives the target fresh arrays whose non-null elements are
		/// clones of this object's elements. When a source array is null the target's array is left
		/// as it was.
		/// </summary>
		public override void CopyTo(IDssSerializable target)
		{
			InterfaceKitDeviceInfo targetObject = target as InterfaceKitDeviceInfo;
			if(targetObject==null)
				throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

			// Base fields go first; this call works only because targetObject was already checked
			// to be an InterfaceKitDeviceInfo.
			base.CopyTo(targetObject);


			if(Inputs!=null)
			{
				targetObject.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[Inputs.GetLength(0)];
				for(int ixInputs=0; ixInputs < Inputs.GetLength(0); ixInputs++)
				{
					// Null slots stay null; every other element is copied through its own Clone,
					// so the two boards do not share element objects.
					targetObject.Inputs[ixInputs] = Inputs[ixInputs]==null?null:(Phidgets.Robotics.Services.Proxy.DigitalInputInfo)((IDssSerializable)Inputs[ixInputs]).Clone();
				}
			}

			if(Outputs!=null)
			{
				targetObject.Outputs = new Phidgets.Robotics.Services.Proxy.DigitalOutputInfo[Outputs.GetLength(0)];
				for(int ixOutputs=0; ixOutputs < Outputs.GetLength(0); ixOutputs++)
				{
					targetObject.Outputs[ixOutputs] = Outputs[ixOutputs]==null?null:(Phidgets.Robotics.Services.Proxy.DigitalOutputInfo)((IDssSerializable)Outputs[ixOutputs]).Clone();
				}
			}

			if(Sensors!=null)
			{
				targetObject.Sensors = new AnalogInputInfo[Sensors.GetLength(0)];
				for(int ixSensors=0; ixSensors < Sensors.GetLength(0); ixSensors++)
				{
					targetObject.Sensors[ixSensors] = Sensors[ixSensors]==null?null:(AnalogInputInfo)((IDssSerializable)Sensors[ixSensors]).Clone();
				}
			}

		}

		/// <summary>
		/// Same deep copy as CopyTo, but into a new instance; base.CopyTo fills the inherited
		/// fields of that instance.
		/// </summary>
		public override object Clone()
		{
			InterfaceKitDeviceInfo targetObject = new InterfaceKitDeviceInfo();
			// Calls the base CopyTo, not Clone, because the result must be an
			// InterfaceKitDeviceInfo instance rather than an instance of the base type.
			base.CopyTo(targetObject);
			
			
			if(Inputs!=null)
			{
				targetObject.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[Inputs.GetLength(0)];
				for(int ixInputs=0; ixInputs < Inputs.GetLength(0); ixInputs++)
				{
					targetObject.Inputs[ixInputs] = Inputs[ixInputs]==null?null:(Phidgets.Robotics.Services.Proxy.DigitalInputInfo)((IDssSerializable)Inputs[ixInputs]).Clone();
				}
			}

			if(Outputs!=null)
			{
				targetObject.Outputs = new Phidgets.Robotics.Services.Proxy.DigitalOutputInfo[Outputs.GetLength(0)];
				for(int ixOutputs=0; ixOutputs < Outputs.GetLength(0); ixOutputs++)
				{
					targetObject.Outputs[ixOutputs] = Outputs[ixOutputs]==null?null:(Phidgets.Robotics.Services.Proxy.DigitalOutputInfo)((IDssSerializable)Outputs[ixOutputs]).Clone();
				}
			}

			if(Sensors!=null)
			{
				targetObject.Sensors = new AnalogInputInfo[Sensors.GetLength(0)];
				for(int ixSensors=0; ixSensors < Sensors.GetLength(0); ixSensors++)
				{
					targetObject.Sensors[ixSensors] = Sensors[ixSensors]==null?null:(AnalogInputInfo)((IDssSerializable)Sensors[ixSensors]).Clone();
				}
			}


			return targetObject;
		}

		/// <summary>
		/// Each array is written as: presence byte, the dimension count 1, the length, then per
		/// element a presence byte followed by the element as XML. For Sensors holding two items
		/// with the second null: byte 1, int 1, int 2, byte 1, XML, byte 0.
		/// </summary>
		public override void Serialize(BinaryWriter writer)
		{


			// Base fields are written first, so Deserialize must call the base first too.
			base.Serialize(writer);
			if( this.Inputs == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(1); // Single dimension
				int ixInputs;
				writer.Write((int)this.Inputs.GetLength(0));
				for(ixInputs=0; ixInputs < this.Inputs.GetLength(0); ixInputs++)
				{
					if( this.Inputs[ixInputs] == null )
						writer.Write( (byte)0 );
					else
					{
						writer.Write( (byte)1 );
						// Elements are written with the XML helper rather than their own binary
						// Serialize.
						BinarySerializationHelper.SerializeAsXml(writer, this.Inputs[ixInputs]);
					}

				}
			}

				
			if( this.Outputs == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(1); // Single dimension
				int ixOutputs;
				writer.Write((int)this.Outputs.GetLength(0));
				for(ixOutputs=0; ixOutputs < this.Outputs.GetLength(0); ixOutputs++)
				{
					if( this.Outputs[ixOutputs] == null )
						writer.Write( (byte)0 );
					else
					{
						writer.Write( (byte)1 );
						BinarySerializationHelper.SerializeAsXml(writer, this.Outputs[ixOutputs]);
					}

				}
			}

				
			if( this.Sensors == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(1); // Single dimension
				int ixSensors;
				writer.Write((int)this.Sensors.GetLength(0));
				for(ixSensors=0; ixSensors < this.Sensors.GetLength(0); ixSensors++)
				{
					if( this.Sensors[ixSensors] == null )
						writer.Write( (byte)0 );
					else
					{
						writer.Write( (byte)1 );
						BinarySerializationHelper.SerializeAsXml(writer, this.Sensors[ixSensors]);
					}

				}
			}

		}

		/// <summary>
		/// Mirrors Serialize: base fields first, then Inputs, Outputs and Sensors in that order,
		/// each read only when its presence byte is non-zero.
		/// </summary>
		public override object Deserialize(BinaryReader reader)
		{


			base.Deserialize(reader);

			if( reader.ReadByte() != 0)
			{
				int lengthInputs;
				int[] dimensionsInputs;
				// The first int read is the number of dimension entries that follow; Serialize
				// writes 1, so exactly one length is read after it.
				lengthInputs = (int)reader.ReadInt32();
				dimensionsInputs=new int[lengthInputs];
				for(int ixlengthInputs=0; ixlengthInputs < lengthInputs; ixlengthInputs++)
					{
						dimensionsInputs[ixlengthInputs] = (int)reader.ReadInt32();
					}
				// Only the first dimension is used to size the array; any further dimension
				// entries are read and ignored.
				this.Inputs = new Phidgets.Robotics.Services.Proxy.DigitalInputInfo[dimensionsInputs[0]];
				

				for(int ixInputs=0; ixInputs < dimensionsInputs[0]; ixInputs++)
				{
					// A 0 byte leaves the slot null, which matches the null elements Serialize
					// marks with 0.
					if( reader.ReadByte() != 0)
					{
						this.Inputs[ixInputs] = (Phidgets.Robotics.Services.Proxy.DigitalInputInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(Phidgets.Robotics.Services.Proxy.DigitalInputInfo));
					}
					}
				}

				

			// Outputs follow the same dimension-count, length, per-element-flag layout as Inputs.
			if( reader.ReadByte() != 0)
			{
				int lengthOutputs;
				int[] dimensionsOutputs;
				lengthOutputs = (int)reader.ReadInt32();
				dimensionsOutputs=new int[lengthOutputs];
				for(int ixlengthOutputs=0; ixlengthOutputs < lengthOutputs; ixlengthOutputs++)
					{
						dimensionsOutputs[ixlengthOutputs] = (int)reader.ReadInt32();
					}
				this.Outputs = new Phidgets.Robotics.Services.Proxy.DigitalOutputInfo[dimensionsOutputs[0]];
				

				for(int ixOutputs=0; ixOutputs < dimensionsOutputs[0]; ixOutputs++)
				{
					if( reader.ReadByte() != 0)
					{
						this.Outputs[ixOutputs] = (Phidgets.Robotics.Services.Proxy.DigitalOutputInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(Phidgets.Robotics.Services.Proxy.DigitalOutputInfo));
					}
					}
				}

				

			// Sensors are read last, matching their position in Serialize; reading them earlier
			// would misread the stream.
			if( reader.ReadByte() != 0)
			{
				int lengthSensors;
				int[] dimensionsSensors;
				lengthSensors = (int)reader.ReadInt32();
				dimensionsSensors=new int[lengthSensors];
				for(int ixlengthSensors=0; ixlengthSensors < lengthSensors; ixlengthSensors++)
					{
						dimensionsSensors[ixlengthSensors] = (int)reader.ReadInt32();
					}
				this.Sensors = new AnalogInputInfo[dimensionsSensors[0]];
				

				for(int ixSensors=0; ixSensors < dimensionsSensors[0]; ixSensors++)
				{
					if( reader.ReadByte() != 0)
					{
						this.Sensors[ixSensors] = (AnalogInputInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(AnalogInputInfo));
					}
					}
				}

				
			return this;
		}

		public InterfaceKitDeviceInfo()
		{
		}
	}

	/// <summary>
	/// Service state: the set of known boards as an array, which may be null.
	/// </summary>
	[XmlRoot("State", Namespace="http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
	[DataContract]
	public class State:ICloneable, IDssSerializable{

		
		private InterfaceKitDeviceInfo[] _devices;
		[DataMember]
		public InterfaceKitDeviceInfo[] Devices
		{
			get
			{return _devices;}
			set
			{_devices = value;}
		}

		/// <summary>
		/// Replaces the target's Devices with a fresh array of board clones; if this Devices is
		/// null the target keeps its own array.
		/// </summary>
		public virtual void CopyTo(IDssSerializable target)
		{
			State targetObject = target as State;
			if(targetObject==null)
				throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);


			if(Devices!=null)
			{
				targetObject.Devices = new InterfaceKitDeviceInfo[Devices.GetLength(0)];
				for(int ixDevices=0; ixDevices < Devices.GetLength(0); ixDevices++)
				{
					targetObject.Devices[ixDevices] = Devices[ixDevices]==null?null:(InterfaceKitDeviceInfo)((IDssSerializable)Devices[ixDevices]).Clone();
				}
			}

		}

		/// <summary>
		/// Returns a new State whose boards are each cloned through InterfaceKitDeviceInfo.Clone,
		/// so array and boards are not shared with this object.
		/// </summary>
		public virtual object Clone()
		{
			State targetObject = new State();
			
			
			if(Devices!=null)
			{
				targetObject.Devices = new InterfaceKitDeviceInfo[Devices.GetLength(0)];
				for(int ixDevices=0; ixDevices < Devices.GetLength(0); ixDevices++)
				{
					targetObject.Devices[ixDevices] = Devices[ixDevices]==null?null:(InterfaceKitDeviceInfo)((IDssSerializable)Devices[ixDevices]).Clone();
				}
			}


			return targetObject;
		}

		/// <summary>
		/// Same array layout as the board arrays: presence byte, dimension count 1, length, then a
		/// flag and XML body per board.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			if( this.Devices == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(1); // Single dimension
				int ixDevices;
				writer.Write((int)this.Devices.GetLength(0));
				for(ixDevices=0; ixDevices < this.Devices.GetLength(0); ixDevices++)
				{
					if( this.Devices[ixDevices] == null )
						writer.Write( (byte)0 );
					else
					{
						writer.Write( (byte)1 );
						BinarySerializationHelper.SerializeAsXml(writer, this.Devices[ixDevices]);
					}

				}
			}

		}

		/// <summary>
		/// Reads the layout written by Serialize; a 0 presence byte leaves Devices unchanged.
		/// </summary>
		public virtual object Deserialize(BinaryReader reader)
		{
			if( reader.ReadByte() != 0)
			{
				int lengthDevices;
				int[] dimensionsDevices;
				lengthDevices = (int)reader.ReadInt32();
				dimensionsDevices=new int[lengthDevices];
				for(int ixlengthDevices=0; ixlengthDevices < lengthDevices; ixlengthDevices++)
					{
						dimensionsDevices[ixlengthDevices] = (int)reader.ReadInt32();
					}
				this.Devices = new InterfaceKitDeviceInfo[dimensionsDevices[0]];
				

				for(int ixDevices=0; ixDevices < dimensionsDevices[0]; ixDevices++)
				{
					if( reader.ReadByte() != 0)
					{
						this.Devices[ixDevices] = (InterfaceKitDeviceInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(InterfaceKitDeviceInfo));
					}
					}
				}

				
			return this;
		}

		public State()
		{
		}
	}

	/// <summary>
	/// Subscription request that narrows notifications by board serial number, attach and detach
	/// events, and lists of input, output and sensor indices.
	/// </summary>
	[XmlRoot("SelectiveSubscribeRequestType", Namespace="http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
	[DataContract]
	public class SelectiveSubscribeRequestType:global::Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType{

		
		private System.Nullable<long> _serialNumber;
		[DataMember]
		public System.Nullable<long> SerialNumber
		{
			get
			{return _serialNumber;}
			set
			{_serialNumber = value;}
		}

		private System.Boolean _attach;
		[DataMember]
		public System.Boolean Attach
		{
			get
			{return _attach;}
			set
			{_attach = value;}
		}

		private System.Boolean _detach;
		[DataMember]
		public System.Boolean Detach
		{
			get
			{return _detach;}
			set
			{_detach = value;}
		}

		private System.Collections.Generic.List<System.Int32> _inputs;
		[DataMember]
		public System.Collections.Generic.List<System.Int32> Inputs
		{
			get
			{return _inputs;}
			set
			{_inputs = value;}
		}

		private System.Collections.Generic.List<System.Int32> _outputs;
		[DataMember]
		public System.Collections.Generic.List<System.Int32> Outputs
		{
			get
			{return _outputs;}
			set
			{_outputs = value;}
		}

		private System.Collections.Generic.List<System.Int32> _sensors;
		[DataMember]
		public System.Collections.Generic.List<System.Int32> Sensors
		{
			get
			{return _sensors;}
			set
			{_sensors = value;}
		}

		/// <summary>
		/// Copies base fields, the serial number and both flags, then rebuilds each non-null index
		/// list as a new List, so later edits to one request do not affect the other.
		/// </summary>
		public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
		{
			SelectiveSubscribeRequestType targetObject = target as SelectiveSubscribeRequestType;
			if(targetObject==null)
				throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

			// The cast selects the base CopyTo overload that takes IDssSerializable.
			base.CopyTo((global::Microsoft.Dss.Core.IDssSerializable)targetObject);

			targetObject.SerialNumber=this.SerialNumber;
			targetObject.Attach=this.Attach;
			targetObject.Detach=this.Detach;

			if(Inputs!=null)
			{
				targetObject.Inputs = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Inputs)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Inputs.Add(targetItem);
					}
			}

			if(Outputs!=null)
			{
				targetObject.Outputs = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Outputs)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Outputs.Add(targetItem);
					}
			}

			if(Sensors!=null)
			{
				targetObject.Sensors = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Sensors)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Sensors.Add(targetItem);
					}
			}

		}

		/// <summary>
		/// Same copy as CopyTo into a new request; a null list in the source stays null in the
		/// clone.
		/// </summary>
		public override object Clone()
		{
			SelectiveSubscribeRequestType targetObject = new SelectiveSubscribeRequestType();
			base.CopyTo((global::Microsoft.Dss.Core.IDssSerializable)targetObject);
			
			targetObject.SerialNumber=this.SerialNumber;
			targetObject.Attach=this.Attach;
			targetObject.Detach=this.Detach;
			
			if(Inputs!=null)
			{
				targetObject.Inputs = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Inputs)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Inputs.Add(targetItem);
					}
			}

			if(Outputs!=null)
			{
				targetObject.Outputs = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Outputs)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Outputs.Add(targetItem);
					}
			}

			if(Sensors!=null)
			{
				targetObject.Sensors = new System.Collections.Generic.List<System.Int32>();
					foreach(var sourceItem in Sensors)
					{
						System.Int32 targetItem;
						targetItem = sourceItem;
						targetObject.Sensors.Add(targetItem);
					}
			}


			return targetObject;
		}

		/// <summary>
		/// Layout after the base fields: flagged int64 serial number, two bools with no flag, then
		/// each list as presence byte, count and values. Lists carry no dimension count, unlike the
		/// arrays above. Inputs = [3, 5] is written as byte 1, int 2, int 3, int 5.
		/// </summary>
		public override void Serialize(BinaryWriter writer)
		{
			base.Serialize(writer);
			if( this.SerialNumber == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.SerialNumber.Value);
			}

			// Bools are never null, so they are written directly as one byte each with no presence
			// byte.
			writer.Write(this.Attach);

			writer.Write(this.Detach);

			if( this.Inputs == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.Inputs.Count);
				for(int ixInputs=0; ixInputs < this.Inputs.Count; ixInputs++)
				{
					writer.Write(this.Inputs[ixInputs]);
				}
			}

			if( this.Outputs == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.Outputs.Count);
				for(int ixOutputs=0; ixOutputs < this.Outputs.Count; ixOutputs++)
				{
					writer.Write(this.Outputs[ixOutputs]);
				}
			}

			if( this.Sensors == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				writer.Write(this.Sensors.Count);
				for(int ixSensors=0; ixSensors < this.Sensors.Count; ixSensors++)
				{
					writer.Write(this.Sensors[ixSensors]);
				}
			}

		}

		/// <summary>
		/// Reads in the same order Serialize writes; a 0 flag leaves SerialNumber or the list
		/// unchanged.
		/// </summary>
		public override object Deserialize(BinaryReader reader)
		{
			base.Deserialize(reader);
			if( reader.ReadByte() != 0)
				this.SerialNumber = (long)reader.ReadInt64();

			this.Attach=(bool)reader.ReadBoolean();
			
			this.Detach=(bool)reader.ReadBoolean();
			
			if( reader.ReadByte() != 0)
			{
				int length35;
				length35= (int)reader.ReadInt32();
				
				this.Inputs = new System.Collections.Generic.List<System.Int32>();
				
					for(int ix36=0; ix36 < length35; ix36++)
				{
					// Adds a placeholder and then overwrites it, so each list ends up holding
					// exactly the values read, in order.
					this.Inputs.Add(0);
					this.Inputs[ix36]=reader.ReadInt32();
				}
				}

				
			if( reader.ReadByte() != 0)
			{
				int length37;
				length37= (int)reader.ReadInt32();
				
				this.Outputs = new System.Collections.Generic.List<System.Int32>();
				
					for(int ix38=0; ix38 < length37; ix38++)
				{
					this.Outputs.Add(0);
					this.Outputs[ix38]=reader.ReadInt32();
				}
				}

				
			if( reader.ReadByte() != 0)
			{
				int length39;
				length39= (int)reader.ReadInt32();
				
				this.Sensors = new System.Collections.Generic.List<System.Int32>();
				
					for(int ix40=0; ix40 < length39; ix40++)
				{
					this.Sensors.Add(0);
					this.Sensors[ix40]=reader.ReadInt32();
				}
				}

				
			return this;
		}

		public SelectiveSubscribeRequestType()
		{
		}
	}

	/// <summary>
	/// Attach message carrying one board description, which may be null.
	/// </summary>
	[XmlRoot("AttachType", Namespace="http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html")]
	[DataContract]
	public class AttachType:ICloneable, IDssSerializable{

		
		private InterfaceKitDeviceInfo _device;
		[DataMember]
		public InterfaceKitDeviceInfo Device
		{
			get
			{return _device;}
			set
			{_device = value;}
		}

		public virtual void CopyTo(IDssSerializable target)
		{
			AttachType targetObject = target as AttachType;
			if(targetObject==null)
				throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

			// Clones the board so the target does not share the Device object with this message; a
			// null Device is copied as null.
			targetObject.Device = Device==null?null:(InterfaceKitDeviceInfo)((IDssSerializable)Device).Clone();
		}

		public virtual object Clone()
		{
			AttachType targetObject = new AttachType();
			
			targetObject.Device = Device==null?null:(InterfaceKitDeviceInfo)((IDssSerializable)Device).Clone();


			return targetObject;
		}

		/// <summary>
		/// Writes a presence byte, then the board as XML only when present.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			if( this.Device == null )
				writer.Write( (byte)0 );
			else
			{
				writer.Write( (byte)1 );
				BinarySerializationHelper.SerializeAsXml(writer, this.Device);
			}

		}

		/// <summary>
		/// A 0 presence byte leaves Device unchanged; otherwise the board is read back from its XML
		/// form.
		/// </summary>
		public virtual object Deserialize(BinaryReader reader)
		{
			if( reader.ReadByte() != 0)
			{
				this.Device = (InterfaceKitDeviceInfo)BinarySerializationHelper.DeserializeXml(reader, typeof(InterfaceKitDeviceInfo));
			}
			return this;
		}

		public AttachType()
		{
		}
	}

} // Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy
