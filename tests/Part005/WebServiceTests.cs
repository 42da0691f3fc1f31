/*
 * Runs the samples' service clients against the host built by the sample service program and
 * opened in this process. WithService points VGSecurityManager.DefaultRuntime at a test runtime,
 * opens the host and runs the test, and its finally block always closes the host and clears the
 * runtime. The shared collection keeps these tests from running alongside others that set the same
 * static. The last test uses the shipped sample fixture instead and leaves the default runtime
 * alone.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using Program.Tests.Part001;
using Program.Tests.Runtime;
using Sample.Common.WebService;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Xunit;
using MyWebServiceFactory = Talmerex.VisualGuard.NorthwindSample.Common.Data.MyWebServiceFactory;

namespace Program.Tests.Part005
{
	/// <summary>
	/// Clients from the samples' static factory against the sample service hosted here, on a test
	/// repository made the program's runtime.
	/// </summary>
	[Collection("VGSecurityManager")]
	public class WebServiceTests
	{
		private static void WithService(Action<RuntimeFixture> test)
		{
			using (RuntimeFixture f = new RuntimeFixture())
			{
				// Set before the host opens and reset to null in the finally block, even when the
				// test fails.
				VGSecurityManager.DefaultRuntime = f.Runtime;
				ServiceHost host = Sample.CSharpWebService.Program.CreateHost();
				host.Open();
				try
				{
					test(f);
				}
				finally
				{
					host.Close();
					VGSecurityManager.DefaultRuntime = null;
				}
			}
		}

		[Fact]
		public void UserNameClientReachesTheServiceAndGetsTheOrders()
		{
			WithService(f =>
			{
				IMyWebServiceClient client = MyWebServiceFactory.GetUserNameWebService("jsmith", "pwd");
				Assert.IsType<MyWebServiceClient>(client);
				Assert.True(client.CanDeleteSalesOrder());
				var orders = client.GetSalesOrderList().Tables[0];
				// The row count must equal the whole Northwind order set, so jsmith gets every
				// order unfiltered.
				Assert.Equal(NorthwindData.GetNorthwindData().Orders.Count, orders.Rows.Count);
				Assert.Contains(orders.Select(), r => (string)r["CustomerName"] == "Around the Horn");
				client.CloseOrAbort();
			});
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			WithService(f =>
			{
				IMyWebServiceClient wrong = MyWebServiceFactory.GetUserNameWebService("jsmith", "bad");
				// The wrong password is only refused on the first call, not when the client is
				// created.
				Assert.ThrowsAny<CommunicationException>(() => wrong.CanCreateNewSalesOrder());
				wrong.CloseOrAbort();
			});
		}

		[Fact]
		public void PrincipalClientIsLetInWithoutThePassword()
		{
			WithService(f =>
			{
				// Authentication must succeed first, so that the runtime's Principal is a
				// logged-on user the client can use in place of the password.
				Assert.False(f.Runtime.Authenticate("jsmith", "pwd").IsFailed);
				IMyWebServiceClient client = MyWebServiceFactory.GetWebServiceByPrincipal(f.Runtime.Principal);
				Assert.True(client.CanCreateNewSalesOrder());
				client.CloseOrAbort();
			});
		}

		[Fact]
		public void WindowThreadWaitingForTheServiceGetsEachAnswer()
		{
			WithService(f =>
			{
				int answered = 0;
				Exception failure = null;
				using (Form window = new Form())
				{
					// The sales-order list calls the service from its window's Load, once per opening.
					window.Shown += (s, e) =>
					{
						try
						{
							// Two openings in a row from the window's thread check that a new
							// client still gets answers after the first one has been closed.
							for (int opening = 0; opening < 2; opening++)
							{
								IMyWebServiceClient client = MyWebServiceFactory.GetUserNameWebService("jsmith", "pwd");
								Assert.True(client.CanDeleteSalesOrder());
								Assert.NotEmpty(client.GetSalesOrderList().Tables[0].Rows);
								client.CloseOrAbort();
								answered++;
							}
						}
						catch (Exception ex)
						{
							// Failures are kept for the asserts after Application.Run, and the
							// window is closed either way so that the message loop ends.
							failure = ex;
						}
						window.Close();
					};
					Application.Run(window);
				}
				Assert.Null(failure);
				Assert.Equal(2, answered);
			});
		}

		[Fact]
		public void ReadOnlySalesRoleMayNeitherCreateNorDeleteOrders()
		{
			// Uses the shipped sample repository, where rbrown holds the sales role that may only
			// read orders.
			using (Sample001Fixture f = new Sample001Fixture())
			{
				ServiceHost host = Sample.CSharpWebService.Program.CreateHost();
				host.Open();
				try
				{
					IMyWebServiceClient rbrown = MyWebServiceFactory.GetUserNameWebService("rbrown", "pwd");
					Assert.False(rbrown.CanCreateNewSalesOrder());
					Assert.False(rbrown.CanDeleteSalesOrder());
					Assert.NotEmpty(rbrown.GetSalesOrderList().Tables[0].Rows);
					rbrown.CloseOrAbort();
				}
				finally
				{
					host.Close();
				}
			}
		}
	}
}
