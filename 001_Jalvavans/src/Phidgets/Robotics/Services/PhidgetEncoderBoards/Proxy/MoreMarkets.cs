/*
 * Declares two DSS update messages for encoder boards, each pairing a request body with a response
 * port that takes either a default update response or a fault, plus a contract helper for
 * interface kit boards. The helper loads service summaries from its own assembly and asks a
 * constructor service to create the service by posting a create message, returning the response
 * port so the caller can await the CreateResponse.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractManager;
using Microsoft.Dss.Services.ContractModel;
using W3C.Soap;

namespace Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy
{
    #region EncoderBoards

    /// <summary>
    /// Setting IncludeInSchema to false keeps this message type out of the generated XML schema.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class EncoderChange : Update<EncoderChangeRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// The parameterless constructor leaves the body and response port as the base class sets
        /// them.
        /// </summary>
        public EncoderChange() { }
        public EncoderChange(EncoderChangeRequestType body) : base(body) { }
        public EncoderChange(EncoderChangeRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort) { }
    }

    [XmlType(IncludeInSchema = false)]
    public class SetEncoder : Update<SetEncoderRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SetEncoder() { }
        public SetEncoder(SetEncoderRequestType body) : base(body) { }
        public SetEncoder(SetEncoderRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort) { }
    }

    #endregion
}

namespace Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy
{
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        public const string Identifier = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html";

        /// <summary>
        /// The whole assembly holding Contract is handed to the loader, not just this one type.
        /// </summary>
        public static List<ServiceSummary> ServiceModel()
        {
            ServiceSummaryLoader l = new ServiceSummaryLoader();

            return l.GetServiceSummaries(typeof(Contract).Assembly);
        }

        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            ServiceInfoType info = new ServiceInfoType(Contract.Identifier, null);
            // A null partner array leaves PartnerList unset rather than creating an empty list.
            if (partners != null)
                info.PartnerList = new List<PartnerType>(partners);
            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(info, responsePort);
            // Posting only queues the request, and the outcome arrives later on the returned port.
            contructorServicePort.Post(create);
            return responsePort;
        }

        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // Passing null binds to the params array itself, so partners is null and the partner
            // list above is skipped.
            return CreateService(contructorServicePort, null);
        }
    }
}
