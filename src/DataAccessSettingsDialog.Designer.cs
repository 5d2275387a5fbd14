namespace CuttingLink
{
    partial class DataAccessSettingsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAccessSettingsDialog));
            this.listView_ServerList = new System.Windows.Forms.ListView();
            this.columnHeader_ServerList_PCName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ServerList_IPAddress = new System.Windows.Forms.ColumnHeader();
            this.label_IPUpdate = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.button_ReNew = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_ServerList
            // 
            this.listView_ServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ServerList_PCName,
            this.columnHeader_ServerList_IPAddress});
            this.listView_ServerList.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView_ServerList.FullRowSelect = true;
            this.listView_ServerList.HideSelection = false;
            this.listView_ServerList.Location = new System.Drawing.Point(20, 20);
            this.listView_ServerList.MultiSelect = false;
            this.listView_ServerList.Name = "listView_ServerList";
            this.listView_ServerList.Size = new System.Drawing.Size(560, 230);
            this.listView_ServerList.TabIndex = 0;
            this.listView_ServerList.UseCompatibleStateImageBehavior = false;
            this.listView_ServerList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_ServerList_PCName
            // 
            this.columnHeader_ServerList_PCName.Text = "PC Name";
            // 
            // columnHeader_ServerList_IPAddress
            // 
            this.columnHeader_ServerList_IPAddress.Text = "IP Address";
            // 
            // label_IPUpdate
            // 
            this.label_IPUpdate.AutoSize = true;
            this.label_IPUpdate.Location = new System.Drawing.Point(17, 266);
            this.label_IPUpdate.Name = "label_IPUpdate";
            this.label_IPUpdate.Size = new System.Drawing.Size(175, 18);
            this.label_IPUpdate.TabIndex = 4;
            this.label_IPUpdate.Text = "IP address designation";
            // 
            // textBox_IPAddress
            // 
            this.textBox_IPAddress.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_IPAddress.Location = new System.Drawing.Point(20, 290);
            this.textBox_IPAddress.Name = "textBox_IPAddress";
            this.textBox_IPAddress.Size = new System.Drawing.Size(230, 27);
            this.textBox_IPAddress.TabIndex = 1;
            // 
            // button_ReNew
            // 
            this.button_ReNew.Location = new System.Drawing.Point(410, 280);
            this.button_ReNew.Name = "button_ReNew";
            this.button_ReNew.Size = new System.Drawing.Size(170, 45);
            this.button_ReNew.TabIndex = 2;
            this.button_ReNew.Text = "Update";
            this.button_ReNew.UseVisualStyleBackColor = true;
            this.button_ReNew.Click += new System.EventHandler(this.button_ReNew_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(410, 355);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(170, 45);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // DataAccessSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_ReNew);
            this.Controls.Add(this.textBox_IPAddress);
            this.Controls.Add(this.label_IPUpdate);
            this.Controls.Add(this.listView_ServerList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataAccessSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection destination settings";
            this.Load += new System.EventHandler(this.DataAccessSettingsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_ServerList;
        private System.Windows.Forms.ColumnHeader columnHeader_ServerList_PCName;
        private System.Windows.Forms.ColumnHeader columnHeader_ServerList_IPAddress;
        private System.Windows.Forms.Label label_IPUpdate;
        private System.Windows.Forms.TextBox textBox_IPAddress;
        private System.Windows.Forms.Button button_ReNew;
        private System.Windows.Forms.Button button_OK;
    }
}
