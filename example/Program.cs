namespace Milerel.DataServices.Example
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Milerel.DataServices.Common.Interfaces;
    using Milerel.DataServices.Common.MilerelAPIIntegration;
    using TIMSS.API.Core;

    #endregion

    /// <summary>
    /// Loads each entity's records through its manager, picked by name as a caller picks it: once by
    /// a fill from the back end, once from a collection in hand by one GUID.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Sends anything written through System.Diagnostics.Trace to the console as well.
            Trace.Listeners.Add(new ConsoleTraceListener());
            string[] names = { "ProductPricingInfos", "ProductYourPriceInfo", "WebShoppingCartItemWorkflows" };
            foreach (string name in names)
            {
                // Builds the full type name from the entry, e.g. "ProductPricingInfos" gives
                // "...Entities.ProductPricingInfosEntityManager"; with throwOnError true, a name
                // with no such type in IEntityManager's assembly throws instead of returning null.
                Type managerType = typeof(IEntityManager).Assembly.GetType("Milerel.DataServices.Business.Generated.Base.Entities." + name + "EntityManager", true);
                IEntityManager manager = (IEntityManager)Activator.CreateInstance(managerType);

                BusinessObjectCollection businessObjects = new BusinessObjectCollection();
                for (int number = 1; number <= 3; number++)
                {
                    businessObjects.Add(new Dictionary<string, object> { { "GUID", Guid.NewGuid().ToString() }, { "Name", manager.EntityName + " " + number } });
                }
                BusinessObjectCollection.BackEnd[manager.EntityName] = businessObjects;

                MilerelApiParams apiParams = new MilerelApiParams();
                apiParams.EntityName = manager.EntityName;
                Print(manager.GetData(apiParams, null, null));
                // Index 1 is the second of the three records, so exactly one record should come
                // back.
                Print(manager.GetData(apiParams, businessObjects, (string)businessObjects[1]["GUID"]));
            }
        }

        private static void Print(APIReturnCollection apiReturn)
        {
            foreach (IDictionary<string, object> entity in apiReturn)
            {
                // Joining the dictionary's pairs prints each as "[key, value]".
                Console.WriteLine(apiReturn.EntityType + ": " + string.Join(", ", entity));
            }
        }
    }
}
