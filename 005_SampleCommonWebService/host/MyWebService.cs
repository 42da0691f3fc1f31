using System.Data;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Security;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;

namespace Sample.CSharpWebService
{
    /// <summary>
    /// The sample sales-order service: answers from the shared Northwind data with the rights of
    /// the calling user, whose security is loaded for each call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Single)]
    public class MyWebService : IMyWebServiceOperations
    {
        private static readonly object sync = new object();

        public DataSet GetSalesOrderList()
        {
            lock (sync)
            {
                LoadCallerSecurity();
                DataView view = SalesOrdersListBO.GetList();
                DataTable orders = new DataTable(view.Table.TableName);
                foreach (DataColumn column in view.Table.Columns)
                {
                    orders.Columns.Add(column.ColumnName, column.DataType);
                }
                foreach (DataRowView row in view)
                {
                    orders.Rows.Add(row.Row.ItemArray);
                }
                DataSet result = new DataSet(NorthwindData.GetNorthwindData().DataSetName);
                result.Tables.Add(orders);
                return result;
            }
        }

        public void SaveSalesOrder()
        {
            lock (sync)
            {
                LoadCallerSecurity();
                NorthwindData.GetNorthwindData().AcceptChanges();
            }
        }

        public bool CanCreateNewSalesOrder()
        {
            lock (sync)
            {
                LoadCallerSecurity();
                return SalesOrdersListBO.CanCreateNewOrder;
            }
        }

        public bool CanDeleteSalesOrder()
        {
            lock (sync)
            {
                LoadCallerSecurity();
                return SalesOrdersListBO.CanDeleteOrders;
            }
        }

        /// <summary>
        /// Loads the roles and permissions of the user the binding authenticated, then builds the
        /// order list again so that its rights are those of this user.
        /// </summary>
        private static void LoadCallerSecurity()
        {
            string userName = CallerName();
            VGAuthorizationState state = VGSecurityManager.LoadSecurity(userName, VGAuthenticationMode.VisualGuard, false);
            if (state.IsFailed)
            {
                throw new FaultException("The user " + userName + " is not authorized.");
            }
            SalesOrdersListBO.WebService(NorthwindData.GetNorthwindData().Orders);
        }

        /// <summary>
        /// The user name of the token the validator accepted (Mono leaves the identity of the
        /// security context without a name).
        /// </summary>
        private static string CallerName()
        {
            OperationContext context = OperationContext.Current;
            foreach (SupportingTokenSpecification token in context.IncomingMessageProperties.Security.IncomingSupportingTokens)
            {
                UserNameSecurityToken userNameToken = token.SecurityToken as UserNameSecurityToken;
                if (userNameToken != null)
                {
                    return userNameToken.UserName;
                }
            }
            return context.ServiceSecurityContext.PrimaryIdentity.Name;
        }
    }
}
