/*
 * Gets ProductPricingInfo data from the TIMSS business-object API in one of two ways: it converts
 * a collection the caller already holds, or it fills a new one from apiParams. GetData sets the EF
 * model namespace on apiParams before either call. If the chosen call fails, it throws a data
 * service exception built from that failure.
 */
namespace Milerel.DataServices.Business.Generated.Base.Entities
{
    #region Using Directives
    using System;
    using Milerel.DataServices.Common.Interfaces;
    using Milerel.DataServices.Common.MilerelAPIIntegration;    
    using Milerel.Logging;
    using Milerel.DataServices.Common.Exceptions;
    using TIMSS.API.Core;

    #endregion

    public class ProductPricingInfosEntityManager : IEntityManager
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public string EFModelNamespace { get { return "Milerel.DataServices.EF.Model.Base"; } }

        public string EntityName { get { return "ProductPricingInfo"; } }

        /// <summary>
        /// A method to handle queries into APIs/BLL
        /// This business entity had database source so we are using BLL to fill it
        /// </summary>
        public APIReturnCollection GetData(MilerelApiParams apiParams, object BOC, string entityGUID)
        {
            // Changes the caller's apiParams, so the namespace stays set after return; a null
            // apiParams fails here, outside the try blocks, so that error is not wrapped.
            apiParams.AssemblyName = EFModelNamespace;

            APIReturnCollection apiReturn;
            if (BOC != null)
            {
                _logger.Trace("Trying to fetch from API using DataServicesEntityFromBusinessObjectCollection method...");
                try
                {
                    // The cast is inside the try, so a BOC of the wrong type is wrapped like any
                    // API failure.
                    apiReturn = TIMSS.API.Core.BusinessObjectCollection.DataServicesEntityFromBusinessObjectCollection((IBusinessObjectCollection)BOC, apiParams, entityGUID);
                }
                catch (Exception ex)
                {
                    throw ExceptionManager.CreateDataServiceException("Fetching from BusinessObjectCollection.DataServicesEntityFromBusinessObjectCollection failed.", ex);
                }

            }
            else
            {
                _logger.Trace("Trying to fill from API using BusinessObjectCollection.Fill...");
                try
                {
                    apiReturn = TIMSS.API.Core.BusinessObjectCollection.Fill(apiParams);
                }
                catch (Exception ex)
                {
                    throw ExceptionManager.CreateDataServiceException("Filling from BusinessObjectCollection.Fill failed.", ex);
                }
            }

            return apiReturn;
        }
    }

    /// <summary>
    /// Adds nothing, so the singular name behaves exactly like the plural one.
    /// </summary>
    public class ProductPricingInfoEntityManager : ProductPricingInfosEntityManager
    {
    }
}
