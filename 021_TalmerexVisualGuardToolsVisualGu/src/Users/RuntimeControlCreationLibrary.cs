/*
 * Builds WinForms and DevExpress input controls at runtime from a property bag and keeps them in a
 * registry keyed by name, so a second request for the same name updates the existing control
 * instead of making a new one. InputParams stores each setting under the string form of an
 * InputParameterTypes member, and its getters throw when a setting was never stored, so
 * CreateControl calls ContainsKey before reading each optional one. CreateControl picks a concrete
 * control for the requested ControlType and fills in its value. It then applies name, size and
 * enabled state through SetProperties and stores the result in lstControls. Changes in text,
 * check, date, combo, numeric and image controls all feed one ControlValueChanged event, and typed
 * text boxes also get key filtering and validation. ClearControls disposes everything in the
 * registry and empties it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;

using Talmerex.VisualGuard.Common.UI.Nodes;
using System.Globalization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Property bag for one runtime control. Values are kept untyped, so each getter casts to the
    /// type it expects, and a caller must store a value of that type under the matching key.
    /// </summary>
    class InputParams
    {
        /// <summary>
        /// Keys are InputParameterTypes names converted to strings, so SetParam, ContainsKey and
        /// every getter must convert the enum the same way to reach the same entry.
        /// </summary>
        Hashtable htValues = new Hashtable();
        
        /// <summary>
        /// Name, Value and Enabled are always stored here, so their getters never throw the
        /// missing-parameter exception for a constructed instance, even when the stored value is
        /// null.
        /// </summary>
        public InputParams(String name, object value, bool isEnabled)
        {
            SetParam(InputParameterTypes.Name, name);
            SetParam(InputParameterTypes.Value, value);
            SetParam(InputParameterTypes.Enabled, isEnabled);
        }

        /// <summary>
        /// Unboxes to Point. A missing key throws the generic exception, while a stored null or a
        /// value of another type fails at the cast instead.
        /// </summary>
        internal Point Location
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.Location.ToString()))
                    return (Point)htValues[InputParameterTypes.Location.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// SetProperties reads this only after ContainsKey confirms the Size key, and the result
        /// replaces the 120 by 20 size that CreateControl gives most controls.
        /// </summary>
        internal Size ControlSize
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.Size.ToString()))
                    return (Size)htValues[InputParameterTypes.Size.ToString()];
                else
                    throw new Exception("No such parameter found");

            }
        }
        /// <summary>
        /// Uses an as-cast, so a non-string value comes back as null rather than throwing.
        /// CreateControl then passes that null to the registry lookup, which a Dictionary rejects
        /// with an exception.
        /// </summary>
        internal string Name
        {
            get 
            {
                if (htValues.ContainsKey(InputParameterTypes.Name.ToString()))
                    return htValues[InputParameterTypes.Name.ToString()] as string;
                else
                    throw new Exception("No such parameter found");

            }
        }

        /// <summary>
        /// Read only once, when a text box is first created. The pattern is copied into the
        /// validation handler at that point, so changing it later on this object does not affect
        /// that box.
        /// </summary>
        internal string ValidationExpression
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.ValidationExpression.ToString()))
                    return htValues[InputParameterTypes.ValidationExpression.ToString()] as string;
                else
                    throw new Exception("No such parameter found");
            }
        }
        internal string DisplayName
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.DisplayName.ToString()))
                    return htValues[InputParameterTypes.DisplayName.ToString()] as string;
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Returns the raw stored object. Each CreateControl case converts or casts it for its own
        /// control, for example a bool for a check box or an Image for a status picture.
        /// </summary>
        internal object ControlValue
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.Value.ToString()))
                    return htValues[InputParameterTypes.Value.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }
        /// <summary>
        /// Interpreted per control: converted to a DateTime for a date picker and to an Int32 for a
        /// numeric up-down. A stored null leaves the picker's MinDate unchanged but resets the
        /// up-down's Minimum to int.MinValue.
        /// </summary>
        internal object ControlMinValue
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.MinValue.ToString()))
                    return htValues[InputParameterTypes.MinValue.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Mirror of ControlMinValue for the upper bound. A null resets an up-down's Maximum to
        /// int.MaxValue and leaves a date picker's MaxDate as it was.
        /// </summary>
        internal object ControlMaxValue
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.MaxValue.ToString()))
                    return htValues[InputParameterTypes.MaxValue.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Consulted only when a combo box is first created, so the item list of a reused combo box
        /// is not reloaded.
        /// </summary>
        internal string[] DropDownItems
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.DropDownItems.ToString()))
                    return htValues[InputParameterTypes.DropDownItems.ToString()] as string[];
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Kept apart from Value because the image selector case reads only this key, while the
        /// status picture case takes its image from Value.
        /// </summary>
        internal Image ImageValue
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.ImageValue.ToString()))
                    return htValues[InputParameterTypes.ImageValue.ToString()] as Image;
                else
                    throw new Exception("No such parameter found");
            }
        }

        internal Object DefaultValueWhenNull
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.DefaultValueWhenNull.ToString()))
                    return htValues[InputParameterTypes.DefaultValueWhenNull.ToString()] as Object;
                else
                    throw new Exception("No such parameter found");
            }
        }
        /// <summary>
        /// Unboxed with a cast, so the stored value must be a bool. The constructor always supplies
        /// one.
        /// </summary>
        internal bool ControlEnabled
        { 
            get 
            {
                if (htValues.ContainsKey(InputParameterTypes.Enabled.ToString()))
                    return (bool)htValues[InputParameterTypes.Enabled.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Read again on every key press and every validation of a typed text box, because those
        /// handlers hold this InputParams object rather than a copy of the type.
        /// </summary>
        internal SupportedDataTypes SupportedDataType
        {
            get
            {
                if (htValues.ContainsKey(InputParameterTypes.DataType.ToString()))
                    return (SupportedDataTypes)htValues[InputParameterTypes.DataType.ToString()];
                else
                    throw new Exception("No such parameter found");
            }
        }
        

        /// <summary>
        /// Adds the key or overwrites it, so setting the same key twice keeps the last value. A
        /// later DataType change is therefore seen by the handlers already attached to a text box.
        /// </summary>
        internal void SetParam(InputParameterTypes type, object value)
        {
            if (!htValues.ContainsKey(type.ToString()))
                htValues.Add(type.ToString(), value);
            else
                htValues[type.ToString()] = value;

        }

        internal bool ContainsKey(InputParameterTypes type)
        {
            return htValues.ContainsKey(type.ToString());
        }
    }

    /// <summary>
    /// Owns every control it builds. A name can be reused to update a registered control in place
    /// until ClearControls disposes all of them.
    /// </summary>
    internal sealed class RuntimeControlCreationLibrary
    {
        /// <summary>
        /// Raised with a null sender and null arguments, so subscribers learn that some value
        /// changed but not which control changed or what the new value is.
        /// </summary>
        internal event EventHandler ControlValueChanged=null;
        
        internal bool IsFlowLayoutMode=false;

        private bool IsTableLayout
        {
            get;
            set;
        }

        /// <summary>
        /// Copies widths into lstColumnsWithWidth only for column keys not yet present, so a width
        /// supplied earlier wins over a later one for the same column. Turning table layout off
        /// clears only the flag and leaves stored widths in place. With istableLayout true, a null
        /// dictionary throws when its keys are enumerated.
        /// </summary>
        internal void SetTableLayout(bool istableLayout, Dictionary<int, int> lstColumnsWidth)
        {
            if (istableLayout)
            {
                IsTableLayout = true;
                foreach (int key in lstColumnsWidth.Keys)
                {
                    if (!this.lstColumnsWithWidth.ContainsKey(key))
                    {
                        this.lstColumnsWithWidth.Add(key, lstColumnsWidth[key]);
                    }
                } 
            }
            else
                IsTableLayout = false;
        }

        /// <summary>
        /// Added after each column's width when GetXPositionForColumn sums column positions.
        /// </summary>
        internal int RightSideMarginHorizontally = 10;
        internal int RowHeight = 28;

        int _ColumnSize = 80;

        internal int ColumnSize
        {
            get
            {
                return this._ColumnSize;

            }
            set
            {
                this._ColumnSize = value;
            }
        }

        /// <summary>
        /// Maps column index to width. GetXPositionForColumn reads it by loop index 0, 1, 2 and so
        /// on, so the keys must run from 0 with no gaps.
        /// </summary>
        internal Dictionary<int, int> lstColumnsWithWidth = new Dictionary<int, int>();
        /// <summary>
        /// Cache of computed column positions, filled on the first request for a column. Nothing in
        /// this class clears it, so widths added later do not move a column whose position was
        /// already computed.
        /// </summary>
        internal Dictionary<int, int> lstColumnsWithXPositions = new Dictionary<int, int>();
        /// <summary>
        /// Registry of built controls keyed by control name. CreateControl reads it to reuse a
        /// control and writes the result back after applying properties.
        /// </summary>
        internal Dictionary<String, System.Windows.Forms.Control> lstControls = new Dictionary<string, System.Windows.Forms.Control>();

        /// <summary>
        /// Each value maps to one case in CreateControl. An integer cast to this enum outside 0 to
        /// 10 reaches the default branch and throws.
        /// </summary>
        public enum ControlType
        {
            VGLabel=0,
            VGComboBox=1,
            VGCheckbox=2,
            VGButton=3,
            VGTextBox=4,
            VGGroupBox=5,
            VGDatePicker=6,
            VGTextBoxMultiline=7,
            VGNumericUpdown=8,
            VGImage=9,
            VGShowStatusImage=10

        }

        #region public methods
        //creates a control and returns it.
        internal Control CreateControl(ControlType controlType,InputParams parameters)
        {
            Control ReturnControl = null;

            // When the name is already registered, the stored control is reused and its value
            // refreshed. The stored control must match the requested type, because each case uses
            // an as-cast and a mismatch leaves a null that the next property access throws on.
            bool isControlAlreadyCreated = false;
            if (lstControls.ContainsKey(parameters.Name))
            {
                ReturnControl = lstControls[parameters.Name];
                isControlAlreadyCreated = true;
            }
            switch (controlType)
            {
                case ControlType.VGLabel:
                    Label lblCustomLabel = null;
                    if (!isControlAlreadyCreated)
                    {
                        lblCustomLabel = new Label();
                    }
                    else
                    {
                        lblCustomLabel = ReturnControl as Label;
                    }
                    lblCustomLabel.AutoSize = true;
                    
                    // Only a string value sets the text, because the as-cast turns any other type
                    // into null.
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                        lblCustomLabel.Text = parameters.ControlValue as string;
                    ReturnControl = lblCustomLabel;
                    break;
                case ControlType.VGGroupBox:
                    GroupControl VGGroupBox = null;
                    if (!isControlAlreadyCreated)
                    {
                        VGGroupBox = new GroupControl();
                    }
                    else
                    {
                        VGGroupBox = ReturnControl as GroupControl;
                    }
                    // Fill docking makes the group box take its parent's whole client area, so the
                    // fixed size set after the switch does not hold while it is docked.
                    VGGroupBox.Dock = DockStyle.Fill;
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                        VGGroupBox.Text = parameters.ControlValue as string;

                    ReturnControl = VGGroupBox;
                    break;
                
                case ControlType.VGButton:
                    Button btnCustomButton = null;
                    if (!isControlAlreadyCreated)
                    {
                        btnCustomButton = new Button();
                    }
                    else
                    {
                        btnCustomButton = ReturnControl as Button;
                    }
                    // Moves the button 2 pixels up from its current location. A new button at
                    // (0,0) lands at (0,-2), and a reused button moves up another 2 pixels on each
                    // call.
                    btnCustomButton.Location = new Point(btnCustomButton.Location.X, btnCustomButton.Location.Y - 2);
                    if (parameters.ContainsKey(InputParameterTypes.Value)) btnCustomButton.Text = (string)parameters.ControlValue;
                    ReturnControl = btnCustomButton;
                    break;

                case ControlType.VGTextBox:
                    TextBox txtCustomTextBox = null;
                    if (!isControlAlreadyCreated)
                    {
                        txtCustomTextBox = new TextBox();

                    }
                    else
                    {
                        txtCustomTextBox = ReturnControl as TextBox;
                        // Detaching before the value is set keeps this refresh from raising
                        // ControlValueChanged, and removing before re-adding keeps exactly one
                        // subscription on a reused box. The removal works because a new
                        // EventHandler for the same method and instance compares equal to the one
                        // added earlier.
                        txtCustomTextBox.TextChanged -= new EventHandler(txt_TextChanged);
                    }
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                    {
                        if (parameters.ContainsKey(InputParameterTypes.DataType))
                        {
                            // Doubles are parsed with the invariant culture and shown in the
                            // current one. A stored "1.5" therefore reads as 1,5 where the current
                            // culture uses a comma as decimal separator.
                            if (parameters.SupportedDataType == SupportedDataTypes.Double)
                            {
                                double temp = Convert.ToDouble(parameters.ControlValue, CultureInfo.InvariantCulture);
                                txtCustomTextBox.Text = Convert.ToString(temp, CultureInfo.CurrentCulture);
                            }
                            else
                                txtCustomTextBox.Text = Convert.ToString(parameters.ControlValue, CultureInfo.CurrentCulture);
                        }
                        else
                            txtCustomTextBox.Text = Convert.ToString(parameters.ControlValue, CultureInfo.CurrentCulture);
                    }
                    // The key-filter and validation handlers are lambdas, which a freshly built
                    // delegate cannot remove, so they are attached only on first creation. A
                    // reused box keeps the handlers bound to its first InputParams object.
                    if (!isControlAlreadyCreated)
                    {
                        string strValidationExpression = string.Empty;
                        string DisplayName = string.Empty;
                        //If datatype is double/integer/single only then the validating and keypress event should be hooked.
                        if (parameters.ContainsKey(InputParameterTypes.DisplayName))
                            DisplayName = parameters.DisplayName;
                        if (parameters.ContainsKey(InputParameterTypes.ValidationExpression))
                            strValidationExpression = parameters.ValidationExpression;
                        

                        // Hooked for any stored DataType. The handlers act on Integer and Double
                        // only, apart from the pattern check in txt_Validating, which runs for
                        // every type.
                        if (parameters.ContainsKey(InputParameterTypes.DataType))
                        {
                            //-verification de type numeric ou réel
                            txtCustomTextBox.KeyPress += new KeyPressEventHandler((sender, e) =>
                            {
                                // SupportedDataType is read from the captured parameters object as
                                // each key arrives, while the pattern and display name were copied
                                // into locals above.
                                txt_KeyPress(sender, e, parameters.SupportedDataType);

                            });

                            txtCustomTextBox.Validating += new System.ComponentModel.CancelEventHandler((sender, e) =>
                            {
                                txt_Validating(sender, e, strValidationExpression, DisplayName, parameters.SupportedDataType);
                            });
                        }
                    }
                    // Attached after the text is set, so filling in the value here does not raise
                    // ControlValueChanged.
                    txtCustomTextBox.TextChanged += new EventHandler(txt_TextChanged);
                    ReturnControl = txtCustomTextBox;
                    break;
                case ControlType.VGCheckbox:
                    CheckBox chkCustomCheckbox = null;
                    if (!isControlAlreadyCreated)
                    {
                        chkCustomCheckbox = new CheckBox();
                    }
                    else
                    {
                        chkCustomCheckbox = ReturnControl as CheckBox;
                        chkCustomCheckbox.CheckedChanged -= new EventHandler(txt_TextChanged);
                    }
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                            chkCustomCheckbox.Checked = (bool)parameters.ControlValue;
                    chkCustomCheckbox.CheckedChanged += new EventHandler(txt_TextChanged);
                    ReturnControl = chkCustomCheckbox;
                    break;
                case ControlType.VGDatePicker:
                    DateTimePicker dtpCustomDatetimePicker = null;
                    if (!isControlAlreadyCreated)
                    {
                        dtpCustomDatetimePicker = new DateTimePicker();
                    }
                    else
                    {
                        dtpCustomDatetimePicker = ReturnControl as DateTimePicker;
                        dtpCustomDatetimePicker.ValueChanged -= new EventHandler(dtpicker_ValueChanged);
                        dtpCustomDatetimePicker.ValueChanged -= new EventHandler(txt_TextChanged);
                    }
                    // Applied on every call, so a reused picker gets the shared custom format
                    // again.
                    SetDateTimeFormat(dtpCustomDatetimePicker);
                    // The check box lets the picker stand for no date. The code below unchecks it
                    // for empty, MinValue and out-of-range inputs.
                    dtpCustomDatetimePicker.ShowCheckBox = true;
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                    {
                        // Convert.ToString returns an empty string for null, so both null and an
                        // empty string leave the picker unchecked.
                        if (string.IsNullOrEmpty(Convert.ToString(parameters.ControlValue)))
                        {
                            dtpCustomDatetimePicker.Checked = false;
                        }
                        else
                        {
                            DateTime dt = Convert.ToDateTime(parameters.ControlValue);
                            // DateTime.MinValue means no date here. It unchecks the picker without
                            // touching its Value.
                            if (dt != DateTime.MinValue)
                            {
                                // Dates at or beyond the picker's supported range are clamped to
                                // that limit and shown unchecked.
                                if (dt.Date <= DateTimePicker.MinimumDateTime)
                                {
                                    dtpCustomDatetimePicker.Value = DateTimePicker.MinimumDateTime;
                                    dtpCustomDatetimePicker.Checked = false;
                                }
                                else if (dt.Date >= DateTimePicker.MaximumDateTime)
                                {
                                    dtpCustomDatetimePicker.Value = DateTimePicker.MaximumDateTime;
                                    dtpCustomDatetimePicker.Checked = false;
                                }
                                else
                                {
                                    // On a reused picker, bounds left by an earlier call still
                                    // apply at this point, because this call's MinValue and
                                    // MaxValue are applied only afterwards. If the setter throws,
                                    // the exception is dropped and the previous Value stays.
                                    try
                                    {
                                        dtpCustomDatetimePicker.Value = dt;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                dtpCustomDatetimePicker.Checked = false;
                            }
                        }
                    }
                    // A null bound is skipped, leaving the picker's existing MinDate. A bound at
                    // or below the supported minimum is raised to that minimum.
                    if (parameters.ContainsKey(InputParameterTypes.MinValue))
                    {
                        if (parameters.ControlMinValue != null)
                        {
                            DateTime dt = Convert.ToDateTime(parameters.ControlMinValue);
                            if (dt <= DateTimePicker.MinimumDateTime)
                            {
                                dtpCustomDatetimePicker.MinDate = DateTimePicker.MinimumDateTime;
                            }
                            else
                            {
                                dtpCustomDatetimePicker.MinDate = dt;
                            }
                        }
                    }
                    // Same handling for the upper bound, clamped to the supported maximum.
                    if (parameters.ContainsKey(InputParameterTypes.MaxValue))
                    {
                        if (parameters.ControlMaxValue != null)
                        {
                            DateTime dt = Convert.ToDateTime(parameters.ControlMaxValue);
                            if (dt >= DateTimePicker.MaximumDateTime)
                            {
                                dtpCustomDatetimePicker.MaxDate = DateTimePicker.MaximumDateTime;
                            }
                            else
                            {
                                dtpCustomDatetimePicker.MaxDate = dt;
                            }
                        }
                    }
                    // One handler reapplies the format and the other raises ControlValueChanged.
                    // Both were removed earlier on reuse, so they are not doubled.
                    dtpCustomDatetimePicker.ValueChanged += new EventHandler(dtpicker_ValueChanged);
                    dtpCustomDatetimePicker.ValueChanged += new EventHandler(txt_TextChanged);
                    ReturnControl=dtpCustomDatetimePicker;
                    break;
                case ControlType.VGTextBoxMultiline:
                    TextBox txtMultiline = null;
                    if (!isControlAlreadyCreated)
                    {
                        txtMultiline = new TextBox();
                    }
                    else
                    {
                        txtMultiline = ReturnControl as TextBox;
                        txtMultiline.TextChanged -= new EventHandler(txt_TextChanged);
                    }
                    txtMultiline.Multiline = true;
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                        txtMultiline.Text = (string)parameters.ControlValue;
                    txtMultiline.TextChanged += new EventHandler(txt_TextChanged);
                    ReturnControl = txtMultiline;
                    break;
                case ControlType.VGComboBox:
                    ComboBox cmbCustomCombobox = null;
                    if (!isControlAlreadyCreated)
                    {
                        cmbCustomCombobox = new ComboBox();
                        // DropDownList restricts the user to the supplied items. Without
                        // DropDownItems the box keeps its default editable style and an empty
                        // list.
                        if (parameters.ContainsKey(InputParameterTypes.DropDownItems))
                        {
                            cmbCustomCombobox.Items.AddRange(parameters.DropDownItems);
                            cmbCustomCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                    }
                    else
                    {
                        cmbCustomCombobox = ReturnControl as ComboBox;
                        cmbCustomCombobox.SelectedIndexChanged -= new EventHandler(txt_TextChanged);
                    }
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                    {
                        // A null value leaves the current selection untouched.
                        if (parameters.ControlValue != null)
                            cmbCustomCombobox.SelectedItem = (string)parameters.ControlValue;
                    }
                    cmbCustomCombobox.SelectedIndexChanged += new EventHandler(txt_TextChanged);
                    ReturnControl = cmbCustomCombobox;
                    break;
                case ControlType.VGNumericUpdown:
                    NumericUpDown nudCustomNumeric = null;
                    if (!isControlAlreadyCreated)
                    {
                        nudCustomNumeric = new NumericUpDown();
                    }
                    else
                    {
                        nudCustomNumeric = ReturnControl as NumericUpDown;
                        nudCustomNumeric.ValueChanged -= new EventHandler(txt_TextChanged);
                    }
                    // The value is applied only when a non-null Value and some DataType are both
                    // stored.
                    if (parameters.ContainsKey(InputParameterTypes.Value)
                        &&
                        parameters.ControlValue != null &&
                        parameters.ContainsKey(InputParameterTypes.DataType))
                    {
                        // The range is widened to the full Int32 span first, so any converted
                        // integer fits before the optional bounds below narrow it.
                        nudCustomNumeric.Minimum = int.MinValue;
                        nudCustomNumeric.Maximum = int.MaxValue;
                        try
                        {
                            // Convert.ToInt32 rounds non-integral numbers to the nearest integer
                            // with ties to even, so 42.7 becomes 43 and 42.5 becomes 42. Input
                            // that cannot be converted is dropped and the previous Value stays.
                            nudCustomNumeric.Value = Convert.ToInt32(parameters.ControlValue, CultureInfo.InvariantCulture);
                        }
                        catch (Exception) { }
                        nudCustomNumeric.DecimalPlaces = 0;
                    }
                    // Setting Minimum above the current Value makes NumericUpDown raise Value to
                    // match. The change handler is not attached at this point, so this does not
                    // raise ControlValueChanged.
                    if (parameters.ContainsKey(InputParameterTypes.MinValue))
                    {
                        if (parameters.ControlMinValue != null)
                        {
                            // Converted without a culture argument, unlike Value above, so string
                            // bounds are parsed with the current culture.
                            nudCustomNumeric.Minimum = Convert.ToInt32(parameters.ControlMinValue);
                        }
                        else
                        {
                            nudCustomNumeric.Minimum = int.MinValue;
                        }
                    }
                    if (parameters.ContainsKey(InputParameterTypes.MaxValue))
                    {
                        if (parameters.ControlMaxValue != null)
                        {
                            nudCustomNumeric.Maximum = Convert.ToInt32(parameters.ControlMaxValue);
                        }
                        else
                        {
                            nudCustomNumeric.Maximum = int.MaxValue;
                        }
                    }

                    nudCustomNumeric.ValueChanged += new EventHandler(txt_TextChanged);
                    ReturnControl = nudCustomNumeric;
                    break;
                case ControlType.VGImage:
                    // Only the Image and ValueChanged members of this selector are used here.
                    Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile.ucSelectImage VGImage = null;
                    if (!isControlAlreadyCreated)
                    {
                        VGImage = new Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile.ucSelectImage();
                    }
                    else
                    {
                        VGImage = ReturnControl as Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile.ucSelectImage;
                        VGImage.ValueChanged -= new EventHandler(txt_TextChanged);
                    }

                    // The change handler is attached only when an ImageValue is stored. A reused
                    // selector called without one ends up with no handler, because it was removed
                    // above.
                    if (parameters.ContainsKey(InputParameterTypes.ImageValue))
                    {
                        VGImage.Image = parameters.ImageValue;
                        VGImage.ValueChanged += new EventHandler(txt_TextChanged);
                    }
                    ReturnControl = VGImage;
                    break;
                case ControlType.VGShowStatusImage:
                    PictureBox pictureBox = null;

                    if (!isControlAlreadyCreated)
                    {
                        pictureBox = new PictureBox();
                    }
                    else
                    {
                        pictureBox = ReturnControl as PictureBox;
                    }

                    // Without a Value, a new PictureBox keeps its default size, because the fixed
                    // size after the switch skips both image types.
                    if (parameters.ContainsKey(InputParameterTypes.Value))
                    {
                        pictureBox.Size = new Size(20, 20);
                        // Uses a direct cast rather than an as-cast, so a non-Image value throws
                        // here.
                        pictureBox.Image = (Image)parameters.ControlValue;
                        pictureBox.BorderStyle = BorderStyle.None;
                        
                    }
                    ReturnControl = pictureBox;
                    break;
                default:
                    throw new Exception("This control is not available, you need to implement it");
            }
            // Every other control gets a fixed 120 by 20 size on each call, and SetProperties then
            // replaces it if a Size was supplied.
            if (controlType != ControlType.VGImage && controlType != ControlType.VGShowStatusImage)
            {
                ReturnControl.Size = new System.Drawing.Size(120, 20);
            }
            
            // Name is applied here, so the registry key below is the supplied name rather than any
            // name the control had before.
            ReturnControl = SetProperties(ReturnControl, parameters);

            // Adds the control or overwrites its entry, so a reused control is stored back under
            // the same key.
            if(lstControls.ContainsKey(ReturnControl.Name))
                lstControls[ReturnControl.Name]=ReturnControl;
            else
                lstControls.Add(ReturnControl.Name, ReturnControl);
            return ReturnControl;
        }

        //creates a control and returns it.
        internal Control CreateControl(ControlType controlType, InputParams parameters, int row, int column)
        {
            // Row and column become one-based here. The four-argument SetProperties does not read
            // them and reapplies the name, size and enabled state already set by the call below.
            row = row + 1;
            column = column + 1;

            Control ReturnControl = CreateControl(controlType, parameters);

            SetProperties(ReturnControl, parameters, row, column);
            

            return ReturnControl;
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing, so callers must check the result.
        /// </summary>
        internal Control GetControlByName(string name)
        {
            if(lstControls.ContainsKey(name))
                return lstControls[name];
            return null;
        }

        /// <summary>
        /// Disposing a container also disposes its child controls, which may be registered as well,
        /// so each entry is checked with IsDisposed first. The registry is emptied afterwards, so
        /// the next CreateControl for any name builds a new control.
        /// </summary>
        internal void ClearControls()
        {
            foreach (Control c in lstControls.Values)
            {
                if (!c.IsDisposed)
                {
                    c.Dispose();
                }
            }
            lstControls.Clear();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Sets the shared custom display format. It runs on creation and again from
        /// dtpicker_ValueChanged.
        /// </summary>
        private void SetDateTimeFormat(DateTimePicker dt)
        {
            dt.Format = DateTimePickerFormat.Custom;
            dt.CustomFormat = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.DateTimeFormat;
        }

        /// <summary>
        /// The row and column arguments are accepted but not read; the work is done by the
        /// two-argument overload.
        /// </summary>
        private Control SetProperties(Control control, InputParams parameters, int row, int column)
        {
            control = SetProperties(control, parameters);
            return control;
        }
        
        /// <summary>
        /// Each property is applied only when its key is present, so a missing Size keeps the size
        /// CreateControl assigned.
        /// </summary>
        private Control SetProperties(Control control, InputParams parameters)
        {

            #region SetNameEvent
            //set the name
            if (parameters.ContainsKey(InputParameterTypes.Name))
                control.Name = parameters.Name;
            #endregion

            #region SetSizeEvent
            //set the size
            if (parameters.ContainsKey(InputParameterTypes.Size))
                control.Size = parameters.ControlSize;
            #endregion

            #region SetEnabledEvent
            if(parameters.ContainsKey(InputParameterTypes.Enabled))
                    control.Enabled = parameters.ControlEnabled;
            #endregion

            return control;
        }

        /// <summary>
        /// Returns true when input holds no character from Node.DefaultInvalidCharsForName. Any
        /// comma short-circuits to true, so "a,b" passes even if it also holds an invalid
        /// character, and an empty string passes.
        /// </summary>
        private bool IsValidatedForSpecialCharacters(string input)
        {
            bool flag = true;

            //because of media object delimiter is ',' , so include it for validation checking
            if (input.Contains(','))
                return true;

            foreach (char ch in Node.DefaultInvalidCharsForName)
            {
                if (input.Contains(ch))
                {
                    flag = false;
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// Returns the cached position when there is one. Otherwise it sums width plus
        /// RightSideMarginHorizontally for every column before this one. With widths 0:100 and
        /// 1:150 and the default margin of 10, column 0 is 0, column 1 is 110 and column 2 is 270,
        /// and a column past the last width also gets 270. Widths are read by loop index, so a gap
        /// in the keys throws KeyNotFoundException.
        /// </summary>
        private int GetXPositionForColumn(int column)
        {
            int x = 0;
            if (this.lstColumnsWithXPositions.ContainsKey(column))
            {
                return this.lstColumnsWithXPositions[column];
            }
            for (int i = 0; i < this.lstColumnsWithWidth.Count; i++)
            {
                if (i >= column)
                    break;

                x = x + this.lstColumnsWithWidth[i] + this.RightSideMarginHorizontally;
            }

            if (!this.lstColumnsWithXPositions.ContainsKey(column))
            {
                this.lstColumnsWithXPositions.Add(column, x);
            }
            return x;
        }
        #endregion

        #region Events

        /// <summary>
        /// Reapplies the custom format after each value change on a picker.
        /// </summary>
        private void dtpicker_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dtpNew = sender as DateTimePicker;
            
            SetDateTimeFormat(dtpNew);
        }

        /// <summary>
        /// Runs the same type and pattern checks as txt_Validating, with two differences: the
        /// pattern is trimmed before the empty test, and the pattern message box has no caption or
        /// icon.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e, SupportedDataTypes dataType, string validationExpression, string displayname)
        {
            TextBox txtBox = sender as TextBox;

            if (!string.IsNullOrEmpty(txtBox.Text.Trim()))
            {
                if (dataType == SupportedDataTypes.Integer)
                {
                    int intIntegerValue = 0;
                    if (!Int32.TryParse(txtBox.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out intIntegerValue))
                    {
                        MessageBox.Show(SR.InvalidValueForDatatype, SR.InvalidValueCaption,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        txtBox.Clear();
                        txtBox.Text = intIntegerValue.ToString();
                    }
                }
                else if (dataType == SupportedDataTypes.Double)
                {
                    double dblDoubleValue = 0.0;
                    if (!Double.TryParse(txtBox.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dblDoubleValue))
                    {
                        MessageBox.Show(SR.InvalidValueForDatatype, SR.InvalidValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtBox.Clear();
                        txtBox.Text = dblDoubleValue.ToString();
                    }
                }
                // Trim is called on the pattern, so a null pattern throws here. A pattern that
                // fails to compile is handled like a mismatch and clears the box.
                if (!string.IsNullOrEmpty(validationExpression.Trim()))
                {

                    try
                    {
                        Regex r = new Regex(validationExpression, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                        if (!r.IsMatch(txtBox.Text))
                        {
                            MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, displayname));
                            txtBox.Text = string.Empty;
                            txtBox.Focus();
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, displayname));
                        txtBox.Text = string.Empty;
                        txtBox.Focus();
                    }
                        
                    
                }
            }

        }

        /// <summary>
        /// Filters typed characters before they reach the box. Integers allow digits, control keys
        /// such as Backspace, and '-' at any position and any number of times. Doubles also allow
        /// one '.' and one ',', each judged against the whole current text rather than the
        /// selection. Other data types pass every key. Pasted text never goes through this filter
        /// and is checked only by txt_Validating.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e, SupportedDataTypes dataType )
        {
            if (dataType == SupportedDataTypes.Integer)
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            }
            else if (dataType == SupportedDataTypes.Double)
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',';
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
                if (e.KeyChar == ',' && (sender as TextBox).Text.IndexOf(',') > -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the box. e.Cancel is never set, so focus is brought back by
        /// calling Focus after the box is cleared, not by cancelling. A blank or whitespace-only
        /// box skips every check.
        /// </summary>
        private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e, string validationExpression, string displayname, SupportedDataTypes dataType)
        {
            TextBox txtBox = (TextBox)sender;
            if (string.IsNullOrEmpty(txtBox.Text.Trim()))
                return;

            if (dataType == SupportedDataTypes.Integer)
            {
                int intIntegerValue = 0;
                if (!Int32.TryParse(txtBox.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out intIntegerValue))
                {
                    MessageBox.Show(SR.InvalidValueForDatatype, SR.InvalidValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBox.Clear();
                    // After a failed TryParse the out value is 0, so the box is reset to "0" and
                    // the pattern check below then runs on that text.
                    txtBox.Text = intIntegerValue.ToString();
                }
            }
            else if (dataType == SupportedDataTypes.Double)
            {
                double dblDoubleValue = 0.0;
                if (!Double.TryParse(txtBox.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dblDoubleValue))
                {
                    MessageBox.Show(SR.InvalidValueForDatatype, SR.InvalidValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBox.Clear();
                    txtBox.Text = dblDoubleValue.ToString();
                }
            }

            // Unlike txt_Leave, the pattern is not trimmed before this test. A pattern that fails
            // to compile is reported the same way as a mismatch.
            if (!string.IsNullOrEmpty(validationExpression))
            {
                
                try
                {
                    // IsMatch succeeds on a match anywhere in the text unless the pattern is
                    // anchored, so the pattern \d accepts "a1".
                    Regex r = new Regex(validationExpression, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                    if (!r.IsMatch(txtBox.Text))
                    {
                        MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, displayname), displayname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtBox.Text = string.Empty;
                        txtBox.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, displayname), displayname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBox.Text = string.Empty;
                    txtBox.Focus();
                }
                
            }
        }

        /// <summary>
        /// Shared change handler for text, check, date, combo, numeric and image controls. It
        /// forwards to ControlValueChanged only when something has subscribed.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (this.ControlValueChanged != null)
                ControlValueChanged(null, null);
        }

        #endregion

    }
}
