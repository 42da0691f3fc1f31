/*
 * Helpers for WinForms data binding, record navigation and list display. SetFieldBindings picks a
 * bound property and a pair of Format/Parse handlers by a type keyword; the handlers turn stored
 * values into display text and text back into values, showing a message box when parsing fails.
 * The navigation helpers move or read the position of the form's BindingManagerBase for a
 * DataTable. LoadListView fills a details-view ListView from a query or a DataView, one item per
 * row. All members are static and share the two fields.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Talmerex.VisualGuard.NorthwindSample
{
    [StandardModule]
    internal sealed class Main_Module
    {
        /// <summary>
        /// Static, so shared by every caller in the process; starts null and this class never
        /// assigns it.
        /// </summary>
        public static string CFGFile_data = null;

        /// <summary>
        /// Static name/value settings collection shared process-wide; null until something assigns
        /// it, and nothing here reads it.
        /// </summary>
        public static NameValueCollection mAppSet = null;

        /// <summary>
        /// Binds one control property to strFieldName on thisDataSource, choosing the property and
        /// converters from strDataType. A keyword that matches no case adds no binding and raises
        /// no error.
        /// </summary>
        public static void SetFieldBindings(Control thisControl, object thisDataSource, string strFieldName, string strDataType)
        {
            // Lower-casing makes the keyword case-insensitive, so "DateTime" and "datetime" take
            // the same branch.
            string dataType = Strings.LCase(strDataType);
            switch (dataType)
            {
                case "boolean":
                {
                    // Booleans bind to the Checked property with no converters, so the control
                    // must expose Checked (for example a CheckBox).
                    Binding binding = new Binding("Checked", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    thisControl.DataBindings.Add(binding);
                    break;
                }
                case "date":
                case "datetime":
                {
                    Binding binding2 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    // Format turns the stored value into text for display, and Parse turns edited
                    // text back into a value. Attaching both keeps the round trip symmetric.
                    binding2.Format += DateToString;
                    binding2.Parse += StringToDate;
                    thisControl.DataBindings.Add(binding2);
                    break;
                }
                case "money":
                case "currency":
                {
                    Binding binding3 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    binding3.Format += MoneyToString;
                    binding3.Parse += StringToMoney;
                    thisControl.DataBindings.Add(binding3);
                    break;
                }
                case "string":
                case "text":
                case "char":
                {
                    Binding binding4 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    thisControl.DataBindings.Add(binding4);
                    break;
                }
                case "nullabletext":
                {
                    Binding binding5 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    binding5.Format += NullToString;
                    binding5.Parse += StringToNull;
                    thisControl.DataBindings.Add(binding5);
                    break;
                }
                case "long":
                {
                    // Parse is attached before Format here, the reverse of the other branches.
                    // Each handler runs on its own event, so the order has no effect.
                    Binding binding6 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    binding6.Parse += StringToLong;
                    binding6.Format += LongToString;
                    thisControl.DataBindings.Add(binding6);
                    break;
                }
                case "decimal":
                {
                    Binding binding7 = new Binding("Text", RuntimeHelpers.GetObjectValue(thisDataSource), strFieldName);
                    // Only a Parse handler is attached, so values are displayed with their default
                    // ToString text.
                    binding7.Parse += StringToDouble;
                    thisControl.DataBindings.Add(binding7);
                    break;
                }
            }
        }

        /// <summary>
        /// Binding converter from a Boolean to an integer flag: true gives 1 and false gives 0.
        /// </summary>
        public static void BooleanToSmallInt(object sender, ConvertEventArgs e)
        {
            e.Value = (Conversions.ToBoolean(e.Value) ? 1 : 0);
        }

        /// <summary>
        /// Format handler that shows a date as short-date text. A value of length zero passes
        /// through unchanged.
        /// </summary>
        public static void DateToString(object sender, ConvertEventArgs e)
        {
            try
            {
                if (Strings.Len(RuntimeHelpers.GetObjectValue(e.Value)) > 0)
                {
                    e.Value = Conversions.ToDate(e.Value).ToShortDateString();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Moves the form's binding position for this table to the first row (index 0).
        /// </summary>
        public static void FirstRecord(DataTable thisDataset, Form thisForm)
        {
            thisForm.BindingContext[thisDataset].Position = 0;
        }

        public static void LastRecord(DataTable thisDataset, Form thisForm)
        {
            // Positions are zero-based, so a 10-row table gives 9. An empty table asks for -1.
            thisForm.BindingContext[thisDataset].Position = checked(thisDataset.Rows.Count - 1);
        }

        /// <summary>
        /// Format handler for currency. DBNull and blank text show as 0. Any other value is
        /// converted to decimal and formatted with "c" under the current culture, so 12.5 shows as
        /// "$12.50" in en-US.
        /// </summary>
        public static void MoneyToString(object sender, ConvertEventArgs e)
        {
            if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)) | e.Value.ToString().Trim().Length == 0)
            {
                e.Value = 0;
            }
            else
            {
                e.Value = Conversions.ToDecimal(e.Value).ToString("c");
            }
        }

        /// <summary>
        /// Format handler for integers. DBNull shows as "&lt;None&gt;". Any other value uses "N0"
        /// (group separators, no decimals), so 1234567 shows as "1,234,567" in en-US.
        /// </summary>
        public static void LongToString(object sender, ConvertEventArgs e)
        {
            if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)))
            {
                e.Value = "<None>";
            }
            else
            {
                e.Value = Conversions.ToLong(e.Value).ToString("N0");
            }
        }

        /// <summary>
        /// Advances the form's binding position by one. The checked block makes int overflow throw
        /// instead of wrapping.
        /// </summary>
        public static void NextRecord(DataTable thisDataset, Form thisForm)
        {
            BindingManagerBase bindingManagerBase = thisForm.BindingContext[thisDataset];
            BindingManagerBase bindingManagerBase2 = bindingManagerBase;
            int position = bindingManagerBase.Position;
            bindingManagerBase2.Position = checked(position + 1);
        }

        /// <summary>
        /// Shows DBNull as an empty string and leaves all other values untouched. StringToNull is
        /// its Parse counterpart, turning blank text back into DBNull.
        /// </summary>
        public static void NullToString(object sender, ConvertEventArgs e)
        {
            if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)))
            {
                e.Value = (object)"";
            }
        }

        /// <summary>
        /// Moves the form's binding position back by one, using the same checked arithmetic as
        /// NextRecord.
        /// </summary>
        public static void PreviousRecord(DataTable thisDataset, Form thisForm)
        {
            BindingManagerBase bindingManagerBase = thisForm.BindingContext[thisDataset];
            BindingManagerBase bindingManagerBase2 = bindingManagerBase;
            int position = bindingManagerBase.Position;
            bindingManagerBase2.Position = checked(position - 1);
        }

        /// <summary>
        /// Converts the zero-based position to a one-based record number for display, so position 4
        /// returns 5.
        /// </summary>
        public static long ShowCurrentRecordNumber(DataTable thisDataset, Form thisForm)
        {
            return checked(thisForm.BindingContext[thisDataset].Position + 1);
        }

        /// <summary>
        /// Reverse of BooleanToSmallInt: only exactly 1 maps to true, so 2 or -1 give false.
        /// </summary>
        public static void SmallIntToBoolean(object sender, ConvertEventArgs e)
        {
            e.Value = (Conversions.ToInteger(e.Value) == 1);
        }

        /// <summary>
        /// Parse handler turning edited text into a date. On failure the text is left in e.Value
        /// and a message box is shown.
        /// </summary>
        public static void StringToDate(object sender, ConvertEventArgs e)
        {
            try
            {
                e.Value = Conversions.ToDate(e.Value);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Parse handler for the "money"/"currency" keywords. It converts the text to a double, not
        /// a decimal.
        /// </summary>
        public static void StringToMoney(object sender, ConvertEventArgs e)
        {
            try
            {
                e.Value = Conversions.ToDouble(e.Value);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Parse handler turning text into a 64-bit integer. Failures are reported the same way as
        /// the other Parse handlers.
        /// </summary>
        public static void StringToLong(object sender, ConvertEventArgs e)
        {
            try
            {
                e.Value = Conversions.ToLong(e.Value);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Parse handler for the "decimal" keyword. Despite the keyword, the text becomes a double.
        /// </summary>
        public static void StringToDouble(object sender, ConvertEventArgs e)
        {
            try
            {
                e.Value = Conversions.ToDouble(e.Value);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Turns the literal "[N/A]" (exact, case-sensitive match) or blank/whitespace text into
        /// DBNull. Any other text passes through as a string. e.Value.ToString() needs e.Value to
        /// be non-null.
        /// </summary>
        public static void StringToNull(object sender, ConvertEventArgs e)
        {
            if (Operators.CompareString(e.Value.ToString(), "[N/A]", false) == 0 | (e.Value.ToString().Trim().Length == 0))
            {
                try
                {
                    e.Value = DBNull.Value;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show("Data entry error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Runs SQL through DataLib, wraps the resulting table in a DataView and hands it to the
        /// DataView overload. Any failure is rethrown with a "basP3::LoadListView--&gt; " prefix
        /// and the original as inner exception.
        /// </summary>
        public static void LoadListView(ListView ctlListView, string SQL, ImageList Images, long ImageNumber = 0L, decimal WidthDiviser = 0m, bool BuildHeaders = true, string strKeyName = "")
        {
            DataTable rsData;
            DataLib dataLib = new DataLib();
            try
            {
                rsData = dataLib.GetDataTable(SQL);
                DataView rsDataView = new DataView(rsData);
                LoadListView(ctlListView, rsDataView, Images, ImageNumber, WidthDiviser, BuildHeaders, strKeyName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                throw new Exception("basP3::LoadListView--> " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Rebuilds ctlListView in Details view. There is one column header per non-hidden column,
        /// and one item per row: the first column is the item text and the remaining non-hidden
        /// columns are subitems.
        /// </summary>
        public static void LoadListView(ListView ctlListView, DataView rsDataView, ImageList Images, long ImageNumber = 0L, decimal WidthDiviser = 0m, bool BuildHeaders = true, string strKeyName = "")
        {
            DataLib dataLib = new DataLib();
            try
            {
                // Items are cleared before the null check, so a null DataView leaves an empty list
                // with the old headers still in place.
                ctlListView.Items.Clear();
                ctlListView.View = View.Details;
                // Any positive ImageNumber collapses to 1, so the only image index ever assigned
                // is 1.
                if (ImageNumber > 0)
                {
                    ImageNumber = 1L;
                }

                if (rsDataView == null)
                {
                    return;
                }

                ctlListView.Columns.Clear();
                var enumerator = rsDataView.Table.Columns.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataColumn dataColumn = (DataColumn)enumerator.Current;
                    if (dataColumn.ColumnMapping != MappingType.Hidden)
                    {
                        // Each header is a quarter of the control width, rounded: a 600-pixel list
                        // gives 150-pixel columns whatever the column count.
                        ctlListView.Columns.Add(dataColumn.Caption, dataColumn.Caption, checked((int)Math.Round((double)ctlListView.Width / 4.0)));
                    }
                }

                if (Images != null)
                {
                    ctlListView.SmallImageList = Images;
                    ctlListView.LargeImageList = Images;
                    // Supplying an ImageList with ImageNumber 0 still turns images on at index 1.
                    if (ImageNumber == 0L)
                    {
                        ImageNumber = 1L;
                    }
                }

                var enumerator2 = rsDataView.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    DataRowView dataRowView = (DataRowView)enumerator2.Current;
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = dataRowView[0].ToString();
                    // The row view is stored in Tag only when strKeyName is non-empty; the key
                    // name itself is not otherwise read.
                    if (Strings.Len(strKeyName) > 0)
                    {
                        listViewItem.Tag = dataRowView;
                    }

                    if (ImageNumber > 0)
                    {
                        listViewItem.ImageIndex = checked((int)ImageNumber);
                    }

                    // The flag skips the first table column in this loop, because that column
                    // already supplied the item text. It is skipped even if hidden.
                    bool flag = false;
                    var enumerator3 = rsDataView.Table.Columns.GetEnumerator();
                    while (enumerator3.MoveNext())
                    {
                        DataColumn dataColumn2 = (DataColumn)enumerator3.Current;
                        if (flag)
                        {
                            if (dataColumn2.ColumnMapping == MappingType.Hidden)
                            {
                                continue;
                            }

                            ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
                            // Compares the column's CLR type name with "money" using a
                            // case-sensitive binary comparison; a match is formatted with the
                            // "currency" style.
                            if (Operators.CompareString(dataColumn2.DataType.Name, "money", false) == 0)
                            {
                                listViewSubItem.Text = Strings.Format(Operators.ConcatenateObject(dataRowView[dataColumn2.ColumnName], ""), "currency");
                            }
                            else
                            {
                                listViewSubItem.Text = ((dataRowView[dataColumn2.ColumnName] == null) ? "" : dataRowView[dataColumn2.ColumnName].ToString());
                            }

                            listViewItem.SubItems.Add(listViewSubItem);
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    ctlListView.Items.Add(listViewItem);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                throw new Exception("basP3::LoadListView--> " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Shows "[strSource] message" in a critical message box titled with
        /// Application.ProductName. myForm is not read.
        /// </summary>
        public static void UIErrorMessage(Form myForm, Exception ex, string strSource)
        {
            Interaction.MsgBox((object)("[" + strSource + "] " + ex.Message), MsgBoxStyle.Critical, (object)Application.ProductName);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void Quit_Application()
        {
            // Application.Exit closes the message loops first. ProjectData.EndApp then ends the
            // application through the Visual Basic runtime.
            Application.Exit();
            ProjectData.EndApp();
        }
    }
}
