/*
 * Holds the motor control test service's state (a power value, an input flag and a status string)
 * and offers three ways to move it around: CopyTo fills an existing instance, Clone builds a new
 * one, and Serialize with Deserialize write it to and read it from a binary stream. Serialize and
 * Deserialize must keep the same field order: the double, then the bool, then a presence byte
 * before the optional string. Status is copied by reference, but strings are immutable, so copies
 * share no mutable data.
 */
namespace Phidgets.Robotics.Services.PhidgetMotorControlTest.Proxy
{
    using System;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using System.IO;
    using System.Xml.Serialization;
    using W3C.Soap;

	/// <summary>
	/// PhidgetMotorControlTestState State
	/// </summary>
	[DataContract()]
    [XmlRoot("PhidgetMotorControlTestState", Namespace="http://schemas.phidgets.com/2006/09/phidgetmotorcontroltest.html")]
    public class PhidgetMotorControlTestState : ICloneable, IDssSerializable
    {
        #region fields

        private double _currentPower0;
        private bool _input0;
        private string _status;

        /// <summary>
        /// CurrentPower0
        /// </summary>
        [DataMember()]
        public double CurrentPower0
        {
            get { return _currentPower0; }
            set { _currentPower0 = value; }
        }

        /// <summary>
        /// Input0
        /// </summary>
        [DataMember()]
        public bool Input0
        {
            get { return _input0; }
            set { _input0 = value; }
        }

        /// <summary>
        /// Status
        /// </summary>
        [DataMember()]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // A null target or a target of any other type fails the cast and raises
            // ArgumentException before any field is written.
            PhidgetMotorControlTestState targetCast = target as PhidgetMotorControlTestState;
            if(targetCast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            targetCast.CurrentPower0 = this.CurrentPower0;
            targetCast.Input0 = this.Input0;
            targetCast.Status = this.Status;
        }

        /// <summary>
        /// One level copy for this type
        /// </summary>
        public virtual object Clone()
        {
            PhidgetMotorControlTestState target = new PhidgetMotorControlTestState();
            target.CurrentPower0 = this.CurrentPower0;
            target.Input0 = this.Input0;
            target.Status = this.Status;
            return target;
        }

        #endregion
        #region IDssSerializable Members

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.CurrentPower0);
            writer.Write(this.Input0);
            // A null Status is written as a single 0 byte; a non-null one as a 1 byte followed by
            // BinaryWriter's length-prefixed string. For example, "ok" becomes 1, then length 2,
            // then the two characters.
            if(this.Status == null)
                writer.Write((byte) 0);
            else
            {
                writer.Write((byte) 1);
                writer.Write(this.Status);
            }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this.CurrentPower0 = reader.ReadDouble();
            this.Input0 = reader.ReadBoolean();
            // Any nonzero flag byte means a string follows. On 0, Status keeps whatever value this
            // instance already had rather than being set to null, and the method returns this same
            // filled instance.
            if(reader.ReadByte() > 0)
            {
                this.Status = reader.ReadString();
            }
            return this;
        }
        #endregion        
    }
}
