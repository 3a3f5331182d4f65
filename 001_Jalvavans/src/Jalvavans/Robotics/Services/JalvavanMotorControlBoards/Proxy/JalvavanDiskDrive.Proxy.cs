/*
 * Defines two message types for a motor control board service. Each one carries an optional board
 * serial number, a motor index and optional motion values. Both can be serialized to XML or a data
 * contract through their attributes. Both also have a hand-written binary form: Serialize writes
 * the fields in a fixed order with a one-byte presence flag before each nullable value, and
 * Deserialize must read them back in exactly that order. CopyTo and Clone copy every field, and
 * CopyTo accepts only a target of the same class.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy
{
   /// <summary>
   /// Request payload naming one motor by Index, with an optional SerialNumber and optional
   /// Velocity and Acceleration values. Any field added here must also be added to CopyTo, Clone,
   /// Serialize and Deserialize at the same position, or the binary round trip goes out of step.
   /// </summary>
   [DataContract, XmlRoot(ElementName = "SetMotorRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
   public class SetMotorRequestType : 
            ICloneable,
            IDssSerializable
   {
      #region  Properties
      
      /// <summary>
      /// When null, the binary form stores only a zero flag byte and no eight-byte value.
      /// </summary>
      private System.Nullable<long> _serialNumber;
      [DataMember]
      public System.Nullable<long> SerialNumber
      {
         get { return _serialNumber; }
         set { _serialNumber = value; }
      }
      
      /// <summary>
      /// Not nullable, so it is written as a plain four-byte Int32 with no presence flag, and zero
      /// is a real value.
      /// </summary>
      private int _index;
      [DataMember]
      public int Index
      {
         get { return _index; }
         set { _index = value; }
      }
      
      private System.Nullable<double> _velocity;
      [DataMember]
      public System.Nullable<double> Velocity
      {
         get { return _velocity; }
         set { _velocity = value; }
      }
      
      private System.Nullable<double> _acceleration;
      [DataMember]
      public System.Nullable<double> Acceleration
      {
         get { return _acceleration; }
         set { _acceleration = value; }
      }
      #endregion 
      #region Methods

      /// <summary>
      /// Assigns each property onto an existing instance, so the target keeps its identity. Every
      /// member is a value type or a nullable value type, so the copies share no state. A null
      /// target or one of another class fails the cast and throws ArgumentException.
      /// </summary>
      public virtual void CopyTo(
         Microsoft.Dss.Core.IDssSerializable target
      )
      {
         SetMotorRequestType typedTarget = target as SetMotorRequestType;
         if (typedTarget == null)
         {
            throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
         }
         
         typedTarget.SerialNumber = this.SerialNumber;
         typedTarget.Index = this.Index;
         typedTarget.Velocity = this.Velocity;
         typedTarget.Acceleration = this.Acceleration;
      }
      
      /// <summary>
      /// Builds a new instance and assigns the same four properties that CopyTo assigns.
      /// </summary>
      public virtual object Clone()
      {
         SetMotorRequestType retval = new SetMotorRequestType();
         
         retval.SerialNumber = this.SerialNumber;
         retval.Index = this.Index;
         retval.Velocity = this.Velocity;
         retval.Acceleration = this.Acceleration;
         
         return retval;
      }
      
      /// <summary>
      /// Writes, in order, a flag byte and an optional Int64, then an Int32, then a flag byte and
      /// an optional double, then another. For example, with SerialNumber null, Index 2, Velocity
      /// 0.5 and Acceleration null, the output is 0, the four bytes of 2, 1, the eight bytes of
      /// 0.5, then 0, which is 15 bytes. The output ranges from 7 bytes with all values null to 31
      /// bytes with all present.
      /// </summary>
      public virtual void Serialize(
         System.IO.BinaryWriter writer
      )
      {
         bool hasValue;
         hasValue = this.SerialNumber != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.SerialNumber.Value);
         }
         
         writer.Write(this.Index);
         hasValue = this.Velocity != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.Velocity.Value);
         }
         
         hasValue = this.Acceleration != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.Acceleration.Value);
         }
         
      }
      
      /// <summary>
      /// Reads the layout that Serialize writes, in the same order. It fills this instance and does
      /// not create a new one.
      /// </summary>
      public virtual object Deserialize(
         System.IO.BinaryReader reader
      )
      {
         // Any nonzero byte counts as present. When a flag is zero the property is not assigned,
         // so it keeps whatever value this instance already held.
         bool hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.SerialNumber = reader.ReadInt64();
         }
         
         this.Index = reader.ReadInt32();
         hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.Velocity = reader.ReadDouble();
         }
         
         hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.Acceleration = reader.ReadDouble();
         }
         
         // Returns the same instance, so a caller can chain it after construction.
         return this;
      }
      #endregion 
   }

   /// <summary>
   /// Change message for one motor by Index, carrying separate optional TargetVelocity and
   /// CurrentVelocity values besides Acceleration. It keeps the same copy and binary conventions as
   /// SetMotorRequestType, with one more nullable double.
   /// </summary>
   [DataContract, XmlRoot(ElementName = "MotorChangeRequestType", Namespace = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html")]
   public class MotorChangeRequestType : 
            ICloneable,
            IDssSerializable
   {
      #region  Properties
      
      private System.Nullable<long> _serialNumber;
      [DataMember]
      public System.Nullable<long> SerialNumber
      {
         get { return _serialNumber; }
         set { _serialNumber = value; }
      }
      
      private int _index;
      [DataMember]
      public int Index
      {
         get { return _index; }
         set { _index = value; }
      }
      
      private System.Nullable<double> _targetVelocity;
      [DataMember]
      public System.Nullable<double> TargetVelocity
      {
         get { return _targetVelocity; }
         set { _targetVelocity = value; }
      }
      
      private System.Nullable<double> _currentVelocity;
      [DataMember]
      public System.Nullable<double> CurrentVelocity
      {
         get { return _currentVelocity; }
         set { _currentVelocity = value; }
      }
      
      private System.Nullable<double> _acceleration;
      [DataMember]
      public System.Nullable<double> Acceleration
      {
         get { return _acceleration; }
         set { _acceleration = value; }
      }
      #endregion 
      #region Methods

      /// <summary>
      /// Same contract as SetMotorRequestType.CopyTo, covering five properties.
      /// </summary>
      public virtual void CopyTo(
         Microsoft.Dss.Core.IDssSerializable target
      )
      {
         MotorChangeRequestType typedTarget = target as MotorChangeRequestType;
         if (typedTarget == null)
         {
            throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
         }
         
         typedTarget.SerialNumber = this.SerialNumber;
         typedTarget.Index = this.Index;
         typedTarget.TargetVelocity = this.TargetVelocity;
         typedTarget.CurrentVelocity = this.CurrentVelocity;
         typedTarget.Acceleration = this.Acceleration;
      }
      
      public virtual object Clone()
      {
         MotorChangeRequestType retval = new MotorChangeRequestType();
         
         retval.SerialNumber = this.SerialNumber;
         retval.Index = this.Index;
         retval.TargetVelocity = this.TargetVelocity;
         retval.CurrentVelocity = this.CurrentVelocity;
         retval.Acceleration = this.Acceleration;
         
         return retval;
      }
      
      /// <summary>
      /// Layout: flagged Int64 serial number, unflagged Int32 index, then three flagged doubles in
      /// the order target velocity, current velocity and acceleration. The output is 8 bytes when
      /// all values are null and 40 bytes when all are present.
      /// </summary>
      public virtual void Serialize(
         System.IO.BinaryWriter writer
      )
      {
         bool hasValue;
         hasValue = this.SerialNumber != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.SerialNumber.Value);
         }
         
         writer.Write(this.Index);
         hasValue = this.TargetVelocity != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.TargetVelocity.Value);
         }
         
         hasValue = this.CurrentVelocity != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.CurrentVelocity.Value);
         }
         
         hasValue = this.Acceleration != null;
         if (!hasValue)
         {
            writer.Write(((byte)(0)));
         }
         else
         {
            writer.Write(((byte)(1)));
            
            writer.Write(this.Acceleration.Value);
         }
         
      }
      
      /// <summary>
      /// Must mirror Serialize exactly. Swapping the order of the two velocity reads would silently
      /// exchange the values, because both are doubles behind identical flags.
      /// </summary>
      public virtual object Deserialize(
         System.IO.BinaryReader reader
      )
      {
         bool hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.SerialNumber = reader.ReadInt64();
         }
         
         this.Index = reader.ReadInt32();
         hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.TargetVelocity = reader.ReadDouble();
         }
         
         hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.CurrentVelocity = reader.ReadDouble();
         }
         
         // A stream that ends before this flag or its value causes BinaryReader to throw, and the
         // fields read so far stay assigned on this instance.
         hasValue = ((byte)(reader.ReadByte())) != ((byte)(0));
         if (hasValue)
         {
         
            this.Acceleration = reader.ReadDouble();
         }
         
         return this;
      }
      #endregion 
   }
}
