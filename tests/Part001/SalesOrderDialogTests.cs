/*
 * Opens the dialog for order 10248 twice. Each time it records how many grid rows are visible just
 * after the dialog is shown, and expects that order's own detail row count both times.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Xunit;
using static Program.Tests.Part001.Sample001Fixture;

namespace Program.Tests.Part001
{
	/// <summary>The sales-order dialog of 001, shown and closed as the sales-order list does.</summary>
	[Collection("VGSecurityManager")]
	public class SalesOrderDialogTests
	{
		[Fact]
		public void ReopenedOrderShowsOnlyItsItemRows()
		{
			using (Sample001Fixture f = new Sample001Fixture())
			{
				int lines = NorthwindData.GetNorthwindData().OrderDetails.Select("OrderID = 10248").Length;
				for (int opening = 0; opening < 2; opening++)
				{
					using (SalesOrder dialog = new SalesOrder())
					{
						dialog.Order = SalesOrderClass.Find(10248);
						DataGrid grid = (DataGrid)Get(dialog, "dgList");
						// Stays -1 if the timer never fires, which then fails the assertion.
						int shown = -1;
						Timer timer = new Timer { Interval = 300 };
						timer.Tick += (s, e) =>
						{
							timer.Stop();
							shown = grid.VisibleRowCount;
							dialog.Close();
						};
						// Starting the timer from Shown means the grid is read only after the
						// dialog is on screen.
						dialog.Shown += (s, e) => timer.Start();
						dialog.ShowDialog();

						Assert.Equal(lines, shown);
					}
				}
			}
		}
	}
}
