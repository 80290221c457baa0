/*
 * Supplies ProductYourPriceInfo data through the TIMSS business-object API. GetData converts a
 * caller-supplied collection when there is one, otherwise it fills a new collection from
 * apiParams. Before either call it sets the EF model namespace on apiParams. Errors from the call
 * are rethrown as data service exceptions.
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

    public class ProductYourPriceInfosEntityManager : IEntityManager
    {
        /// <summary>
        /// Static, so one logger serves every instance of this class and its subclass.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public string EFModelNamespace { get { return "Milerel.DataServices.EF.Model.Base"; } }

        public string EntityName { get { return "ProductYourPriceInfo"; } }

        /// <summary>
        /// A method to handle queries into APIs/BLL
        /// This business entity had database source so we are using BLL to fill it
        /// </summary>
        public APIReturnCollection GetData(MilerelApiParams apiParams, object BOC, string entityGUID)
        {
            apiParams.AssemblyName = EFModelNamespace;

            APIReturnCollection apiReturn;
            // A supplied collection is converted as it stands; only when BOC is null is a new
            // collection filled from apiParams.
            if (BOC != null)
            {
                _logger.Trace("Trying to fetch from API using DataServicesEntityFromBusinessObjectCollection method...");
                try
                {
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
                    // Fill has only apiParams to go on, so the AssemblyName set above is part of
                    // what it receives.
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
    /// Empty subclass: same EntityName, namespace and GetData as its base.
    /// </summary>
    public class ProductYourPriceInfoEntityManager : ProductYourPriceInfosEntityManager
    {
    }
}
