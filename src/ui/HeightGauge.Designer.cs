namespace com.calnodex.AdvRtMonitor.ui {
    partial class HeightGauge {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is created only when the designer adds non-visual components. This
            // control's InitializeComponent adds none, so it stays null.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// HeightGauge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "HeightGauge";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HeightGauge_Paint);
			this.Resize += new System.EventHandler(this.HeightGauge_Resize);
			this.ResumeLayout(false);
        }

        #endregion
    }
}
