namespace CuttingLink
{
    partial class NowDoingDialog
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
            this.label_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Message.Location = new System.Drawing.Point(10, 10);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(400, 100);
            this.label_Message.TabIndex = 0;
            this.label_Message.Text = "";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NowDoingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 120);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NowDoingDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Processing";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_Message;
    }
}
