/*
 * Holds the motor service contract identifier and two helpers built on it: ServiceModel reads
 * service summaries from the assembly holding Contract, and CreateService fills a ServiceInfoType
 * with that identifier and any partners and posts it to a constructor service. CreateService
 * returns before the service exists, so the result arrives later on the returned response port.
 */
using System;
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.ContractManager;
using Microsoft.Dss.Services.ContractModel;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using Phidgets.Robotics.Services.PhidgetMotor.Proxy;

namespace Phidgets.Robotics.Services.PhidgetMotor.Proxy
{
    /// <summary>
    /// Contract Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public sealed class Contract
    {
        /// <summary>
        /// Service Contract Identifier
        /// </summary>
        public const String Identifier   = "http://schemas.phidgets.com/2006/08/phidgetmotor.html";
        
        /// <summary>
        /// Create ServiceModel
        /// </summary>
        public static System.Collections.Generic.List<ServiceSummary> ServiceModel()
        {
            ServiceSummaryLoader loader = new ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }
        
        /// <summary>
        /// Create Contract
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort, params PartnerType[] partners)
        {
            var responsePort = new DsspResponsePort<CreateResponse>();
            // The identifier is the only contract detail set here, and the second argument is
            // passed as null.
            var info = new ServiceInfoType( Contract.Identifier, null);
            if (partners != null)
            {
                info.PartnerList = new System.Collections.Generic.List<PartnerType>(partners);
            }
            
            var createOperation = new Microsoft.Dss.Services.Constructor.Create( info, responsePort );
            contructorServicePort.Post( createOperation );

            return responsePort;
        }

        /// <summary>
        /// Create Contract
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort contructorServicePort)
        {
            // A literal null goes in as the params array itself, so partners is null and the
            // partner list is left unset.
            return CreateService(contructorServicePort, null);
        }
    }
}
