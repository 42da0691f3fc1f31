using System.Data;
using System.ServiceModel;

namespace Sample.CSharpWebService
{
    /// <summary>
    /// The service side of the contract <c>Sample.Common.WebService.IMyWebService</c>: same name,
    /// namespace and actions, without the client interfaces that contract inherits (Mono's
    /// ServiceHost fails on a service whose contract inherits more than one interface).
    /// </summary>
    [ServiceContract(Name = "IMyWebService", Namespace = "http://Sample.CSharpWebService", ConfigurationName = "Sample.CSharpWebService.IMyWebService")]
    public interface IMyWebServiceOperations
    {
        [OperationContract(Action = "http://Sample.CSharpWebService/IMyWebService/GetSalesOrderList", ReplyAction = "http://Sample.CSharpWebService/IMyWebService/GetSalesOrderListResponse")]
        DataSet GetSalesOrderList();

        [OperationContract(Action = "http://Sample.CSharpWebService/IMyWebService/SaveSalesOrder", ReplyAction = "http://Sample.CSharpWebService/IMyWebService/SaveSalesOrderResponse")]
        void SaveSalesOrder();

        [OperationContract(Action = "http://Sample.CSharpWebService/IMyWebService/CanCreateNewSalesOrder", ReplyAction = "http://Sample.CSharpWebService/IMyWebService/CanCreateNewSalesOrderResponse")]
        bool CanCreateNewSalesOrder();

        [OperationContract(Action = "http://Sample.CSharpWebService/IMyWebService/CanDeleteSalesOrder", ReplyAction = "http://Sample.CSharpWebService/IMyWebService/CanDeleteSalesOrderResponse")]
        bool CanDeleteSalesOrder();
    }
}
