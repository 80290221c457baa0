// Stand-in for the back-end API, which can't be had here: it keeps the back end's data in memory,
// in BackEnd, which a caller fills.
namespace TIMSS.API.Core
{
    #region Using Directives
    using System.Collections.Generic;
    using System.Linq;
    using Milerel.DataServices.Common.MilerelAPIIntegration;

    #endregion

    /// <summary>
    /// Business objects, each a set of named values with its "GUID" among them.
    /// </summary>
    public interface IBusinessObjectCollection : IEnumerable<IDictionary<string, object>>
    {
    }

    /// <summary>
    /// A list of business objects, and the back end's stored business objects by entity name.
    /// </summary>
    public class BusinessObjectCollection : List<IDictionary<string, object>>, IBusinessObjectCollection
    {
        private static readonly Dictionary<string, BusinessObjectCollection> _backEnd = new Dictionary<string, BusinessObjectCollection>();

        public static Dictionary<string, BusinessObjectCollection> BackEnd { get { return _backEnd; } }

        public static APIReturnCollection Fill(MilerelApiParams apiParams)
        {
            return Map(_backEnd[apiParams.EntityName], apiParams);
        }

        public static APIReturnCollection DataServicesEntityFromBusinessObjectCollection(IBusinessObjectCollection BOC, MilerelApiParams apiParams, string entityGUID)
        {
            return Map(BOC.Where(businessObject => Equals(businessObject["GUID"], entityGUID)), apiParams);
        }

        private static APIReturnCollection Map(IEnumerable<IDictionary<string, object>> businessObjects, MilerelApiParams apiParams)
        {
            APIReturnCollection apiReturn = new APIReturnCollection();
            apiReturn.EntityType = apiParams.AssemblyName + "." + apiParams.EntityName;
            foreach (IDictionary<string, object> businessObject in businessObjects)
            {
                apiReturn.Add(new Dictionary<string, object>(businessObject));
            }

            return apiReturn;
        }
    }
}
