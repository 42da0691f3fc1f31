using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>The calls of the sample sales-order web service, as the samples make them.</summary>
    public interface IMyWebServiceClient : IMyWebServiceBase
    {
        /// <summary>The sales orders the caller may see; the first table holds them.</summary>
        DataSet GetSalesOrderList();

        void SaveSalesOrder();

        bool CanCreateNewSalesOrder();

        bool CanDeleteSalesOrder();
    }
}
