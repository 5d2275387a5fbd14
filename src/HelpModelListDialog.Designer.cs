namespace CuttingLink
{
    partial class HelpModelListDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpModelListDialog));
            this.listView_ModelList = new System.Windows.Forms.ListView();
            this.columnHeader_ModelList_ModelName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ModelList_StartVersion = new System.Windows.Forms.ColumnHeader();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_ModelList
            // 
            this.listView_ModelList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ModelList_ModelName,
            this.columnHeader_ModelList_StartVersion});
            this.listView_ModelList.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView_ModelList.FullRowSelect = true;
            this.listView_ModelList.Location = new System.Drawing.Point(20, 20);
            this.listView_ModelList.MultiSelect = false;
            this.listView_ModelList.Name = "listView_ModelList";
            this.listView_ModelList.Size = new System.Drawing.Size(460, 290);
            this.listView_ModelList.TabIndex = 1;
            this.listView_ModelList.UseCompatibleStateImageBehavior = false;
            this.listView_ModelList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_ModelList_ModelName
            // 
            this.columnHeader_ModelList_ModelName.Text = "Model";
            // 
            // columnHeader_ModelList_StartVersion
            // 
            this.columnHeader_ModelList_StartVersion.Text = "Firmware Version";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(165, 330);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(170, 45);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // HelpModelListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 395);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.listView_ModelList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpModelListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Model List";
            this.Load += new System.EventHandler(this.HelpModelListDialog_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView_ModelList;
        private System.Windows.Forms.ColumnHeader columnHeader_ModelList_ModelName;
        private System.Windows.Forms.ColumnHeader columnHeader_ModelList_StartVersion;
        private System.Windows.Forms.Button button_OK;
    }
}
