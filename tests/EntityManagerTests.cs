namespace Milerel.DataServices.Tests
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using Milerel.DataServices.Business.Generated.Base.Entities;
    using Milerel.DataServices.Common.Exceptions;
    using Milerel.DataServices.Common.Interfaces;
    using Milerel.DataServices.Common.MilerelAPIIntegration;
    using TIMSS.API.Core;
    using Xunit;

    #endregion

    /// <summary>
    /// The managers' jobs, through IEntityManager. One class, so that the tests, which share the
    /// stand-in's static back end, never run in parallel.
    /// </summary>
    public class EntityManagerTests
    {
        /// <summary>
        /// The trailing dot lets an entity name be appended directly, e.g.
        /// "...Base.ProductPricingInfo".
        /// </summary>
        private const string ModelNamespace = "Milerel.DataServices.EF.Model.Base.";

        /// <summary>
        /// Numbers the records 1 to 3 so they differ beyond their GUIDs. It returns the stored
        /// collection so the test can compare against it or hand it to GetData.
        /// </summary>
        private static BusinessObjectCollection Store(string entityName)
        {
            BusinessObjectCollection businessObjects = new BusinessObjectCollection();
            for (int number = 1; number <= 3; number++)
            {
                businessObjects.Add(new Dictionary<string, object> { { "GUID", Guid.NewGuid().ToString() }, { "Number", number } });
            }
            BusinessObjectCollection.BackEnd[entityName] = businessObjects;
            return businessObjects;
        }

        [Theory]
        [InlineData(typeof(ProductPricingInfosEntityManager), "ProductPricingInfo")]
        [InlineData(typeof(ProductYourPriceInfoEntityManager), "ProductYourPriceInfo")]
        [InlineData(typeof(WebShoppingCartItemWorkflowsEntityManager), "WebShoppingCartItemWorkflow")]
        public void FillReturnsEveryStoredBusinessObject(Type managerType, string entityName)
        {
            IEntityManager manager = (IEntityManager)Activator.CreateInstance(managerType);
            BusinessObjectCollection stored = Store(manager.EntityName);
            MilerelApiParams apiParams = new MilerelApiParams { AssemblyName = "Other.Namespace", EntityName = manager.EntityName };

            APIReturnCollection apiReturn = manager.GetData(apiParams, null, null);

            Assert.Equal(ModelNamespace + entityName, apiReturn.EntityType);
            Assert.Equal(stored, apiReturn);
        }

        [Theory]
        [InlineData(typeof(ProductPricingInfoEntityManager), "ProductPricingInfo")]
        [InlineData(typeof(ProductYourPriceInfosEntityManager), "ProductYourPriceInfo")]
        [InlineData(typeof(WebShoppingCartItemWorkflowsEntityManager), "WebShoppingCartItemWorkflow")]
        public void CollectionInHandReturnsTheBusinessObjectOfTheGuid(Type managerType, string entityName)
        {
            IEntityManager manager = (IEntityManager)Activator.CreateInstance(managerType);
            BusinessObjectCollection businessObjects = Store(manager.EntityName);
            MilerelApiParams apiParams = new MilerelApiParams { EntityName = manager.EntityName };

            APIReturnCollection apiReturn = manager.GetData(apiParams, businessObjects, (string)businessObjects[1]["GUID"]);

            Assert.Equal(ModelNamespace + entityName, apiReturn.EntityType);
            // Assert.Single fails unless exactly one entity matched the GUID, and it returns that
            // entity for the comparison.
            Assert.Equal(businessObjects[1], Assert.Single(apiReturn));
        }

        [Theory]
        [InlineData(typeof(ProductPricingInfosEntityManager))]
        [InlineData(typeof(ProductYourPriceInfosEntityManager))]
        [InlineData(typeof(WebShoppingCartItemWorkflowEntityManager))]
        public void FailuresComeAsDataServiceErrors(Type managerType)
        {
            IEntityManager manager = (IEntityManager)Activator.CreateInstance(managerType);
            // No test stores this name, so a fill that looks it up in BackEnd throws
            // KeyNotFoundException.
            MilerelApiParams apiParams = new MilerelApiParams { EntityName = "NotInTheBackEnd" };

            // A non-null collection argument picks the fetch path. A plain object is not an
            // IBusinessObjectCollection, so the cast fails and the test expects the
            // InvalidCastException wrapped.
            DataServiceException fetch = Assert.Throws<DataServiceException>(() => manager.GetData(apiParams, new object(), "any"));
            Assert.Equal("Fetching from BusinessObjectCollection.DataServicesEntityFromBusinessObjectCollection failed.", fetch.Message);
            Assert.IsType<InvalidCastException>(fetch.InnerException);

            // Null for both the collection and the GUID picks the fill path, which fails on the
            // missing BackEnd key.
            DataServiceException fill = Assert.Throws<DataServiceException>(() => manager.GetData(apiParams, null, null));
            Assert.Equal("Filling from BusinessObjectCollection.Fill failed.", fill.Message);
            Assert.IsType<KeyNotFoundException>(fill.InnerException);
        }
    }
}
