namespace Milerel.DataServices.Common.Exceptions
{
    #region Using Directives
    using System;

    #endregion

    /// <summary>
    /// A failure of the data services, with the failure behind it as its inner exception.
    /// </summary>
    public class DataServiceException : Exception
    {
        public DataServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Creates the exceptions that the data services throw.
    /// </summary>
    public static class ExceptionManager
    {
        public static DataServiceException CreateDataServiceException(string message, Exception innerException)
        {
            return new DataServiceException(message, innerException);
        }
    }
}
