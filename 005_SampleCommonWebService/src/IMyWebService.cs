namespace Sample.Common.WebService
{
    using System.Data;
    using Talmerex.VisualGuard.NorthwindSample.Common.Data;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Sample.CSharpWebService", ConfigurationName="Sample.CSharpWebService.IMyWebService")]
    public interface IMyWebService : IMyWebServiceClient, IMyWebServiceBase
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://Sample.CSharpWebService/IMyWebService/GetSalesOrderList", ReplyAction="http://Sample.CSharpWebService/IMyWebService/GetSalesOrderListResponse")]
        System.Data.DataSet GetSalesOrderList();

        [System.ServiceModel.OperationContractAttribute(Action="http://Sample.CSharpWebService/IMyWebService/SaveSalesOrder", ReplyAction="http://Sample.CSharpWebService/IMyWebService/SaveSalesOrderResponse")]
        void SaveSalesOrder();

        [System.ServiceModel.OperationContractAttribute(Action="http://Sample.CSharpWebService/IMyWebService/CanCreateNewSalesOrder", ReplyAction="http://Sample.CSharpWebService/IMyWebService/CanCreateNewSalesOrderResponse")]
        bool CanCreateNewSalesOrder();

        [System.ServiceModel.OperationContractAttribute(Action="http://Sample.CSharpWebService/IMyWebService/CanDeleteSalesOrder", ReplyAction="http://Sample.CSharpWebService/IMyWebService/CanDeleteSalesOrderResponse")]
        bool CanDeleteSalesOrder();
    }
}
