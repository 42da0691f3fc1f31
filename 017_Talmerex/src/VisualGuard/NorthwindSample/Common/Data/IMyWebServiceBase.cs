namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// A client of the sample web service as the factories hand it out, before it is used through
    /// <see cref="IMyWebServiceClient"/>.
    /// </summary>
    public interface IMyWebServiceBase
    {
        /// <summary>Closes the client, or aborts it when it is faulted.</summary>
        void CloseOrAbort();
    }
}
