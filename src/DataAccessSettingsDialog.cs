/*
 * Client's connection destination settings. After the form first appears, it searches the network
 * for running servers and lists them. The Update button searches again, either generally or at a
 * typed IP address. OK stores the selected server's PC name and IP address through the
 * CuttingDataOutputControlWrapper passed to the constructor and closes; with no row selected it
 * closes without storing anything. Searches disable the form and show a NowDoingDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CuttingDataOutputModuleWrapper;
using CuttingLink.Communication;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class DataAccessSettingsDialog : Form
    {
        /// <summary>
        /// 接続先情報の保存先
        /// </summary>
        private CuttingDataOutputControlWrapper cuttingDataOutputControl;

        public DataAccessSettingsDialog(CuttingDataOutputControlWrapper cuttingDataOutputControl)
        {
            this.cuttingDataOutputControl = cuttingDataOutputControl;
            this.InitializeComponent();

            // InitializeComponent must run first, since it creates these controls.
            this.Text = Localize.LiteralLocalize.getString("DASD_Title");
            this.columnHeader_ServerList_PCName.Text = Localize.LiteralLocalize.getString("DASD_ServerList_PCName");
            this.columnHeader_ServerList_IPAddress.Text = Localize.LiteralLocalize.getString("DASD_ServerList_IPAddress");
            this.label_IPUpdate.Text = Localize.LiteralLocalize.getString("DASD_IP_Update_Label");
            this.button_ReNew.Text = Localize.LiteralLocalize.getString("DASD_Btn_Update");
            this.button_OK.Text = Localize.LiteralLocalize.getString("DASD_Btn_OK");
        }

        /// <summary>
        /// 接続先設定画面ロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataAccessSettingsDialog_Load(object sender, EventArgs e)
        {
            // The handler is attached here so the slow search starts only after the dialog is
            // visible. It detaches itself on its first call.
            this.Shown += new EventHandler(this.DataAccessSettingsDialog_Shown);

            // Columns fit their header text while the list is still empty.
            this.listView_ServerList.Items.Clear();
            foreach (ColumnHeader ch in this.listView_ServerList.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// フォーム表示完了後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataAccessSettingsDialog_Shown(object sender, EventArgs e)
        {
            this.Shown -= new EventHandler(this.DataAccessSettingsDialog_Shown);
            // Painting the form before the blocking search keeps the dialog drawn while it runs.
            this.Refresh();

            // The IP address box is empty here, so this searches everywhere.
            this.button_ReNew.PerformClick();
        }

        /// <summary>
        /// サーバーを検索し、見つかったサーバーの一覧を表示する
        /// </summary>
        /// <param name="ipAddress">検索先IPアドレス（""の場合はブロードキャストで検索）</param>
        private void SearchServerList(string ipAddress)
        {
            List<UdpSearchServer.ServerInfo> serverList = UdpSearchServer.SearchServer(ipAddress);

            this.listView_ServerList.Items.Clear();
            foreach (UdpSearchServer.ServerInfo server in serverList)
            {
                // The sub-item order follows the columns: 0 PC name, 1 IP address.
                this.listView_ServerList.Items.Add(new ListViewItem(new string[] { server.PCName, server.IP }));
            }
            foreach (ColumnHeader ch in this.listView_ServerList.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// 接続先設定画面の「更新」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ReNew_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            NowDoingDialog dialog = new NowDoingDialog();
            dialog.Show(this);
            dialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Searching");

            // Any non-empty text is passed to the search as typed. Only an empty box falls back
            // to the general search.
            if (this.textBox_IPAddress.Text != "")
            {
                // IP設定された場合: 指定IPアドレスで検索
                this.SearchServerList(this.textBox_IPAddress.Text);
            }
            else
            {
                // 通常の検索
                this.SearchServerList("");
            }

            //画面更新
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            dialog.Close();

            this.Activate();
            this.Enabled = true;
        }

        /// <summary>
        /// 接続先設定画面の「OK」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // With no row selected the stored destination stays as it was.
            if (this.listView_ServerList.SelectedItems.Count > 0)
            {
                ListViewItem item = this.listView_ServerList.SelectedItems[0];
                CuttingOtherSettingsModelWrapper model = this.cuttingDataOutputControl.GetCuttingOtherSettingsModel();
                model.DataAccessPCName = item.SubItems[0].Text;
                model.DataAccessIP = item.SubItems[1].Text;
                this.cuttingDataOutputControl.SetCuttingOtherSettingsModel(model);
            }
            this.Close();
        }
    }
}
