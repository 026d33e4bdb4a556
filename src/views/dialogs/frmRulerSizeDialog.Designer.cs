namespace com.calnodex.AdvRtMonitor.views.dialogs
{
	partial class frmRulerSizeDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Every index-to-unit switch in this form relies on the item order pixel, mm, µm, nm.
		/// Reordering the items changes which unit is stored.
		/// </summary>
		private System.Windows.Forms.ComboBox cboUnit;
		private System.Windows.Forms.TextBox txtSize;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRulerColor;
		private System.Windows.Forms.ColorDialog cdlg;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Designer range is 0 to 100, starting at 100; Load replaces the value with the stored
		/// opacity.
		/// </summary>
		private System.Windows.Forms.TrackBar sliderOpacity;
		private System.Windows.Forms.Label lblOpacity;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRulerSizeDialog));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.cboUnit = new System.Windows.Forms.ComboBox();
			this.txtSize = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRulerColor = new System.Windows.Forms.TextBox();
			this.cdlg = new System.Windows.Forms.ColorDialog();
			this.btnColor = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.sliderOpacity = new System.Windows.Forms.TrackBar();
			this.lblOpacity = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sliderOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(183, 132);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCancel.Size = new System.Drawing.Size(68, 26);
			this.btnCancel.TabIndex = 47;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Location = new System.Drawing.Point(109, 132);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnOK.Size = new System.Drawing.Size(68, 26);
			this.btnOK.TabIndex = 46;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// cboUnit
			// 
			this.cboUnit.BackColor = System.Drawing.SystemColors.Window;
			this.cboUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUnit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboUnit.Items.AddRange(new object[] {
									"pixel",
									"mm",
									"µm",
									"nm"});
			this.cboUnit.Location = new System.Drawing.Point(200, 11);
			this.cboUnit.Name = "cboUnit";
			this.cboUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboUnit.Size = new System.Drawing.Size(51, 20);
			this.cboUnit.TabIndex = 48;
			this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.CboUnitSelectedIndexChanged);
			// 
			// txtSize
			// 
			this.txtSize.AcceptsReturn = true;
			this.txtSize.BackColor = System.Drawing.SystemColors.Window;
			this.txtSize.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSize.Location = new System.Drawing.Point(90, 11);
			this.txtSize.MaxLength = 0;
			this.txtSize.Name = "txtSize";
			this.txtSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSize.Size = new System.Drawing.Size(104, 21);
			this.txtSize.TabIndex = 49;
			this.txtSize.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSizeValidating);
			this.txtSize.Validated += new System.EventHandler(this.TxtSizeValidated);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(19, 14);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(63, 12);
			this.Label4.TabIndex = 50;
			this.Label4.Text = "Ruler Size";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(88, 35);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(0, 12);
			this.lblSize.TabIndex = 51;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(47, 57);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 54;
			this.label1.Text = "Color";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtRulerColor
			// 
			this.txtRulerColor.AcceptsReturn = true;
			this.txtRulerColor.BackColor = System.Drawing.Color.Orange;
			this.txtRulerColor.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtRulerColor.Enabled = false;
			this.txtRulerColor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRulerColor.Location = new System.Drawing.Point(90, 54);
			this.txtRulerColor.MaxLength = 0;
			this.txtRulerColor.Name = "txtRulerColor";
			this.txtRulerColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtRulerColor.Size = new System.Drawing.Size(104, 21);
			this.txtRulerColor.TabIndex = 53;
			// 
			// btnColor
			// 
			this.btnColor.BackColor = System.Drawing.SystemColors.Control;
			this.btnColor.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnColor.Location = new System.Drawing.Point(200, 53);
			this.btnColor.Name = "btnColor";
			this.btnColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnColor.Size = new System.Drawing.Size(51, 20);
			this.btnColor.TabIndex = 55;
			this.btnColor.Text = "...";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.BtnColorClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(34, 83);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(48, 12);
			this.label2.TabIndex = 56;
			this.label2.Text = "Opacity";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderOpacity
			// 
			this.sliderOpacity.LargeChange = 10;
			this.sliderOpacity.Location = new System.Drawing.Point(90, 95);
			this.sliderOpacity.Maximum = 100;
			this.sliderOpacity.Name = "sliderOpacity";
			this.sliderOpacity.Size = new System.Drawing.Size(161, 45);
			this.sliderOpacity.TabIndex = 57;
			this.sliderOpacity.TickFrequency = 10;
			this.sliderOpacity.Value = 100;
			this.sliderOpacity.ValueChanged += new System.EventHandler(this.SliderOpacityValueChanged);
			// 
			// lblOpacity
			// 
			this.lblOpacity.AutoSize = true;
			this.lblOpacity.Location = new System.Drawing.Point(214, 83);
			this.lblOpacity.Name = "lblOpacity";
			this.lblOpacity.Size = new System.Drawing.Size(37, 12);
			this.lblOpacity.TabIndex = 58;
			this.lblOpacity.Text = "100 %";
			this.lblOpacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmRulerSizeDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(263, 167);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblOpacity);
			this.Controls.Add(this.sliderOpacity);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRulerColor);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.txtSize);
			this.Controls.Add(this.cboUnit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRulerSizeDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Ruler Size";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FrmRulerSizeDialogLoad);
			((System.ComponentModel.ISupportInitialize)(this.sliderOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
