/*
 * Holds the text LCD test service's state, a single attached flag. It can copy that flag into an
 * existing instance, clone it into a new one, or round-trip it through a binary stream.
 */
namespace Phidgets.Robotics.Services.PhidgetTextLCDTest.Proxy
{
    using System;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using System.IO;
    using System.Xml.Serialization;
    using W3C.Soap;

	/// <summary>
	/// PhidgetTextLCDTestState State
	/// </summary>
	[DataContract()]
    [XmlRoot("PhidgetTextLCDTestState", Namespace="http://schemas.phidgets.com/2006/09/phidgettextlcdtest.html")]
    public class PhidgetTextLCDTestState : ICloneable, IDssSerializable
    {
        #region fields

        private bool _attached;

        /// <summary>
        /// Attached
        /// </summary>
        [DataMember()]
        public bool Attached
        {
            get { return _attached; }
            set { _attached = value; }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // A null target or one of another type fails the cast and raises ArgumentException, so
            // nothing is copied.
            PhidgetTextLCDTestState targetCast = target as PhidgetTextLCDTestState;
            if(targetCast == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            targetCast.Attached = this.Attached;
        }

        /// <summary>
        /// One level copy for this type
        /// </summary>
        public virtual object Clone()
        {
            PhidgetTextLCDTestState target = new PhidgetTextLCDTestState();
            target.Attached = this.Attached;
            return target;
        }

        #endregion
        #region IDssSerializable Members

        /// <summary>
        /// Serialize
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The binary form is exactly one byte, written by BinaryWriter.Write(bool) as 1 for
            // true and 0 for false. Deserialize must read it back with ReadBoolean at the same
            // position.
            writer.Write(this.Attached);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Fills this instance in place and returns it, so the caller can use the result
            // directly.
            this.Attached = reader.ReadBoolean();
            return this;
        }
        #endregion        
    }
}
