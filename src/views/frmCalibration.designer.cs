using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views
{
    partial class frmCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalibration));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPresetName = new System.Windows.Forms.TextBox();
            this.lbPresets = new System.Windows.Forms.ListBox();
            this.btnNewPreset = new System.Windows.Forms.Button();
            this.btnEditPreset = new System.Windows.Forms.Button();
            this.btnCancelPreset = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioCalibrationBoth = new System.Windows.Forms.RadioButton();
            this.radioCalibrationY = new System.Windows.Forms.RadioButton();
            this.radioCalibrationX = new System.Windows.Forms.RadioButton();
            this.btnCalibration = new System.Windows.Forms.Button();
            this.txtBaseDistance = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblUnitCalibration = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCalibrationY = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtCalibrationX = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtMagnification = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblUnitY = new System.Windows.Forms.Label();
            this.lblUnitX = new System.Windows.Forms.Label();
            this.btnRemovePreset = new System.Windows.Forms.Button();
            this.btnSavePreset = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(291, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Preset Informations :";
            //
            // txtPresetName
            //
            this.txtPresetName.Location = new System.Drawing.Point(107, 6);
            this.txtPresetName.Name = "txtPresetName";
            this.txtPresetName.Size = new System.Drawing.Size(147, 21);
            this.txtPresetName.TabIndex = 0;
            //
            // lbPresets
            //
            this.lbPresets.ItemHeight = 12;
            this.lbPresets.Location = new System.Drawing.Point(12, 24);
            this.lbPresets.Name = "lbPresets";
            this.lbPresets.Size = new System.Drawing.Size(157, 244);
            this.lbPresets.TabIndex = 0;
            this.lbPresets.SelectedIndexChanged += new System.EventHandler(this.lbPresets_SelectedIndexChanged);
            //
            // btnNewPreset
            //
            this.btnNewPreset.Location = new System.Drawing.Point(175, 24);
            this.btnNewPreset.Name = "btnNewPreset";
            this.btnNewPreset.Size = new System.Drawing.Size(108, 29);
            this.btnNewPreset.TabIndex = 1;
            this.btnNewPreset.Text = "&New Preset";
            this.btnNewPreset.UseVisualStyleBackColor = true;
            this.btnNewPreset.Click += new System.EventHandler(this.btnNewPreset_Click);
            //
            // btnEditPreset
            //
            this.btnEditPreset.Enabled = false;
            this.btnEditPreset.Location = new System.Drawing.Point(175, 59);
            this.btnEditPreset.Name = "btnEditPreset";
            this.btnEditPreset.Size = new System.Drawing.Size(108, 29);
            this.btnEditPreset.TabIndex = 2;
            this.btnEditPreset.Text = "&Edit Preset";
            this.btnEditPreset.UseVisualStyleBackColor = true;
            this.btnEditPreset.Click += new System.EventHandler(this.btnEditPreset_Click);
            //
            // btnCancelPreset
            //
            this.btnCancelPreset.Location = new System.Drawing.Point(175, 238);
            this.btnCancelPreset.Name = "btnCancelPreset";
            this.btnCancelPreset.Size = new System.Drawing.Size(108, 30);
            this.btnCancelPreset.TabIndex = 7;
            this.btnCancelPreset.Text = "&Cancel Preset";
            this.btnCancelPreset.UseVisualStyleBackColor = true;
            this.btnCancelPreset.Visible = false;
            this.btnCancelPreset.Click += new System.EventHandler(this.btnCancelPreset_Click);
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cboUnit);
            this.panel1.Controls.Add(this.txtCalibrationY);
            this.panel1.Controls.Add(this.txtCalibrationX);
            this.panel1.Controls.Add(this.txtPresetName);
            this.panel1.Controls.Add(this.txtMagnification);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.Label3);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Controls.Add(this.Label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblUnitY);
            this.panel1.Controls.Add(this.lblUnitX);
            this.panel1.Location = new System.Drawing.Point(292, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 244);
            this.panel1.TabIndex = 7;
            //
            // panel2
            //
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtBaseDistance);
            this.panel2.Controls.Add(this.radioCalibrationBoth);
            this.panel2.Controls.Add(this.radioCalibrationY);
            this.panel2.Controls.Add(this.radioCalibrationX);
            this.panel2.Controls.Add(this.btnCalibration);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblUnitCalibration);
            this.panel2.Location = new System.Drawing.Point(13, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 99);
            this.panel2.TabIndex = 38;
            //
            // radioCalibrationBoth
            //
            this.radioCalibrationBoth.BackColor = System.Drawing.SystemColors.Control;
            this.radioCalibrationBoth.Checked = true;
            this.radioCalibrationBoth.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioCalibrationBoth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioCalibrationBoth.Location = new System.Drawing.Point(7, 32);
            this.radioCalibrationBoth.Name = "radioCalibrationBoth";
            this.radioCalibrationBoth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioCalibrationBoth.Size = new System.Drawing.Size(125, 17);
            this.radioCalibrationBoth.TabIndex = 1;
            this.radioCalibrationBoth.TabStop = true;
            this.radioCalibrationBoth.Text = "Both Calibration";
            this.radioCalibrationBoth.UseVisualStyleBackColor = false;
            //
            // radioCalibrationY
            //
            this.radioCalibrationY.BackColor = System.Drawing.SystemColors.Control;
            this.radioCalibrationY.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioCalibrationY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioCalibrationY.Location = new System.Drawing.Point(7, 72);
            this.radioCalibrationY.Name = "radioCalibrationY";
            this.radioCalibrationY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioCalibrationY.Size = new System.Drawing.Size(125, 17);
            this.radioCalibrationY.TabIndex = 2;
            this.radioCalibrationY.TabStop = true;
            this.radioCalibrationY.Text = "Y Calibration";
            this.radioCalibrationY.UseVisualStyleBackColor = false;
            //
            // radioCalibrationX
            //
            this.radioCalibrationX.BackColor = System.Drawing.SystemColors.Control;
            this.radioCalibrationX.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioCalibrationX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioCalibrationX.Location = new System.Drawing.Point(7, 52);
            this.radioCalibrationX.Name = "radioCalibrationX";
            this.radioCalibrationX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioCalibrationX.Size = new System.Drawing.Size(125, 17);
            this.radioCalibrationX.TabIndex = 1;
            this.radioCalibrationX.TabStop = true;
            this.radioCalibrationX.Text = "X Calibration";
            this.radioCalibrationX.UseVisualStyleBackColor = false;
            //
            // btnCalibration
            //
            this.btnCalibration.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalibration.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCalibration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalibration.Location = new System.Drawing.Point(143, 60);
            this.btnCalibration.Name = "btnCalibration";
            this.btnCalibration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCalibration.Size = new System.Drawing.Size(85, 29);
            this.btnCalibration.TabIndex = 3;
            this.btnCalibration.Text = "Ca&librate...";
            this.btnCalibration.UseVisualStyleBackColor = true;
            this.btnCalibration.Click += new System.EventHandler(this.btnCalibration_Click);
            //
            // txtBaseDistance
            //
            this.txtBaseDistance.AcceptsReturn = true;
            this.txtBaseDistance.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseDistance.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBaseDistance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBaseDistance.Location = new System.Drawing.Point(131, 4);
            this.txtBaseDistance.MaxLength = 0;
            this.txtBaseDistance.Name = "txtBaseDistance";
            this.txtBaseDistance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBaseDistance.Size = new System.Drawing.Size(53, 21);
            this.txtBaseDistance.TabIndex = 0;
            this.txtBaseDistance.Text = "1";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(7, 8);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(115, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "Calibration Length :";
            //
            // lblUnitCalibration
            //
            this.lblUnitCalibration.AutoSize = true;
            this.lblUnitCalibration.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitCalibration.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitCalibration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnitCalibration.Location = new System.Drawing.Point(191, 8);
            this.lblUnitCalibration.Name = "lblUnitCalibration";
            this.lblUnitCalibration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitCalibration.Size = new System.Drawing.Size(23, 12);
            this.lblUnitCalibration.TabIndex = 29;
            this.lblUnitCalibration.Text = "nm";
            //
            // cboUnit
            //
            this.cboUnit.BackColor = System.Drawing.SystemColors.Window;
            this.cboUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUnit.Items.AddRange(new object[] {
            "pixel(px)",
            "mm",
            "µm",
            "nm"});
            this.cboUnit.Location = new System.Drawing.Point(107, 55);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUnit.Size = new System.Drawing.Size(147, 20);
            this.cboUnit.TabIndex = 2;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(11, 34);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(80, 12);
            this.label6.TabIndex = 28;
            this.label6.Text = "Magnification";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtCalibrationY
            //
            this.txtCalibrationY.AcceptsReturn = true;
            this.txtCalibrationY.BackColor = System.Drawing.SystemColors.Window;
            this.txtCalibrationY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCalibrationY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCalibrationY.Location = new System.Drawing.Point(107, 103);
            this.txtCalibrationY.MaxLength = 0;
            this.txtCalibrationY.Name = "txtCalibrationY";
            this.txtCalibrationY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCalibrationY.Size = new System.Drawing.Size(104, 21);
            this.txtCalibrationY.TabIndex = 4;
            //
            // Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(11, 82);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(77, 12);
            this.Label3.TabIndex = 29;
            this.Label3.Text = "X Calibration";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtCalibrationX
            //
            this.txtCalibrationX.AcceptsReturn = true;
            this.txtCalibrationX.BackColor = System.Drawing.SystemColors.Window;
            this.txtCalibrationX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCalibrationX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCalibrationX.Location = new System.Drawing.Point(107, 79);
            this.txtCalibrationX.MaxLength = 0;
            this.txtCalibrationX.Name = "txtCalibrationX";
            this.txtCalibrationX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCalibrationX.Size = new System.Drawing.Size(104, 21);
            this.txtCalibrationX.TabIndex = 3;
            //
            // Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(11, 106);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(77, 12);
            this.Label4.TabIndex = 30;
            this.Label4.Text = "Y Calibration";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtMagnification
            //
            this.txtMagnification.AcceptsReturn = true;
            this.txtMagnification.BackColor = System.Drawing.SystemColors.Window;
            this.txtMagnification.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMagnification.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMagnification.Location = new System.Drawing.Point(107, 31);
            this.txtMagnification.MaxLength = 0;
            this.txtMagnification.Name = "txtMagnification";
            this.txtMagnification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMagnification.Size = new System.Drawing.Size(147, 21);
            this.txtMagnification.TabIndex = 1;
            //
            // Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(11, 58);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(26, 12);
            this.Label5.TabIndex = 31;
            this.Label5.Text = "Unit";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lblUnitY
            //
            this.lblUnitY.AutoSize = true;
            this.lblUnitY.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnitY.Location = new System.Drawing.Point(217, 106);
            this.lblUnitY.Name = "lblUnitY";
            this.lblUnitY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitY.Size = new System.Drawing.Size(37, 12);
            this.lblUnitY.TabIndex = 37;
            this.lblUnitY.Text = "um/P";
            //
            // lblUnitX
            //
            this.lblUnitX.AutoSize = true;
            this.lblUnitX.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitX.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnitX.Location = new System.Drawing.Point(217, 82);
            this.lblUnitX.Name = "lblUnitX";
            this.lblUnitX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitX.Size = new System.Drawing.Size(37, 12);
            this.lblUnitX.TabIndex = 36;
            this.lblUnitX.Text = "um/P";
            //
            // btnRemovePreset
            //
            this.btnRemovePreset.Enabled = false;
            this.btnRemovePreset.Location = new System.Drawing.Point(175, 94);
            this.btnRemovePreset.Name = "btnRemovePreset";
            this.btnRemovePreset.Size = new System.Drawing.Size(108, 29);
            this.btnRemovePreset.TabIndex = 3;
            this.btnRemovePreset.Text = "&Remove Preset";
            this.btnRemovePreset.UseVisualStyleBackColor = true;
            this.btnRemovePreset.Click += new System.EventHandler(this.btnRemovePreset_Click);
            //
            // btnSavePreset
            //
            this.btnSavePreset.Location = new System.Drawing.Point(175, 203);
            this.btnSavePreset.Name = "btnSavePreset";
            this.btnSavePreset.Size = new System.Drawing.Size(108, 29);
            this.btnSavePreset.TabIndex = 6;
            this.btnSavePreset.Text = "&Save Preset";
            this.btnSavePreset.UseVisualStyleBackColor = true;
            this.btnSavePreset.Visible = false;
            this.btnSavePreset.Click += new System.EventHandler(this.btnSavePreset_Click);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "Preset :";
            //
            // btnUp
            //
            this.btnUp.Enabled = false;
            this.btnUp.Location = new System.Drawing.Point(175, 131);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(108, 29);
            this.btnUp.TabIndex = 4;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            //
            // btnDown
            //
            this.btnDown.Enabled = false;
            this.btnDown.Location = new System.Drawing.Point(175, 166);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(108, 29);
            this.btnDown.TabIndex = 5;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            //
            // frmCalibration
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 279);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnSavePreset);
            this.Controls.Add(this.btnRemovePreset);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancelPreset);
            this.Controls.Add(this.btnEditPreset);
            this.Controls.Add(this.btnNewPreset);
            this.Controls.Add(this.lbPresets);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration...";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCalibration_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private Label label2;
        private TextBox txtPresetName;
        private ListBox lbPresets;
        private Button btnNewPreset;
        private Button btnEditPreset;
        private Button btnCancelPreset;
        private Panel panel1;
        private Panel panel2;
        private Button btnRemovePreset;
        private Button btnSavePreset;
        private Label label8;
        private ComboBox cboUnit;
        private Button btnCalibration;
        private RadioButton radioCalibrationBoth;
        private RadioButton radioCalibrationY;
        private RadioButton radioCalibrationX;
        private Label lblUnitY;
        private Label lblUnitX;
        private TextBox txtBaseDistance;
        private Label label7;
        private Label lblUnitCalibration;
        private TextBox txtCalibrationY;
        private Label Label3;
        private TextBox txtCalibrationX;
        private Label Label4;
        private Label label6;
        private TextBox txtMagnification;
        private Label Label5;
        private Button btnUp;
        private Button btnDown;
    }
}
