/*
 * Signs in as rbrown, opens a new customer dialog from the customer list and closes it without
 * saving, expecting the number of customers not to change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Xunit;
using static Program.Tests.Part001.Sample001Fixture;

namespace Program.Tests.Part001
{
	/// <summary>The customer dialog of 001, opened by the customer list's New and closed by the user.</summary>
	[Collection("VGSecurityManager")]
	public class CustomerDialogTests
	{
		[Fact]
		public void ClosingTheNewCustomerDialogAddsNoCustomer()
		{
			using (Sample001Fixture f = new Sample001Fixture())
			{
				Assert.False(f.Runtime.Authenticate("rbrown", "pwd").IsFailed);
				using (CustomersList list = new CustomersList())
				{
					list.LoadMainListView();
					int customers = NorthwindData.GetNorthwindData().Customers.Count;
					// The timer ticks on the UI thread's message loop, which keeps running while
					// the dialog is open. It stops itself and closes the single open Customer form
					// once.
					Timer timer = new Timer { Interval = 300 };
					timer.Tick += (s, e) =>
					{
						timer.Stop();
						Application.OpenForms.OfType<Customer>().Single().Close();
					};
					timer.Start();
					Call(list, "cmdNew_Click", list, EventArgs.Empty);

					Assert.Equal(customers, NorthwindData.GetNorthwindData().Customers.Count);
				}
			}
		}
	}
}
