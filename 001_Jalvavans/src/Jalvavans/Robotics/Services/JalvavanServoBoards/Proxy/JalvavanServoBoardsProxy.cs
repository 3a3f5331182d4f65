#if !DOXYGEN_SHOULD_SKIP_THIS
namespace Phidgets.Robotics.Services.PhidgetServoBoards.Proxy
{
    using System.Xml.Serialization;
    using W3C.Soap;
    using Microsoft.Ccr.Core;

    using Microsoft.Dss.Core;
    using Microsoft.Dss.ServiceModel.Dssp;

    /// <summary>
    /// PhidgetServoBoards Attach Operation
    /// Attaches to physical device
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Attach : Microsoft.Dss.ServiceModel.Dssp.Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Public Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public Attach()
        {
        }

        /// <summary>
        /// Constructor for Attach
        /// </summary>
        /// <param name="body">reference to the Attach body object. This object is serialized.</param>
        public Attach(AttachType body)
                : base(body)
        {
        }

        /// <summary>
        /// Constructor for Attach
        /// </summary>
        /// <param name="body">Body of Attach message.</param>
        /// <param name="responsePort">Message response port for success or failure of Attach</param>
        public Attach(AttachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
                : base(body, responsePort)
        {
        }
        #endregion
    }


    /// <summary>
    /// PhidgetServoBoards Detach Operation
    /// Detaches from physical device
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Detach : Microsoft.Dss.ServiceModel.Dssp.Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Public Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public Detach()
        {
        }

        /// <summary>
        /// Constructor for Detach
        /// </summary>
        /// <param name="body">reference to the Detach body object. This object is serialized.</param>
        public Detach(DetachType body)
                : base(body)
        {
        }

        /// <summary>
        /// Constructor for Detach
        /// </summary>
        /// <param name="body">Body of Detach message.</param>
        /// <param name="responsePort">Message response port for success or failure of Detach</param>
        public Detach(DetachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
                : base(body, responsePort)
        {
        }
        #endregion
    }


    /// <summary>
    /// PhidgetServoBoards SetServo Operation
    /// Sets the position of one of the servo motors
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class SetServo : Microsoft.Dss.ServiceModel.Dssp.Update<SetServoRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Public Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public SetServo()
        {
        }

        /// <summary>
        /// Constructor for SetServo
        /// </summary>
        /// <param name="body">reference to the SetServo body object. This object is serialized.</param>
        public SetServo(SetServoRequestType body)
                : base(body)
        {
        }

        /// <summary>
        /// Constructor for SetServo
        /// </summary>
        /// <param name="body">Body of SetServo message.</param>
        /// <param name="responsePort">Message response port for success or failure of SetServo</param>
        public SetServo(SetServoRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
                : base(body, responsePort)
        {
        }
        #endregion
    }


    /// <summary>
    /// PhidgetServoBoards ServoChange Operation
    /// A message that gets posted every time a Servo position changes.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class ServoChange : Microsoft.Dss.ServiceModel.Dssp.Update<ServoChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Public Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ServoChange()
        {
        }

        /// <summary>
        /// Constructor for ServoChange
        /// </summary>
        /// <param name="body">reference to the ServoChange body object. This object is serialized.</param>
        public ServoChange(ServoChangeRequestType body)
                : base(body)
        {
        }

        /// <summary>
        /// Constructor for ServoChange
        /// </summary>
        /// <param name="body">Body of ServoChange message.</param>
        /// <param name="responsePort">Message response port for success or failure of ServoChange</param>
        public ServoChange(ServoChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
                : base(body, responsePort)
        {
        }
        #endregion
    }


}
#endif //DOXYGEN_SHOULD_SKIP_THIS
