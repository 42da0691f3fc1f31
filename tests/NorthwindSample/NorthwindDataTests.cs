/*
 * Tests how NorthwindData keeps its data file on disk. ReadDataFile loads the file into a fresh
 * dataset, apart from the shared instance, so each check sees what is stored rather than what is
 * in memory. One test expects an accepted row change to reach the file and a pending one not to.
 * The other expects GetNorthwindData to reload a newer file unless changes are pending. Both
 * restore the file's text in finally.
 */
using System;
using System.Data;
using System.IO;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Xunit;

namespace Program.Tests.NorthwindSample
{
	[Collection("NorthwindData")]
	public class NorthwindDataTests
	{
		private static NorthwindDataset ReadDataFile()
		{
			NorthwindDataset saved = new NorthwindDataset();
			// IgnoreSchema loads rows into the typed dataset's own tables and skips any schema
			// written in the file.
			saved.ReadXml(NorthwindData.DataFile, XmlReadMode.IgnoreSchema);
			return saved;
		}

		[Fact]
		public void AcceptedRowChangesAreWrittenToTheDataFileAndPendingOnesAreNot()
		{
			string original = File.ReadAllText(NorthwindData.DataFile);
			NorthwindData data = NorthwindData.GetNorthwindData();
			NorthwindDataset.ProductsRow accepted = data.Products[0];
			NorthwindDataset.ProductsRow pending = data.Products[1];
			string acceptedName = accepted.ProductName, pendingName = pending.ProductName;
			try
			{
				accepted.ProductName = "Saved";
				pending.ProductName = "Not saved";
				// Only this row's change is accepted; the other row's change stays pending.
				accepted.AcceptChanges();

				NorthwindDataset saved = ReadDataFile();
				Assert.Equal(data.Products.Count, saved.Products.Count);
				Assert.Equal("Saved", saved.Products[0].ProductName);
				Assert.Equal(pendingName, saved.Products[1].ProductName);
				Assert.Equal(data.OrderDetails.Count, saved.OrderDetails.Count);
			}
			finally
			{
				pending.RejectChanges();
				accepted.ProductName = acceptedName;
				accepted.AcceptChanges();
				File.WriteAllText(NorthwindData.DataFile, original);
			}
		}

		[Fact]
		public void DataFileSavedByAnotherProgramIsReadAgainUnlessChangesArePending()
		{
			string original = File.ReadAllText(NorthwindData.DataFile);
			try
			{
				NorthwindData data = NorthwindData.GetNorthwindData();
				// Discards any pending edits so that the reload below is allowed.
				data.RejectChanges();
				string name = data.Products[0].ProductName;
				File.WriteAllText(NorthwindData.DataFile, original.Replace("<ProductName>" + name + "</ProductName>", "<ProductName>Saved elsewhere</ProductName>"));
				// A time one minute ahead makes the file look newer than the data loaded from it.
				File.SetLastWriteTimeUtc(NorthwindData.DataFile, DateTime.UtcNow.AddMinutes(1));

				NorthwindData again = NorthwindData.GetNorthwindData();
				Assert.Equal("Saved elsewhere", again.Products[0].ProductName);

				again.Products[1].ProductName = "Pending";
				File.WriteAllText(NorthwindData.DataFile, original);
				File.SetLastWriteTimeUtc(NorthwindData.DataFile, DateTime.UtcNow.AddMinutes(2));
				// The pending edit keeps the same instance even though the file on disk is newer
				// again.
				Assert.Same(again, NorthwindData.GetNorthwindData());
				again.Products[1].RejectChanges();
			}
			finally
			{
				File.WriteAllText(NorthwindData.DataFile, original);
			}
		}
	}
}
