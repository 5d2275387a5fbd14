namespace CuttingLink
{
	partial class CuttingDataManager
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void Tnt_CD_InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuttingDataManager));
			this.cp_MenuStrip_CuttingData = new System.Windows.Forms.MenuStrip();
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuTool_Item02 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuTool_SubItem01 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuTool_SubItem04 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuTool_Separator01 = new System.Windows.Forms.ToolStripSeparator();
			this.TSMI_MenuTool_SubItem03 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_SubItem01 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_SubItem02 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_SubItem03 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_SubItem04 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuListDispSet_SubItem05 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuTool_Separator02 = new System.Windows.Forms.ToolStripSeparator();
			this.TSMI_MenuTool_SubItem02 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuHelp_Item03 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuHelp_SubItem01 = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_MenuHelp_SubItem02 = new System.Windows.Forms.ToolStripMenuItem();
			this.ListView_CuttingData = new System.Windows.Forms.ListView();
			this.COL_ID = new System.Windows.Forms.ColumnHeader();
			this.COL_Status = new System.Windows.Forms.ColumnHeader();
			this.COL_RecievedDate = new System.Windows.Forms.ColumnHeader();
			this.COL_SentDate = new System.Windows.Forms.ColumnHeader();
			this.COL_MatName = new System.Windows.Forms.ColumnHeader();
			this.Btn_Delete = new System.Windows.Forms.Button();
			this.BTN_Delete_SentData = new System.Windows.Forms.Button();
			this.Tab_CuttingData = new System.Windows.Forms.TabControl();
			this.Tab01 = new System.Windows.Forms.TabPage();
			this.TextBox_NowPage = new System.Windows.Forms.TextBox();
			this.label_TotalPage = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.BTN_Next = new System.Windows.Forms.Button();
			this.BTN_Previous = new System.Windows.Forms.Button();
			this.Tab02 = new System.Windows.Forms.TabPage();
			this.ListView_PlotterInfo = new System.Windows.Forms.ListView();
			this.COL_No = new System.Windows.Forms.ColumnHeader();
			this.COL_PlotterName = new System.Windows.Forms.ColumnHeader();
			this.COL_ModelID = new System.Windows.Forms.ColumnHeader();
			this.COL_Port = new System.Windows.Forms.ColumnHeader();
			this.COL_DeviceName = new System.Windows.Forms.ColumnHeader();
			this.Tab03 = new System.Windows.Forms.TabPage();
			this.Txt_PCName = new System.Windows.Forms.TextBox();
			this.Lab_AccessInfo_PCName = new System.Windows.Forms.Label();
			this.Txt_Port = new System.Windows.Forms.TextBox();
			this.TextBox_IP = new System.Windows.Forms.TextBox();
			this.Lab_AccessInfo_Port = new System.Windows.Forms.Label();
			this.Label_AccessInfo_IP = new System.Windows.Forms.Label();
			this.COL_DeviceIPAddress = new System.Windows.Forms.ColumnHeader();
			this.cp_MenuStrip_CuttingData.SuspendLayout();
			this.Tab_CuttingData.SuspendLayout();
			this.Tab01.SuspendLayout();
			this.Tab02.SuspendLayout();
			this.Tab03.SuspendLayout();
			this.SuspendLayout();
			// 
			// cp_MenuStrip_CuttingData
			// 
			this.cp_MenuStrip_CuttingData.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.cp_MenuStrip_CuttingData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01,
            this.TSMI_MenuTool_Item02,
            this.TSMI_MenuHelp_Item03});
			this.cp_MenuStrip_CuttingData.Location = new System.Drawing.Point(0, 0);
			this.cp_MenuStrip_CuttingData.Name = "menuStrip1";
			this.cp_MenuStrip_CuttingData.Size = new System.Drawing.Size(988, 33);
			this.cp_MenuStrip_CuttingData.TabIndex = 1;
			// 
			// TSMI_MenuListDispSet_MaxCutDataListCount_Item01
			// 
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05});
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.Name = "View_ToolStripMenuItem";
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.Size = new System.Drawing.Size(82, 29);
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.Text = "View(&V)";
			// 
			// TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05
			// 
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.Name = "updateToolStripMenuItem";
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.Size = new System.Drawing.Size(345, 30);
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.Text = "Update to Current Status(&R)";
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05);
			// 
			// TSMI_MenuTool_Item02
			// 
			this.TSMI_MenuTool_Item02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MenuTool_SubItem01,
            this.TSMI_MenuTool_SubItem04,
            this.TSMI_MenuTool_Separator01,
            this.TSMI_MenuTool_SubItem03,
            this.TSMI_MenuTool_Separator02,
            this.TSMI_MenuTool_SubItem02});
			this.TSMI_MenuTool_Item02.Name = "Settings_ToolStripMenuItem";
			this.TSMI_MenuTool_Item02.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
			this.TSMI_MenuTool_Item02.Size = new System.Drawing.Size(76, 29);
			this.TSMI_MenuTool_Item02.Text = "Tool(&T)";
			// 
			// TSMI_MenuTool_SubItem01
			// 
			this.TSMI_MenuTool_SubItem01.Name = "deviceSettingsToolStripMenuItem";
			this.TSMI_MenuTool_SubItem01.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.TSMI_MenuTool_SubItem01.Size = new System.Drawing.Size(431, 30);
			this.TSMI_MenuTool_SubItem01.Text = "Cutting Device Manager(&D)";
			this.TSMI_MenuTool_SubItem01.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuTool_SubItem_PlotterInfoEdit);
			// 
			// TSMI_MenuTool_SubItem04
			// 
			this.TSMI_MenuTool_SubItem04.Name = "dataAccessSettingsToolStripMenuItem";
			this.TSMI_MenuTool_SubItem04.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.TSMI_MenuTool_SubItem04.Size = new System.Drawing.Size(431, 30);
			this.TSMI_MenuTool_SubItem04.Text = "Connection destination settings(&A)";
			this.TSMI_MenuTool_SubItem04.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuTool_SubItem_AccessInfoEdit);
			// 
			// TSMI_MenuTool_Separator01
			// 
			this.TSMI_MenuTool_Separator01.Name = "toolStripSeparator1";
			this.TSMI_MenuTool_Separator01.Size = new System.Drawing.Size(428, 6);
			// 
			// TSMI_MenuTool_SubItem03
			// 
			this.TSMI_MenuTool_SubItem03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MenuListDispSet_SubItem01,
            this.TSMI_MenuListDispSet_SubItem02,
            this.TSMI_MenuListDispSet_SubItem03,
            this.TSMI_MenuListDispSet_SubItem04,
            this.TSMI_MenuListDispSet_SubItem05});
			this.TSMI_MenuTool_SubItem03.Name = "maxDataListToolStripMenuItem";
			this.TSMI_MenuTool_SubItem03.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.TSMI_MenuTool_SubItem03.Size = new System.Drawing.Size(431, 30);
			this.TSMI_MenuTool_SubItem03.Text = "Number of cutdata list(&N)";
			// 
			// TSMI_MenuListDispSet_SubItem01
			// 
			this.TSMI_MenuListDispSet_SubItem01.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TSMI_MenuListDispSet_SubItem01.Name = "MaxCutDataList_100";
			this.TSMI_MenuListDispSet_SubItem01.Size = new System.Drawing.Size(136, 30);
			this.TSMI_MenuListDispSet_SubItem01.Text = "100";
			this.TSMI_MenuListDispSet_SubItem01.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount);
			// 
			// TSMI_MenuListDispSet_SubItem02
			// 
			this.TSMI_MenuListDispSet_SubItem02.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TSMI_MenuListDispSet_SubItem02.Name = "MaxCutDataList_250";
			this.TSMI_MenuListDispSet_SubItem02.Size = new System.Drawing.Size(136, 30);
			this.TSMI_MenuListDispSet_SubItem02.Text = "250";
			this.TSMI_MenuListDispSet_SubItem02.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount);
			// 
			// TSMI_MenuListDispSet_SubItem03
			// 
			this.TSMI_MenuListDispSet_SubItem03.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TSMI_MenuListDispSet_SubItem03.Name = "MaxCutDataList_500";
			this.TSMI_MenuListDispSet_SubItem03.Size = new System.Drawing.Size(136, 30);
			this.TSMI_MenuListDispSet_SubItem03.Text = "500";
			this.TSMI_MenuListDispSet_SubItem03.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount);
			// 
			// TSMI_MenuListDispSet_SubItem04
			// 
			this.TSMI_MenuListDispSet_SubItem04.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TSMI_MenuListDispSet_SubItem04.Name = "MaxCutDataList_750";
			this.TSMI_MenuListDispSet_SubItem04.Size = new System.Drawing.Size(136, 30);
			this.TSMI_MenuListDispSet_SubItem04.Text = "750";
			this.TSMI_MenuListDispSet_SubItem04.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount);
			// 
			// TSMI_MenuListDispSet_SubItem05
			// 
			this.TSMI_MenuListDispSet_SubItem05.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TSMI_MenuListDispSet_SubItem05.Name = "MaxCutDataList_1000";
			this.TSMI_MenuListDispSet_SubItem05.Size = new System.Drawing.Size(136, 30);
			this.TSMI_MenuListDispSet_SubItem05.Text = "1000";
			this.TSMI_MenuListDispSet_SubItem05.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount);
			// 
			// TSMI_MenuTool_Separator02
			// 
			this.TSMI_MenuTool_Separator02.Name = "toolStripSeparator2";
			this.TSMI_MenuTool_Separator02.Size = new System.Drawing.Size(428, 6);
			// 
			// TSMI_MenuTool_SubItem02
			// 
			this.TSMI_MenuTool_SubItem02.Name = "initialSettingsResetToolStripMenuItem";
			this.TSMI_MenuTool_SubItem02.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.TSMI_MenuTool_SubItem02.Size = new System.Drawing.Size(431, 30);
			this.TSMI_MenuTool_SubItem02.Text = "Initial Settings Reset(&R)";
			this.TSMI_MenuTool_SubItem02.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuTool_SubItem_SettingReset);
			// 
			// TSMI_MenuHelp_Item03
			// 
			this.TSMI_MenuHelp_Item03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MenuHelp_SubItem01,
            this.TSMI_MenuHelp_SubItem02});
			this.TSMI_MenuHelp_Item03.Name = "Help_ToolStripMenuItem";
			this.TSMI_MenuHelp_Item03.ShortcutKeyDisplayString = "";
			this.TSMI_MenuHelp_Item03.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
			this.TSMI_MenuHelp_Item03.Size = new System.Drawing.Size(84, 29);
			this.TSMI_MenuHelp_Item03.Text = "Help(&H)";
			// 
			// TSMI_MenuHelp_SubItem01
			// 
			this.TSMI_MenuHelp_SubItem01.Name = "modelListToolStripMenuItem";
			this.TSMI_MenuHelp_SubItem01.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
												| System.Windows.Forms.Keys.Alt)
												| System.Windows.Forms.Keys.M)));
			this.TSMI_MenuHelp_SubItem01.Size = new System.Drawing.Size(393, 30);
			this.TSMI_MenuHelp_SubItem01.Text = "Model List(&M)";
			this.TSMI_MenuHelp_SubItem01.Visible = false;
			this.TSMI_MenuHelp_SubItem01.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuHelp_SubItem_ModelList);
			// 
			// TSMI_MenuHelp_SubItem02
			// 
			this.TSMI_MenuHelp_SubItem02.Name = "versionInfoToolStripMenuItem";
			this.TSMI_MenuHelp_SubItem02.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
												| System.Windows.Forms.Keys.F1)));
			this.TSMI_MenuHelp_SubItem02.Size = new System.Drawing.Size(393, 30);
			this.TSMI_MenuHelp_SubItem02.Text = "Version Information(&A)";
			this.TSMI_MenuHelp_SubItem02.Click += new System.EventHandler(this.Tnt_CD_TSMI_MenuHelp_SubItem_VersionInfo);
			// 
			// ListView_CuttingData
			// 
			this.ListView_CuttingData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ListView_CuttingData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_ID,
            this.COL_Status,
            this.COL_RecievedDate,
            this.COL_SentDate,
            this.COL_MatName});
			this.ListView_CuttingData.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ListView_CuttingData.FullRowSelect = true;
			this.ListView_CuttingData.HideSelection = false;
			this.ListView_CuttingData.Location = new System.Drawing.Point(8, 68);
			this.ListView_CuttingData.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.ListView_CuttingData.Name = "listView1";
			this.ListView_CuttingData.Size = new System.Drawing.Size(940, 383);
			this.ListView_CuttingData.TabIndex = 4;
			this.ListView_CuttingData.UseCompatibleStateImageBehavior = false;
			this.ListView_CuttingData.View = System.Windows.Forms.View.Details;
			// 
			// COL_ID
			// 
			this.COL_ID.Text = "ID";
			// 
			// COL_Status
			// 
			this.COL_Status.Text = "Status";
			// 
			// COL_RecievedDate
			// 
			this.COL_RecievedDate.Text = "Received Time";
			// 
			// COL_SentDate
			// 
			this.COL_SentDate.Text = "Sent Time";
			// 
			// COL_MatName
			// 
			this.COL_MatName.Text = "Name";
			// 
			// Btn_Delete
			// 
			this.Btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Btn_Delete.Location = new System.Drawing.Point(6, 469);
			this.Btn_Delete.Name = "Delete";
			this.Btn_Delete.Size = new System.Drawing.Size(220, 45);
			this.Btn_Delete.TabIndex = 5;
			this.Btn_Delete.Text = "Delete";
			this.Btn_Delete.UseVisualStyleBackColor = true;
			this.Btn_Delete.Click += new System.EventHandler(this.Tnt_CD_Btn_DeleteRecord);
			// 
			// BTN_Delete_SentData
			// 
			this.BTN_Delete_SentData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_Delete_SentData.Location = new System.Drawing.Point(730, 469);
			this.BTN_Delete_SentData.Name = "Delete_TransmittedData";
			this.BTN_Delete_SentData.Size = new System.Drawing.Size(220, 45);
			this.BTN_Delete_SentData.TabIndex = 6;
			this.BTN_Delete_SentData.Text = "Delete all sent data";
			this.BTN_Delete_SentData.UseVisualStyleBackColor = true;
			this.BTN_Delete_SentData.Click += new System.EventHandler(this.Tnt_CD_Btn_DeleteAllData);
			// 
			// Tab_CuttingData
			// 
			this.Tab_CuttingData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Tab_CuttingData.Controls.Add(this.Tab01);
			this.Tab_CuttingData.Controls.Add(this.Tab02);
			this.Tab_CuttingData.Controls.Add(this.Tab03);
			this.Tab_CuttingData.Location = new System.Drawing.Point(12, 47);
			this.Tab_CuttingData.Name = "tabControl1";
			this.Tab_CuttingData.SelectedIndex = 0;
			this.Tab_CuttingData.Size = new System.Drawing.Size(964, 563);
			this.Tab_CuttingData.TabIndex = 0;
			// 
			// Tab01
			// 
			this.Tab01.BackColor = System.Drawing.SystemColors.Control;
			this.Tab01.Controls.Add(this.TextBox_NowPage);
			this.Tab01.Controls.Add(this.label_TotalPage);
			this.Tab01.Controls.Add(this.label6);
			this.Tab01.Controls.Add(this.BTN_Next);
			this.Tab01.Controls.Add(this.BTN_Previous);
			this.Tab01.Controls.Add(this.BTN_Delete_SentData);
			this.Tab01.Controls.Add(this.Btn_Delete);
			this.Tab01.Controls.Add(this.ListView_CuttingData);
			this.Tab01.Location = new System.Drawing.Point(4, 28);
			this.Tab01.Name = "tabPage1";
			this.Tab01.Padding = new System.Windows.Forms.Padding(3);
			this.Tab01.Size = new System.Drawing.Size(956, 531);
			this.Tab01.TabIndex = 0;
			this.Tab01.Text = "Data Management";
			// 
			// TextBox_NowPage
			// 
			this.TextBox_NowPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.TextBox_NowPage.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TextBox_NowPage.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.TextBox_NowPage.Location = new System.Drawing.Point(339, 22);
			this.TextBox_NowPage.MaxLength = 7;
			this.TextBox_NowPage.Name = "textBox_NowPage";
			this.TextBox_NowPage.ShortcutsEnabled = false;
			this.TextBox_NowPage.Size = new System.Drawing.Size(120, 29);
			this.TextBox_NowPage.TabIndex = 3;
			this.TextBox_NowPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBox_NowPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tnt_CD_TextBox_NowPage_KeyDown);
			this.TextBox_NowPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tnt_CD_TextBox_NowPage_KeyPress);
			// 
			// label_TotalPage
			// 
			this.label_TotalPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_TotalPage.AutoSize = true;
			this.label_TotalPage.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_TotalPage.Location = new System.Drawing.Point(492, 25);
			this.label_TotalPage.Name = "label_TotalPage";
			this.label_TotalPage.Size = new System.Drawing.Size(0, 22);
			this.label_TotalPage.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(465, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(21, 22);
			this.label6.TabIndex = 2;
			this.label6.Text = "/";
			// 
			// BTN_Next
			// 
			this.BTN_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_Next.Location = new System.Drawing.Point(895, 16);
			this.BTN_Next.Name = "BTN_Next";
			this.BTN_Next.Size = new System.Drawing.Size(55, 45);
			this.BTN_Next.TabIndex = 2;
			this.BTN_Next.Text = ">>";
			this.BTN_Next.UseVisualStyleBackColor = true;
			this.BTN_Next.Click += new System.EventHandler(this.PageDown);
			// 
			// BTN_Previous
			// 
			this.BTN_Previous.Location = new System.Drawing.Point(6, 16);
			this.BTN_Previous.Name = "BTN_Previous";
			this.BTN_Previous.Size = new System.Drawing.Size(55, 45);
			this.BTN_Previous.TabIndex = 1;
			this.BTN_Previous.Text = "<<";
			this.BTN_Previous.UseVisualStyleBackColor = true;
			this.BTN_Previous.Click += new System.EventHandler(this.PageUp);
			// 
			// Tab02
			// 
			this.Tab02.BackColor = System.Drawing.SystemColors.Control;
			this.Tab02.Controls.Add(this.ListView_PlotterInfo);
			this.Tab02.Location = new System.Drawing.Point(4, 28);
			this.Tab02.Name = "tabPage2";
			this.Tab02.Padding = new System.Windows.Forms.Padding(3);
			this.Tab02.Size = new System.Drawing.Size(956, 531);
			this.Tab02.TabIndex = 1;
			this.Tab02.Text = "Cutting Device Manager";
			// 
			// ListView_PlotterInfo
			// 
			this.ListView_PlotterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ListView_PlotterInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_No,
            this.COL_PlotterName,
            this.COL_ModelID,
            this.COL_Port,
            this.COL_DeviceName,
            this.COL_DeviceIPAddress});
			this.ListView_PlotterInfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ListView_PlotterInfo.FullRowSelect = true;
			this.ListView_PlotterInfo.HideSelection = false;
			this.ListView_PlotterInfo.Location = new System.Drawing.Point(8, 25);
			this.ListView_PlotterInfo.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.ListView_PlotterInfo.MultiSelect = false;
			this.ListView_PlotterInfo.Name = "listView2";
			this.ListView_PlotterInfo.Size = new System.Drawing.Size(940, 480);
			this.ListView_PlotterInfo.TabIndex = 0;
			this.ListView_PlotterInfo.TabStop = false;
			this.ListView_PlotterInfo.UseCompatibleStateImageBehavior = false;
			this.ListView_PlotterInfo.View = System.Windows.Forms.View.Details;
			// 
			// COL_No
			// 
			this.COL_No.Text = "No.";
			// 
			// COL_PlotterName
			// 
			this.COL_PlotterName.Text = "Name";
			// 
			// COL_ModelID
			// 
			this.COL_ModelID.Text = "Model";
			// 
			// COL_Port
			// 
			this.COL_Port.Text = "Output Port";
			// 
			// COL_DeviceName
			// 
			this.COL_DeviceName.Text = "Device Name";
			// 
			// Tab03
			// 
			this.Tab03.BackColor = System.Drawing.SystemColors.Control;
			this.Tab03.Controls.Add(this.Txt_PCName);
			this.Tab03.Controls.Add(this.Lab_AccessInfo_PCName);
			this.Tab03.Controls.Add(this.Txt_Port);
			this.Tab03.Controls.Add(this.TextBox_IP);
			this.Tab03.Controls.Add(this.Lab_AccessInfo_Port);
			this.Tab03.Controls.Add(this.Label_AccessInfo_IP);
			this.Tab03.Location = new System.Drawing.Point(4, 28);
			this.Tab03.Name = "tabPage3";
			this.Tab03.Padding = new System.Windows.Forms.Padding(3);
			this.Tab03.Size = new System.Drawing.Size(956, 531);
			this.Tab03.TabIndex = 2;
			this.Tab03.Text = "Connection destination";
			// 
			// Txt_PCName
			// 
			this.Txt_PCName.BackColor = System.Drawing.SystemColors.Window;
			this.Txt_PCName.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Txt_PCName.Location = new System.Drawing.Point(240, 47);
			this.Txt_PCName.Name = "textBox_PCName";
			this.Txt_PCName.ReadOnly = true;
			this.Txt_PCName.Size = new System.Drawing.Size(230, 27);
			this.Txt_PCName.TabIndex = 14;
			this.Txt_PCName.TabStop = false;
			// 
			// Lab_AccessInfo_PCName
			// 
			this.Lab_AccessInfo_PCName.AutoSize = true;
			this.Lab_AccessInfo_PCName.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Lab_AccessInfo_PCName.Location = new System.Drawing.Point(50, 50);
			this.Lab_AccessInfo_PCName.Name = "label_AccessInfo_PCName";
			this.Lab_AccessInfo_PCName.Size = new System.Drawing.Size(88, 20);
			this.Lab_AccessInfo_PCName.TabIndex = 13;
			this.Lab_AccessInfo_PCName.Text = "PC Name";
			// 
			// Txt_Port
			// 
			this.Txt_Port.BackColor = System.Drawing.SystemColors.Window;
			this.Txt_Port.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Txt_Port.Location = new System.Drawing.Point(240, 247);
			this.Txt_Port.Name = "textBox_Port";
			this.Txt_Port.ReadOnly = true;
			this.Txt_Port.Size = new System.Drawing.Size(230, 27);
			this.Txt_Port.TabIndex = 8;
			this.Txt_Port.TabStop = false;
			// 
			// TextBox_IP
			// 
			this.TextBox_IP.BackColor = System.Drawing.SystemColors.Window;
			this.TextBox_IP.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TextBox_IP.Location = new System.Drawing.Point(240, 147);
			this.TextBox_IP.Name = "textBox_IP";
			this.TextBox_IP.ReadOnly = true;
			this.TextBox_IP.Size = new System.Drawing.Size(230, 27);
			this.TextBox_IP.TabIndex = 9;
			this.TextBox_IP.TabStop = false;
			// 
			// Lab_AccessInfo_Port
			// 
			this.Lab_AccessInfo_Port.AutoSize = true;
			this.Lab_AccessInfo_Port.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Lab_AccessInfo_Port.Location = new System.Drawing.Point(50, 250);
			this.Lab_AccessInfo_Port.Name = "label_AccessInfo_Port";
			this.Lab_AccessInfo_Port.Size = new System.Drawing.Size(78, 20);
			this.Lab_AccessInfo_Port.TabIndex = 10;
			this.Lab_AccessInfo_Port.Text = "Port No.";
			// 
			// Label_AccessInfo_IP
			// 
			this.Label_AccessInfo_IP.AutoSize = true;
			this.Label_AccessInfo_IP.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Label_AccessInfo_IP.Location = new System.Drawing.Point(50, 150);
			this.Label_AccessInfo_IP.Name = "label_AccessInfo_IP";
			this.Label_AccessInfo_IP.Size = new System.Drawing.Size(100, 20);
			this.Label_AccessInfo_IP.TabIndex = 11;
			this.Label_AccessInfo_IP.Text = "IP Address";
			// 
			// COL_DeviceIPAddress
			// 
			this.COL_DeviceIPAddress.Text = "IP Address";
			// 
			// CuttingDataManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(988, 619);
			this.Controls.Add(this.Tab_CuttingData);
			this.Controls.Add(this.cp_MenuStrip_CuttingData);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.cp_MenuStrip_CuttingData;
			this.MinimumSize = new System.Drawing.Size(1010, 500);
			this.Name = "CuttingDataManager";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cutting Link";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tnt_CDM_CuttingDataManager_FormClosing);
			this.Load += new System.EventHandler(this.Tnt_CDM_CuttingDataManager_Load);
			this.cp_MenuStrip_CuttingData.ResumeLayout(false);
			this.cp_MenuStrip_CuttingData.PerformLayout();
			this.Tab_CuttingData.ResumeLayout(false);
			this.Tab01.ResumeLayout(false);
			this.Tab01.PerformLayout();
			this.Tab02.ResumeLayout(false);
			this.Tab03.ResumeLayout(false);
			this.Tab03.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip cp_MenuStrip_CuttingData;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuTool_Item02;
		private System.Windows.Forms.ListView ListView_CuttingData;
		private System.Windows.Forms.ColumnHeader COL_ID;
		private System.Windows.Forms.ColumnHeader COL_RecievedDate;
		private System.Windows.Forms.ColumnHeader COL_SentDate;
		private System.Windows.Forms.ColumnHeader COL_MatName;
		private System.Windows.Forms.Button Btn_Delete;
		private System.Windows.Forms.Button BTN_Delete_SentData;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuTool_SubItem02;
		private System.Windows.Forms.TabControl Tab_CuttingData;
		private System.Windows.Forms.TabPage Tab01;
		private System.Windows.Forms.ListView ListView_PlotterInfo;
		private System.Windows.Forms.ColumnHeader COL_No;
		private System.Windows.Forms.ColumnHeader COL_PlotterName;
		private System.Windows.Forms.ColumnHeader COL_ModelID;
		private System.Windows.Forms.ColumnHeader COL_Port;
		private System.Windows.Forms.TextBox TextBox_NowPage;
		private System.Windows.Forms.Label label_TotalPage;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button BTN_Next;
		private System.Windows.Forms.Button BTN_Previous;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuTool_SubItem04;
		private System.Windows.Forms.ToolStripSeparator TSMI_MenuTool_Separator02;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_MaxCutDataListCount_Item01;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05;
		private System.Windows.Forms.TabPage Tab02;
		private System.Windows.Forms.TabPage Tab03;
		private System.Windows.Forms.TextBox Txt_PCName;
		private System.Windows.Forms.Label Lab_AccessInfo_PCName;
		private System.Windows.Forms.TextBox Txt_Port;
		private System.Windows.Forms.TextBox TextBox_IP;
		private System.Windows.Forms.Label Lab_AccessInfo_Port;
		private System.Windows.Forms.Label Label_AccessInfo_IP;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuTool_SubItem01;
		private System.Windows.Forms.ToolStripSeparator TSMI_MenuTool_Separator01;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuTool_SubItem03;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_SubItem01;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_SubItem02;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_SubItem03;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_SubItem04;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuListDispSet_SubItem05;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuHelp_Item03;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuHelp_SubItem01;
		private System.Windows.Forms.ColumnHeader COL_DeviceName;
		private System.Windows.Forms.ColumnHeader COL_DeviceIPAddress;
		private System.Windows.Forms.ColumnHeader COL_Status;
		private System.Windows.Forms.ToolStripMenuItem TSMI_MenuHelp_SubItem02;

	}
}
