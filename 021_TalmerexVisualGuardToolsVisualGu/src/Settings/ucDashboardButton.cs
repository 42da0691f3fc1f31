/*
 * Draws a clickable dashboard tile: a flat panel filling the control holds a title, a description,
 * three info lines, a divider and a 50x50 picture, all placed by InitializeComponent. After
 * layout, the constructor walks the whole control tree and attaches the same hover, leave,
 * mouse-down and click handlers to every control, so pointing at or clicking any label or the
 * picture acts on the tile. These handlers recolor the panel border, and on click they raise
 * ButtonClicked. The public properties write straight through to the labels, picture and panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings
{
    /// <summary>
    /// Summary description for UcButton.
    /// </summary>
    internal class ucDashboardButton : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblInfo1;
        private DevExpress.XtraEditors.LabelControl lblInfo2;
        private DevExpress.XtraEditors.LabelControl lblInfo3;
        private System.Windows.Forms.PictureBox picImage;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private System.Windows.Forms.Label lblLine;
        private DevExpress.XtraEditors.LabelControl lblTitle;

        /// <summary>
        /// This required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public event System.EventHandler ButtonClicked;

        public ucDashboardButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // This must follow InitializeComponent, since the child controls exist only after it
            // runs. Controls added to the tile later are not wired.
            this.WireUpEvents(this);
        }

        /// <summary>
        /// Wires the control passed in, then recurses into its children: here this tile, then
        /// pnlMain, then each of pnlMain's seven children, which have no children of their own.
        /// </summary>
        private void WireUpEvents(Control control)
        {
            control.MouseHover += new System.EventHandler(this.ucButton_MouseHover);
            control.MouseLeave += new System.EventHandler(this.ucButton_MouseLeave);
            control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucButton_MouseDown);
            control.Click += new System.EventHandler(this.ucButton_Click);
            if (control.HasChildren)
            {
                foreach (Control ctrl in control.Controls)
                {
                    WireUpEvents(ctrl);
                }
            }
        }

        /// <summary>
        /// Leaving sets the border to LightGray whatever ButtonBorderColor holds, so a custom
        /// border color lasts only until the first hover, press or leave.
        /// </summary>
        private void ucButton_MouseLeave(object sender, System.EventArgs e)
        {
            pnlMain.Appearance.BorderColor = System.Drawing.Color.LightGray;
        }

        private void ucButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pnlMain.Appearance.BorderColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// MouseHover fires after the pointer rests on a control, not when it enters, so the blue
        /// border appears after a short delay.
        /// </summary>
        private void ucButton_MouseHover(object sender, System.EventArgs e)
        {
            pnlMain.Appearance.BorderColor = System.Drawing.Color.DodgerBlue;
        }

        private void ucButton_Click(object sender, System.EventArgs e)
        {
            pnlMain.Appearance.BorderColor = System.Drawing.Color.Black;
            // sender is the control actually clicked, which may be a label or the picture rather
            // than this tile. The EventArgs are passed on unchanged.
            if (ButtonClicked != null)
            {
                ButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// The text properties keep no state of their own; they read and write the label Text
        /// directly.
        /// </summary>
        public string ButtonText
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        public string ButtonDescription
        {
            get
            {
                return this.lblDescription.Text;
            }
            set
            {
                this.lblDescription.Text = value;
            }
        }

        public string ButtonInfo1
        {
            get
            {
                return this.lblInfo1.Text;
            }
            set
            {
                this.lblInfo1.Text = value;
            }
        }

        public string ButtonInfo2
        {
            get
            {
                return this.lblInfo2.Text;
            }
            set
            {
                this.lblInfo2.Text = value;
            }
        }

        public string ButtonInfo3
        {
            get
            {
                return this.lblInfo3.Text;
            }
            set
            {
                this.lblInfo3.Text = value;
            }
        }

        /// <summary>
        /// Holds only the last assigned value. Until a value is set, the getter returns Color.Empty
        /// even though the panel shows the designer's PaleGreen.
        /// </summary>
        private System.Drawing.Color _buttonColor;
        public System.Drawing.Color ButtonColor
        {
            get
            {
                return _buttonColor;
            }
            set
            {
                this._buttonColor = value;
                // BackColor is set on the panel and the text labels only; the divider and the
                // picture keep their own colors.
                this.pnlMain.BackColor = value;
                this.lblTitle.BackColor = value;
                this.lblDescription.BackColor = value;
                this.lblInfo1.BackColor = value;
                this.lblInfo2.BackColor = value;
                this.lblInfo3.BackColor = value;
            }
        }

        private System.Drawing.Color _buttonForeColor;
        public System.Drawing.Color ButtonForeColor
        {
            get
            {
                return _buttonForeColor;
            }
            set
            {
                this._buttonForeColor = value;
                this.pnlMain.ForeColor = value;
                this.lblTitle.ForeColor = value;
                this.lblDescription.ForeColor = value;
                this.lblInfo1.ForeColor = value;
                this.lblInfo2.ForeColor = value;
                this.lblInfo3.ForeColor = value;
            }
        }

        private System.Drawing.Color _buttonBorderColor;
        public System.Drawing.Color ButtonBorderColor
        {
            get
            {
                return _buttonBorderColor;
            }
            set
            {
                this._buttonBorderColor = value;
                this.pnlMain.Appearance.BorderColor = value;
            }
        }

        public System.Drawing.Image ButtonImage
        {
            get
            {
                return this.picImage.Image;
            }
            set
            {
                this.picImage.Image = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; base.Dispose disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo2 = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo3 = new DevExpress.XtraEditors.LabelControl();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblLine = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Appearance.Options.UseBackColor = true;
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Location = new System.Drawing.Point(69, 25);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(235, 45);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblInfo1.Appearance.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblInfo1.Appearance.Options.UseBackColor = true;
            this.lblInfo1.Appearance.Options.UseFont = true;
            this.lblInfo1.Appearance.Options.UseTextOptions = true;
            this.lblInfo1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInfo1.Location = new System.Drawing.Point(32, 104);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(275, 21);
            this.lblInfo1.TabIndex = 6;
            this.lblInfo1.Text = @"It allows to manage user profile attribtues";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblInfo2.Appearance.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblInfo2.Appearance.Options.UseBackColor = true;
            this.lblInfo2.Appearance.Options.UseFont = true;
            this.lblInfo2.Appearance.Options.UseTextOptions = true;
            this.lblInfo2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInfo2.Location = new System.Drawing.Point(32, 127);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(275, 21);
            this.lblInfo2.TabIndex = 7;
            this.lblInfo2.Text = @"It allows to manage user profile attribtues";
            // 
            // lblInfo3
            // 
            this.lblInfo3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblInfo3.Appearance.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblInfo3.Appearance.Options.UseBackColor = true;
            this.lblInfo3.Appearance.Options.UseFont = true;
            this.lblInfo3.Appearance.Options.UseTextOptions = true;
            this.lblInfo3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInfo3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInfo3.Location = new System.Drawing.Point(32, 150);
            this.lblInfo3.Name = "lblInfo3";
            this.lblInfo3.Size = new System.Drawing.Size(275, 21);
            this.lblInfo3.TabIndex = 8;
            this.lblInfo3.Text = @"It allows to manage user profile attribtues";
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(8, 7);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(50, 50);
            this.picImage.TabIndex = 9;
            this.picImage.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.pnlMain.Appearance.Options.UseBackColor = true;
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.lblLine);
            this.pnlMain.Controls.Add(this.picImage);
            this.pnlMain.Controls.Add(this.lblInfo1);
            this.pnlMain.Controls.Add(this.lblInfo2);
            this.pnlMain.Controls.Add(this.lblInfo3);
            this.pnlMain.Controls.Add(this.lblDescription);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pnlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(321, 188);
            this.pnlMain.TabIndex = 10;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTitle.Location = new System.Drawing.Point(60, 6);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(122, 15);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "User profile attributes";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine.Location = new System.Drawing.Point(13, 98);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(285, 2);
            this.lblLine.TabIndex = 5;
            // 
            // ucDashboardButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucDashboardButton";
            this.Size = new System.Drawing.Size(321, 188);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
