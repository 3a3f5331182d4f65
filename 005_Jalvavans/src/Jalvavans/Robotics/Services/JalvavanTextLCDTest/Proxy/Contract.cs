namespace Phidgets.Robotics.Services.PhidgetTextLCDTest.Proxy
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Dss.Core.Attributes;
    using xml = System.Xml;
    using System.Xml.Serialization;
	using Microsoft.Dss.Services.ContractModel;
	using Microsoft.Dss.Services.ContractManager;

	/// <summary>
	/// PhidgetTextLCDTest Contract Class
	/// </summary>
    [XmlType(IncludeInSchema=false)]
    public sealed class Contract
    {
        /// <summary>
        /// The service contract identifier
        /// </summary>
        public const String Identifier = "http://schemas.phidgets.com/2006/09/phidgettextlcdtest.html";

		/// <summary>
		/// Loads every service summary in the assembly holding this type, so contracts compiled
		/// alongside this one are included too.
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
            // Returned at once; the create result or fault arrives on this port later.
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> response = new Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse>();
            // The contract identifier tells the constructor service which service to start.
            Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType createRequest = new Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType(Contract.Identifier, null);
            // A null partner array leaves PartnerList unset; an empty array yields an empty list.
            if (partners != null)
            {
                createRequest.PartnerList = new List<Microsoft.Dss.ServiceModel.Dssp.PartnerType>();
                createRequest.PartnerList.AddRange(partners);
            }
            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(createRequest, response);
            // Asynchronous post: the service may not exist when this method returns.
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
            // The named argument passes a null array, so no partner list is set on the request.
            return Contract.CreateService(contructorServicePort, partners: null);
        }
    }
}
