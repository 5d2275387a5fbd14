namespace CuttingLink
{
    partial class InitialSettingDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitialSettingDialog));
            this.checkBox_InitialForm = new System.Windows.Forms.CheckBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.radio_Client = new System.Windows.Forms.RadioButton();
            this.radio_Server = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_InitialForm
            // 
            this.checkBox_InitialForm.AutoSize = true;
            this.checkBox_InitialForm.Checked = true;
            this.checkBox_InitialForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_InitialForm.Location = new System.Drawing.Point(19, 191);
            this.checkBox_InitialForm.Name = "checkBox_InitialForm";
            this.checkBox_InitialForm.Size = new System.Drawing.Size(202, 22);
            this.checkBox_InitialForm.TabIndex = 3;
            this.checkBox_InitialForm.Text = "Don’t show this again.";
            this.checkBox_InitialForm.UseVisualStyleBackColor = true;
            // 
            // BTN_OK
            // 
            this.BTN_OK.AutoSize = true;
            this.BTN_OK.Location = new System.Drawing.Point(89, 219);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(180, 45);
            this.BTN_OK.TabIndex = 0;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // radio_Client
            // 
            this.radio_Client.AutoSize = true;
            this.radio_Client.Location = new System.Drawing.Point(13, 94);
            this.radio_Client.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radio_Client.Name = "radio_Client";
            this.radio_Client.Size = new System.Drawing.Size(198, 24);
            this.radio_Client.TabIndex = 1;
            this.radio_Client.Text = "CuttingLink - Client";
            this.radio_Client.UseVisualStyleBackColor = true;
            // 
            // radio_Server
            // 
            this.radio_Server.AutoSize = true;
            this.radio_Server.Checked = true;
            this.radio_Server.Location = new System.Drawing.Point(13, 42);
            this.radio_Server.Name = "radio_Server";
            this.radio_Server.Size = new System.Drawing.Size(206, 24);
            this.radio_Server.TabIndex = 0;
            this.radio_Server.TabStop = true;
            this.radio_Server.Text = "CuttingLink - Server";
            this.radio_Server.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.radio_Server);
            this.groupBox1.Controls.Add(this.radio_Client);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(19, 19);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.groupBox1.Size = new System.Drawing.Size(320, 138);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Operation Mode";
            // 
            // InitialSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 314);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.checkBox_InitialForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitialSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Initial Setting";
            this.Load += new System.EventHandler(this.InitialSettingDialog_Load);
            this.Shown += new System.EventHandler(this.InitialSettingDialog_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_InitialForm;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.RadioButton radio_Client;
        private System.Windows.Forms.RadioButton radio_Server;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
