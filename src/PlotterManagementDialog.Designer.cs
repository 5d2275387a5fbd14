namespace CuttingLink
{
    partial class PlotterManagementDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView_SettingDeviceList;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_No;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_PlotterName;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_Port;
        private System.Windows.Forms.Button button_AddItem;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_FormClose;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_DeviceName;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_ModelName;
        private System.Windows.Forms.Label label_AvailablePlotters;
        private System.Windows.Forms.ListView listView_AvailablePlottersList;
        private System.Windows.Forms.Button button_ReNew;
        private System.Windows.Forms.ColumnHeader columnHeader_AvailablePlottersList_ModelName;
        private System.Windows.Forms.ColumnHeader columnHeader_AvailablePlottersList_Port;
        private System.Windows.Forms.ColumnHeader columnHeader_AvailablePlottersList_DeviceName;
        private System.Windows.Forms.Label label_PlotterName;
        private System.Windows.Forms.TextBox textBox_PlotterName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_IPUpdate;
        private System.Windows.Forms.TextBox textBox_IPAddress;
        private System.Windows.Forms.ColumnHeader columnHeader_AvailablePlottersList_IpAddress;
        private System.Windows.Forms.ColumnHeader columnHeader_SettingDeviceList_IpAddress;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotterManagementDialog));
            this.listView_SettingDeviceList = new System.Windows.Forms.ListView();
            this.columnHeader_SettingDeviceList_No = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SettingDeviceList_PlotterName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SettingDeviceList_ModelName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SettingDeviceList_Port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SettingDeviceList_DeviceName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SettingDeviceList_IpAddress = new System.Windows.Forms.ColumnHeader();
            this.button_AddItem = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_FormClose = new System.Windows.Forms.Button();
            this.button_ReNew = new System.Windows.Forms.Button();
            this.listView_AvailablePlottersList = new System.Windows.Forms.ListView();
            this.columnHeader_AvailablePlottersList_ModelName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_AvailablePlottersList_Port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_AvailablePlottersList_DeviceName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_AvailablePlottersList_IpAddress = new System.Windows.Forms.ColumnHeader();
            this.label_AvailablePlotters = new System.Windows.Forms.Label();
            this.label_PlotterName = new System.Windows.Forms.Label();
            this.textBox_PlotterName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_IPUpdate = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_SettingDeviceList
            // 
            this.listView_SettingDeviceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_SettingDeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_SettingDeviceList_No,
            this.columnHeader_SettingDeviceList_PlotterName,
            this.columnHeader_SettingDeviceList_ModelName,
            this.columnHeader_SettingDeviceList_Port,
            this.columnHeader_SettingDeviceList_DeviceName,
            this.columnHeader_SettingDeviceList_IpAddress});
            this.listView_SettingDeviceList.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView_SettingDeviceList.FullRowSelect = true;
            this.listView_SettingDeviceList.HideSelection = false;
            this.listView_SettingDeviceList.Location = new System.Drawing.Point(14, 13);
            this.listView_SettingDeviceList.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.listView_SettingDeviceList.MultiSelect = false;
            this.listView_SettingDeviceList.Name = "listView1";
            this.listView_SettingDeviceList.Size = new System.Drawing.Size(800, 180);
            this.listView_SettingDeviceList.TabIndex = 5;
            this.listView_SettingDeviceList.UseCompatibleStateImageBehavior = false;
            this.listView_SettingDeviceList.View = System.Windows.Forms.View.Details;
            this.listView_SettingDeviceList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_SettingDeviceList_ItemSelectionChanged);
            // 
            // columnHeader_SettingDeviceList_No
            // 
            this.columnHeader_SettingDeviceList_No.Text = "No.";
            // 
            // columnHeader_SettingDeviceList_PlotterName
            // 
            this.columnHeader_SettingDeviceList_PlotterName.Text = "Name";
            // 
            // columnHeader_SettingDeviceList_ModelName
            // 
            this.columnHeader_SettingDeviceList_ModelName.Text = "Model";
            // 
            // columnHeader_SettingDeviceList_Port
            // 
            this.columnHeader_SettingDeviceList_Port.Text = "Output Port";
            // 
            // columnHeader_SettingDeviceList_DeviceName
            // 
            this.columnHeader_SettingDeviceList_DeviceName.Text = "Device Name";
            // 
            // columnHeader_SettingDeviceList_IpAddress
            // 
            this.columnHeader_SettingDeviceList_IpAddress.Text = "IP Address";
            // 
            // button_AddItem
            // 
            this.button_AddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddItem.Enabled = false;
            this.button_AddItem.Location = new System.Drawing.Point(14, 636);
            this.button_AddItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.button_AddItem.Name = "AddItem";
            this.button_AddItem.Size = new System.Drawing.Size(170, 45);
            this.button_AddItem.TabIndex = 4;
            this.button_AddItem.Text = "Add";
            this.button_AddItem.UseVisualStyleBackColor = true;
            this.button_AddItem.Click += new System.EventHandler(this.button_AddItem_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.Enabled = false;
            this.button_Delete.Location = new System.Drawing.Point(14, 201);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.button_Delete.Name = "DelItem";
            this.button_Delete.Size = new System.Drawing.Size(170, 45);
            this.button_Delete.TabIndex = 3;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_FormClose
            // 
            this.button_FormClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FormClose.Location = new System.Drawing.Point(644, 636);
            this.button_FormClose.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.button_FormClose.Name = "FormClose";
            this.button_FormClose.Size = new System.Drawing.Size(170, 45);
            this.button_FormClose.TabIndex = 2;
            this.button_FormClose.Text = "Close";
            this.button_FormClose.UseVisualStyleBackColor = true;
            this.button_FormClose.Click += new System.EventHandler(this.button_FormClose_Click);
            // 
            // button_ReNew
            // 
            this.button_ReNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ReNew.Location = new System.Drawing.Point(606, 222);
            this.button_ReNew.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.button_ReNew.Name = "Btn_ReNew";
            this.button_ReNew.Size = new System.Drawing.Size(170, 45);
            this.button_ReNew.TabIndex = 0;
            this.button_ReNew.Text = "Update";
            this.button_ReNew.UseVisualStyleBackColor = true;
            this.button_ReNew.Click += new System.EventHandler(this.button_ReNew_Click);
            // 
            // listView_AvailablePlottersList
            // 
            this.listView_AvailablePlottersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_AvailablePlottersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_AvailablePlottersList_ModelName,
            this.columnHeader_AvailablePlottersList_Port,
            this.columnHeader_AvailablePlottersList_DeviceName,
            this.columnHeader_AvailablePlottersList_IpAddress});
            this.listView_AvailablePlottersList.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView_AvailablePlottersList.FullRowSelect = true;
            this.listView_AvailablePlottersList.HideSelection = false;
            this.listView_AvailablePlottersList.Location = new System.Drawing.Point(20, 31);
            this.listView_AvailablePlottersList.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.listView_AvailablePlottersList.MultiSelect = false;
            this.listView_AvailablePlottersList.Name = "listView2";
            this.listView_AvailablePlottersList.Size = new System.Drawing.Size(756, 175);
            this.listView_AvailablePlottersList.TabIndex = 1;
            this.listView_AvailablePlottersList.UseCompatibleStateImageBehavior = false;
            this.listView_AvailablePlottersList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_AvailablePlottersList_ModelName
            // 
            this.columnHeader_AvailablePlottersList_ModelName.Text = "Model";
            // 
            // columnHeader_AvailablePlottersList_Port
            // 
            this.columnHeader_AvailablePlottersList_Port.Text = "Output Port";
            // 
            // columnHeader_AvailablePlottersList_DeviceName
            // 
            this.columnHeader_AvailablePlottersList_DeviceName.Text = "Device Name";
            // 
            // columnHeader_AvailablePlottersList_IpAddress
            // 
            this.columnHeader_AvailablePlottersList_IpAddress.Text = "IP Address";
            // 
            // label_AvailablePlotters
            // 
            this.label_AvailablePlotters.AutoSize = true;
            this.label_AvailablePlotters.Location = new System.Drawing.Point(17, 9);
            this.label_AvailablePlotters.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_AvailablePlotters.Name = "label1";
            this.label_AvailablePlotters.Size = new System.Drawing.Size(141, 18);
            this.label_AvailablePlotters.TabIndex = 2;
            this.label_AvailablePlotters.Text = "Available Devices";
            // 
            // label_PlotterName
            // 
            this.label_PlotterName.AutoSize = true;
            this.label_PlotterName.Location = new System.Drawing.Point(17, 9);
            this.label_PlotterName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label_PlotterName.Name = "label2";
            this.label_PlotterName.Size = new System.Drawing.Size(55, 18);
            this.label_PlotterName.TabIndex = 1;
            this.label_PlotterName.Text = "Name:";
            this.label_PlotterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_PlotterName
            // 
            this.textBox_PlotterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_PlotterName.Location = new System.Drawing.Point(20, 31);
            this.textBox_PlotterName.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBox_PlotterName.Name = "textBox_PlotterName";
            this.textBox_PlotterName.Size = new System.Drawing.Size(756, 25);
            this.textBox_PlotterName.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.textBox_PlotterName);
            this.panel2.Controls.Add(this.label_PlotterName);
            this.panel2.Location = new System.Drawing.Point(14, 552);
            this.panel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 69);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label_IPUpdate);
            this.panel1.Controls.Add(this.textBox_IPAddress);
            this.panel1.Controls.Add(this.button_ReNew);
            this.panel1.Controls.Add(this.listView_AvailablePlottersList);
            this.panel1.Controls.Add(this.label_AvailablePlotters);
            this.panel1.Location = new System.Drawing.Point(14, 270);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 275);
            this.panel1.TabIndex = 1;
            // 
            // label_IPUpdate
            // 
            this.label_IPUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_IPUpdate.AutoSize = true;
            this.label_IPUpdate.Location = new System.Drawing.Point(17, 216);
            this.label_IPUpdate.Name = "label_IPUpdate";
            this.label_IPUpdate.Size = new System.Drawing.Size(175, 18);
            this.label_IPUpdate.TabIndex = 4;
            this.label_IPUpdate.Text = "IP address designation";
            // 
            // textBox_IPAddress
            // 
            this.textBox_IPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_IPAddress.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_IPAddress.Location = new System.Drawing.Point(20, 237);
            this.textBox_IPAddress.Name = "textBox_IPAddress";
            this.textBox_IPAddress.Size = new System.Drawing.Size(230, 27);
            this.textBox_IPAddress.TabIndex = 3;
            // 
            // PlotterManagementDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 694);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button_FormClose);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_AddItem);
            this.Controls.Add(this.listView_SettingDeviceList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 700);
            this.Name = "PlotterManagementDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cutting Device Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlotterManagementDialog_FormClosing);
            this.Load += new System.EventHandler(this.PlotterManagementDialog_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
