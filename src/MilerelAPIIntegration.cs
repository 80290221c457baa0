namespace Milerel.DataServices.Common.MilerelAPIIntegration
{
    #region Using Directives
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// The parameters of a call into the back-end API.
    /// </summary>
    public class MilerelApiParams
    {
        /// <summary>
        /// The model namespace that the returned entities are mapped into.
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// The entity that the API loads.
        /// </summary>
        public string EntityName { get; set; }
    }

    /// <summary>
    /// The entities that the back-end API returns, each a set of named values.
    /// </summary>
    public class APIReturnCollection : List<IDictionary<string, object>>
    {
        /// <summary>
        /// The model type the entities were mapped into: AssemblyName + "." + entity name.
        /// </summary>
        public string EntityType { get; set; }
    }
}
