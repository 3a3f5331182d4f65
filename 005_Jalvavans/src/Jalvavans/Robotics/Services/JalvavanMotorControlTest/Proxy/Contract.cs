namespace Phidgets.Robotics.Services.PhidgetMotorControlTest.Proxy
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using xml = System.Xml;
    using System.Xml.Serialization;
    using W3C.Soap;
	using Microsoft.Dss.Services.ContractModel;
	using Microsoft.Dss.Services.ContractManager;

	/// <summary>
	/// PhidgetMotorControlTest Contract Class
	/// </summary>
    [XmlType(IncludeInSchema=false)]
    public sealed class Contract
    {
        /// <summary>
        /// The service contract identifier
        /// </summary>
        public const String Identifier = "http://schemas.phidgets.com/2006/09/phidgetmotorcontroltest.html";

		/// <summary>
		/// Builds the contract model from every service summary found in the assembly holding this
		/// type, so it covers all contracts compiled alongside this one, not just this service.
		/// </summary>
		public static List<ServiceSummary> ServiceModel()
		{
			ServiceSummaryLoader loader = new ServiceSummaryLoader();
			return loader.GetServiceSummaries(typeof(Contract).Assembly);
		}

		/// <summary>
        /// Creates a new instance of this Service, and optionally starts it
        /// </summary>
        /// <param name="contructorServicePort">Constructor service HTTP address</param>
        /// <param name="partners">Partner definitions</param>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort, params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners)
        {
            // The caller gets this port back at once; the create result or fault arrives on it
            // later, after the constructor service handles the message.
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> response = new Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse>();
            // The contract identifier selects which service the constructor instantiates; the
            // second argument is passed as null.
            Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType createRequest = new Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType(Contract.Identifier, null);
            // A null partner array leaves PartnerList unset rather than empty; an empty array
            // still yields an empty list.
            if (partners != null)
            {
                createRequest.PartnerList = new List<Microsoft.Dss.ServiceModel.Dssp.PartnerType>();
                createRequest.PartnerList.AddRange(partners);
            }
            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(createRequest, response);
            // Posting is asynchronous, so returning the response port does not mean the service
            // exists yet.
            contructorServicePort.Post(create);
            return response;
        }

        /// <summary>
        /// Creates a new instance of this Service with no partners, and optionally starts it
        /// </summary>
        /// <param name="contructorServicePort">Constructor service HTTP address</param>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort)
        {
            // Naming the argument passes a null array rather than an empty params array, so no
            // partner list is set.
            return Contract.CreateService(contructorServicePort, partners: null);
        }
    }
}
