/*
 * Declares the update messages of a motor-control board service for board attach and detach, input
 * changes, setting a motor and motor changes. Each class binds one request body type to the DSS
 * Update operation, whose reply port set carries either a DefaultUpdateResponseType or a Fault.
 * Every class offers the same three constructors: no arguments, a body only, or a body plus a
 * response port supplied by the caller.
 */
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using dssp = Microsoft.Dss.ServiceModel.Dssp;

using Phidgets.Robotics.Services.Proxy;

namespace Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy
{
    /// <summary>
    /// Update operation carrying an AttachType body.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Attach() 
            : 
            base()
        {}

        public Attach(AttachType body) 
            : 
            base(body)
        {}

        public Attach(AttachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) 
            : 
            base(body, responsePort)
        {}
    }

    /// <summary>
    /// Update operation carrying a DetachType body, with the same reply shape as Attach.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public Detach() 
            : 
            base()
        {}

        public Detach(DetachType body) 
            : 
            base(body)
        {}

        public Detach(DetachType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) 
            : 
            base(body, responsePort)
        {}
    }

    /// <summary>
    /// Update operation carrying an InputChangeRequestType body.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class InputChange : Update<InputChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public InputChange() 
            : 
            base()
        {}

        public InputChange(InputChangeRequestType body) 
            : 
            base(body)
        {}

        public InputChange(InputChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) 
            : 
            base(body, responsePort)
        {}
    }

    /// <summary>
    /// Update operation carrying a SetMotorRequestType body. Because the reply holds either a
    /// default update response or a Fault, a sender that passes its own port can tell success from
    /// failure.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class SetMotor : Update<SetMotorRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SetMotor() 
            : 
            base()
        {}

        public SetMotor(SetMotorRequestType body) 
            : 
            base(body)
        {}

        public SetMotor(SetMotorRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) 
            : 
            base(body, responsePort)
        {}
    }

    /// <summary>
    /// Update operation carrying a MotorChangeRequestType body, with the same reply shape as
    /// SetMotor.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class MotorChange : Update<MotorChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public MotorChange() 
            : 
            base()
        {}

        public MotorChange(MotorChangeRequestType body) 
            : 
            base(body)
        {}

        public MotorChange(MotorChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) 
            : 
            base(body, responsePort)
        {}
    }
}
