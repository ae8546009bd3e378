namespace AlteDor.APP.nrf51822FastConnect
{
    partial class FormFastConnect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormFastConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.main_back_null;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Name = "FormFastConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快连";
            this.ResumeLayout(false);
        }
    }
}
