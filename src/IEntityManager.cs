namespace Milerel.DataServices.Common.Interfaces
{
    #region Using Directives
    using Milerel.DataServices.Common.MilerelAPIIntegration;

    #endregion

    /// <summary>
    /// What an entity manager offers a caller: the entity it loads, the model namespace it maps
    /// into, and the load itself.
    /// </summary>
    public interface IEntityManager
    {
        string EFModelNamespace { get; }

        string EntityName { get; }

        APIReturnCollection GetData(MilerelApiParams apiParams, object BOC, string entityGUID);
    }
}
