/*
 * Loads WebShoppingCartItemWorkflow data from the TIMSS business-object API. If the caller passes
 * a business-object collection, it is converted to entity data; if not, a new collection is filled
 * from apiParams. Either path first gets the EF model namespace written into apiParams. Any
 * exception from the API call comes back out as a data service exception.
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

    public class WebShoppingCartItemWorkflowsEntityManager : IEntityManager
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public string EFModelNamespace { get { return "Milerel.DataServices.EF.Model.Base"; } }

        public string EntityName { get { return "WebShoppingCartItemWorkflow"; } }

        /// <summary>
        /// A method to handle queries into APIs/BLL
        /// This business entity had database source so we are using BLL to fill it
        /// </summary>
        public APIReturnCollection GetData(MilerelApiParams apiParams, object BOC, string entityGUID)
        {
            // Set before the branch so both the conversion and the Fill see it; the change stays
            // on the caller's object.
            apiParams.AssemblyName = EFModelNamespace;

            APIReturnCollection apiReturn;
            if (BOC != null)
            {
                _logger.Trace("Trying to fetch from API using DataServicesEntityFromBusinessObjectCollection method...");
                try
                {
                    apiReturn = TIMSS.API.Core.BusinessObjectCollection.DataServicesEntityFromBusinessObjectCollection((IBusinessObjectCollection)BOC, apiParams, entityGUID);
                }
                catch (Exception ex)
                {
                    // The caught exception is handed to the factory along with the message, and
                    // the result is thrown in its place.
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

            // Reached only when the chosen call returned without throwing, so apiReturn is always
            // assigned here.
            return apiReturn;
        }
    }

    /// <summary>
    /// Empty subclass: the singular name carries the same EntityName and GetData.
    /// </summary>
    public class WebShoppingCartItemWorkflowEntityManager : WebShoppingCartItemWorkflowsEntityManager
    {
    }
}
