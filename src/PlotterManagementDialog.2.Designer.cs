namespace CuttingLink
{
    partial class PlotterManagementDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotterManagementDialog));
            this.listView1 = new System.Windows.Forms.ListView();
            this.No = new System.Windows.Forms.ColumnHeader();
            this.PlotterName = new System.Windows.Forms.ColumnHeader();
            this.ModelName = new System.Windows.Forms.ColumnHeader();
            this.Port = new System.Windows.Forms.ColumnHeader();
            this.DeviceName = new System.Windows.Forms.ColumnHeader();
            this.DeviceIP = new System.Windows.Forms.ColumnHeader();
            this.AddItem = new System.Windows.Forms.Button();
            this.DelItem = new System.Windows.Forms.Button();
            this.FormClose = new System.Windows.Forms.Button();
            this.Btn_ReNew = new System.Windows.Forms.Button();
            this.listView2 = new System.Windows.Forms.ListView();
            this.ModelName_Add = new System.Windows.Forms.ColumnHeader();
            this.Port_Add = new System.Windows.Forms.ColumnHeader();
            this.DeviceName_Add = new System.Windows.Forms.ColumnHeader();
            this.DeviceName_IP = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_PlotterName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_IPUpdate = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.No,
            this.PlotterName,
            this.ModelName,
            this.Port,
            this.DeviceName,
            this.DeviceIP});
            this.listView1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(14, 13);
            this.listView1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(800, 180);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // No
            // 
            this.No.Text = "No.";
            // 
            // PlotterName
            // 
            this.PlotterName.Text = "Name";
            // 
            // ModelName
            // 
            this.ModelName.Text = "Model";
            // 
            // Port
            // 
            this.Port.Text = "Output Port";
            // 
            // DeviceName
            // 
            this.DeviceName.Text = "Device Name";
            // 
            // DeviceIP
            // 
            this.DeviceIP.Text = "IP Address";
            // 
            // AddItem
            // 
            this.AddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddItem.Enabled = false;
            this.AddItem.Location = new System.Drawing.Point(14, 636);
            this.AddItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new System.Drawing.Size(170, 45);
            this.AddItem.TabIndex = 4;
            this.AddItem.Text = "Add";
            this.AddItem.UseVisualStyleBackColor = true;
            this.AddItem.Click += new System.EventHandler(this.AddItem_Click);
            // 
            // DelItem
            // 
            this.DelItem.Enabled = false;
            this.DelItem.Location = new System.Drawing.Point(14, 201);
            this.DelItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DelItem.Name = "DelItem";
            this.DelItem.Size = new System.Drawing.Size(170, 45);
            this.DelItem.TabIndex = 3;
            this.DelItem.Text = "Delete";
            this.DelItem.UseVisualStyleBackColor = true;
            this.DelItem.Click += new System.EventHandler(this.DelItem_Click);
            // 
            // FormClose
            // 
            this.FormClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FormClose.Location = new System.Drawing.Point(644, 636);
            this.FormClose.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.FormClose.Name = "FormClose";
            this.FormClose.Size = new System.Drawing.Size(170, 45);
            this.FormClose.TabIndex = 2;
            this.FormClose.Text = "Close";
            this.FormClose.UseVisualStyleBackColor = true;
            this.FormClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // Btn_ReNew
            // 
            this.Btn_ReNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ReNew.Location = new System.Drawing.Point(606, 222);
            this.Btn_ReNew.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Btn_ReNew.Name = "Btn_ReNew";
            this.Btn_ReNew.Size = new System.Drawing.Size(170, 45);
            this.Btn_ReNew.TabIndex = 0;
            this.Btn_ReNew.Text = "Update";
            this.Btn_ReNew.UseVisualStyleBackColor = true;
            this.Btn_ReNew.Click += new System.EventHandler(this.Btn_ReNew_Click);
            // 
            // listView2
            // 
            this.listView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModelName_Add,
            this.Port_Add,
            this.DeviceName_Add,
            this.DeviceName_IP});
            this.listView2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(20, 31);
            this.listView2.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(756, 175);
            this.listView2.TabIndex = 1;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // ModelName_Add
            // 
            this.ModelName_Add.Text = "Model";
            // 
            // Port_Add
            // 
            this.Port_Add.Text = "Output Port";
            // 
            // DeviceName_Add
            // 
            this.DeviceName_Add.Text = "Device Name";
            // 
            // DeviceName_IP
            // 
            this.DeviceName_IP.Text = "IP Address";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Available Devices";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_PlotterName
            // 
            this.textBox_PlotterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_PlotterName.Location = new System.Drawing.Point(20, 31);
            this.textBox_PlotterName.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBox_PlotterName.Name = "textBox_PlotterName";
            this.textBox_PlotterName.Size = new System.Drawing.Size(756, 25);
            this.textBox_PlotterName.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.textBox_PlotterName);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(14, 552);
            this.panel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 69);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label_IPUpdate);
            this.panel1.Controls.Add(this.textBox_IPAddress);
            this.panel1.Controls.Add(this.Btn_ReNew);
            this.panel1.Controls.Add(this.listView2);
            this.panel1.Controls.Add(this.label1);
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
            this.Controls.Add(this.FormClose);
            this.Controls.Add(this.DelItem);
            this.Controls.Add(this.AddItem);
            this.Controls.Add(this.listView1);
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

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader No;
        private System.Windows.Forms.ColumnHeader PlotterName;
        private System.Windows.Forms.ColumnHeader Port;
        private System.Windows.Forms.Button AddItem;
        private System.Windows.Forms.Button DelItem;
        private System.Windows.Forms.Button FormClose;
        private System.Windows.Forms.ColumnHeader DeviceName;
        private System.Windows.Forms.ColumnHeader ModelName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.Button Btn_ReNew;
        private System.Windows.Forms.ColumnHeader ModelName_Add;
        private System.Windows.Forms.ColumnHeader Port_Add;
        private System.Windows.Forms.ColumnHeader DeviceName_Add;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_PlotterName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_IPUpdate;
        private System.Windows.Forms.TextBox textBox_IPAddress;
        private System.Windows.Forms.ColumnHeader DeviceName_IP;
        private System.Windows.Forms.ColumnHeader DeviceIP;
    }
}
