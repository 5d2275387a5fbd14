/*
 * Manages the list of configured cutting plotters through the CuttingDataOutputControlWrapper
 * passed to the constructor. After the form first appears, it stops plotter control, refreshes the
 * lists and runs a device search. The user picks a found device, names it and adds it; the entry
 * goes into settingPlotterModelList only after validation and a confirmation. The Update button
 * searches again, either generally or at a typed IP address. Every close path runs FormClosing,
 * which writes settingPlotterModelList back to the wrapper. Long steps disable the form and show a
 * NowDoingDialog until they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CuttingDataOutputModuleWrapper;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class PlotterManagementDialog : Form
    {
        /// <summary>
        /// Shared wrapper for every device operation in this dialog: stopping control, reading
        /// status, looking up models and saving the list.
        /// </summary>
        private CuttingDataOutputControlWrapper cuttingDataOutputControl;
        /// <summary>
        /// Configured plotters. PlotterAdd appends to it, the limit check counts it, and
        /// FormClosing saves it.
        /// </summary>
        private List<SettingPlotterModelWrapper> settingPlotterModelList;
        /// <summary>
        /// Devices found by searching. PlotterAdd picks the entry from it by device name and port
        /// text.
        /// </summary>
        private List<DeviceModelWrapper> settingableDeviceModelList;

        public PlotterManagementDialog(CuttingDataOutputControlWrapper cuttingDataOutputControl)
        {
            this.cuttingDataOutputControl = cuttingDataOutputControl;
            InitializeComponent();

            // The localized texts must be set after InitializeComponent, because that call creates
            // the controls and sets their designer default texts.
            this.Text = Localize.LiteralLocalize.getString("PMD_Title");
            this.columnHeader_SettingDeviceList_No.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_No");
            this.columnHeader_SettingDeviceList_PlotterName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_PlotterName");
            this.columnHeader_SettingDeviceList_ModelName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_ModelName");
            this.columnHeader_SettingDeviceList_Port.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_Port");
            this.columnHeader_SettingDeviceList_DeviceName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_DeviceName");
            this.columnHeader_SettingDeviceList_IpAddress.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_IPAddress");
            this.button_Delete.Text = Localize.LiteralLocalize.getString("PMD_Btn_Delete");

            this.label_AvailablePlotters.Text = Localize.LiteralLocalize.getString("PMD_Available_Plotters_Label");
            this.columnHeader_AvailablePlottersList_ModelName.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_ModelName");
            this.columnHeader_AvailablePlottersList_Port.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_Port");
            this.columnHeader_AvailablePlottersList_DeviceName.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_DeviceName");
            this.columnHeader_AvailablePlottersList_IpAddress.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_IPAddress");

            this.label_IPUpdate.Text = Localize.LiteralLocalize.getString("PMD_IP_Update_Label");
            this.button_ReNew.Text = Localize.LiteralLocalize.getString("PMD_Btn_Update");

            this.label_PlotterName.Text = Localize.LiteralLocalize.getString("PMD_Plotter_Name_Label");
            this.button_AddItem.Text = Localize.LiteralLocalize.getString("PMD_Btn_Add");

            this.button_FormClose.Text = Localize.LiteralLocalize.getString("PMD_Btn_Close");
        }

        /// <summary>
        /// プロッタ管理画面ロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlotterManagementDialog_Load(object sender, EventArgs e)
        {
            // The handler is attached here so the slow search starts only after the dialog is
            // visible. It detaches itself on its first call.
            Shown += new EventHandler(this.PlotterManagementDialog_Shown);

            // カラム幅の変更
            ListBoxColumnResize();
        }

        /// <summary>
        /// リストボックスのカラム幅調整
        /// </summary>
        private void ListBoxColumnResize()
        {
            // 設定されたプロッタリストのカラム幅を調整する
            listView_SettingDeviceList.Items.Clear();
            foreach (ColumnHeader ch in listView_SettingDeviceList.Columns)
            {
                // A width of -2 sizes the column to its header text. The list is cleared just
                // before, so no old row text affects the width.
                ch.Width = -2;
            }

            // 見つかったプロッタリストのカラム幅を調整する
            listView_AvailablePlottersList.Items.Clear();
            foreach (ColumnHeader ch in listView_AvailablePlottersList.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// フォーム表示完了後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlotterManagementDialog_Shown(object sender, EventArgs e)
        {
            // The handler removes itself, so the stop-and-search sequence runs once per dialog
            // instance, not on any later Shown.
            Shown -= new EventHandler(this.PlotterManagementDialog_Shown);
            // Painting the form before disabling it keeps the dialog drawn while the blocking work
            // runs.
            this.Refresh();
            Enabled = false;

            NowDoingDialog dialog = new NowDoingDialog();
            dialog.Show(this);
            dialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Preparing");

            //プロッタを仮想的にオフライン状態にする
            cuttingDataOutputControl.PlotterControlStop();

            // アプリケーションに登録されているプロッタ一覧に更新
            SettingDeviceListUpdate(true);
            // This runs after PlotterControlStop and the list update, so the search sees the
            // plotters in their stopped state.
            SearchAvailablePlotters();

            //画面更新
            Application.DoEvents();
            // DoEvents processes pending paint messages, and the short sleep keeps the progress
            // dialog visible briefly before it closes.
            System.Threading.Thread.Sleep(100);
            dialog.Close();

            // Brings focus back to this dialog after the progress dialog closes, then re-enables
            // input.
            this.Activate();
            Enabled = true;
        }

        /// <summary>
        /// 設定されたプロッタリストの表示更新
        /// </summary>
        /// <param name="first">true: ラッパーから設定済みプロッタ情報を読み込む</param>
        private void SettingDeviceListUpdate(bool first)
        {
            listView_SettingDeviceList.Items.Clear();

            // Loads from the wrapper only when the dialog opens. Later calls redraw the in-memory
            // list, so unsaved adds and deletes stay visible.
            if (first)
            {
                settingPlotterModelList = cuttingDataOutputControl.GetSettingPlotterModel();
            }
            settingPlotterModelList.Sort((a, b) => a.No - b.No);

            foreach (var item in settingPlotterModelList)
            {
                // The IP column is filled only for TCPIP entries.
                ListViewItem lv = new ListViewItem(new string[] { item.No.ToString(), item.PlotterName, item.ModelInfo.ModelName, item.PlotterModel.DeviceType == ProtterDeviceType.TCPIP ? ProtterDeviceType.TCPIP.ToString() : ProtterDeviceType.Serial.ToString(), item.PlotterModel.PlotterName, item.PlotterModel.DeviceType == ProtterDeviceType.TCPIP ? item.PlotterModel.DeviceName : "" });
                lv.StateImageIndex = 0;
                listView_SettingDeviceList.Items.Add(lv);
            }
            foreach (ColumnHeader ch in listView_SettingDeviceList.Columns)
            {
                ch.Width = -2;
            }

            // Add stays enabled at exactly the limit; button_AddItem_Click shows the warning in
            // that case.
            button_AddItem.Enabled = listView_SettingDeviceList.Items.Count <= cuttingDataOutputControl.GetCuttingDataOutputModel().MaxConnectableNumber;
        }

        /// <summary>
        /// 接続可能なプロッタを検索する (Serial, TCPIP)
        /// </summary>
        private void SearchAvailablePlotters()
        {
            List<DeviceModelWrapper> plotters = cuttingDataOutputControl.GetPlotterList(ProtterDeviceType.Serial);
            plotters.AddRange(cuttingDataOutputControl.GetPlotterList(ProtterDeviceType.TCPIP));
            AvailablePlottersListSet(plotters);
        }

        /// <summary>
        /// 指定IPアドレスの接続可能なプロッタを検索する (TCPIPのみ)
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        private void SearchAvailablePlotters(string ipAddress)
        {
            AvailablePlottersListSet(cuttingDataOutputControl.GetPlotterList_IP(ipAddress));
        }

        /// <summary>
        /// 見つかったプロッタのうち、対応機種でファームウェアが対応版以上のものを一覧に表示する
        /// </summary>
        /// <param name="plotters">見つかったプロッタ</param>
        private void AvailablePlottersListSet(List<DeviceModelWrapper> plotters)
        {
            listView_AvailablePlottersList.Items.Clear();
            listView_AvailablePlottersList.Refresh();

            // settingableDeviceModelList holds exactly the devices shown, so PlotterAdd can find
            // the selected one.
            settingableDeviceModelList = new List<DeviceModelWrapper>();

            // Undoes the disabling left by an earlier "not found" row.
            listView_AvailablePlottersList.Enabled = true;
            textBox_PlotterName.Enabled = true;
            button_AddItem.Enabled = true;

            var modelList = cuttingDataOutputControl.GetModelNameModel();
            foreach (var item in plotters)
            {
                // The model name is the text before the first space. For example, "ABC 123"
                // gives "ABC".
                var modelName = item.PlotterName.Split(' ')[0];
                var model = modelList.Where(s => s.ModelName == modelName).FirstOrDefault();

                // Unsupported models and too old firmware are left out.
                if (model != null && IsApplicationCompatiblePlotter(item.DeviceType, item.DeviceName, item.PlotterName, model))
                {
                    // For TCPIP devices, DeviceName fills the IP address column.
                    ListViewItem lv = new ListViewItem(new string[] { modelName, item.DeviceType == ProtterDeviceType.Serial ? ProtterDeviceType.Serial.ToString() : ProtterDeviceType.TCPIP.ToString(), item.PlotterName, item.DeviceType == ProtterDeviceType.TCPIP ? item.DeviceName : "" });
                    lv.StateImageIndex = 0;
                    listView_AvailablePlottersList.Items.Add(lv);
                    settingableDeviceModelList.Add(item);
                }
            }

            // No devices were found
            if (listView_AvailablePlottersList.Items.Count <= 0)
            {
                // The list, name box and Add are disabled so this row can never be registered.
                ListViewItem lv = new ListViewItem(new string[] { "", "", Localize.MessageLocalize.getString("Message_Searching_NotFound"), "" });
                lv.StateImageIndex = 0;
                listView_AvailablePlottersList.Items.Add(lv);
                listView_AvailablePlottersList.Enabled = false;
                textBox_PlotterName.Enabled = false;
                button_AddItem.Enabled = false;
            }

            foreach (ColumnHeader ch in listView_AvailablePlottersList.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// 指定したプロッター情報がアプリケーションの対応するプロッター情報か判定する
        /// </summary>
        /// <param name="type">プロッター接続方式</param>
        /// <param name="port">出力ポート</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="modelName">プロッター型番</param>
        /// <returns>true: 指定プロッター情報がアプリケーションに存在するプロッター情報</returns>
        private bool IsApplicationCompatiblePlotter(ProtterDeviceType type, String port, String deviceName, ModelNameModelWrapper modelName)
        {
            // Reads the device's status bytes, takes VersionSize bytes at VersionOffset as ASCII
            // text, and accepts the device when that version is at least StartVersion. Example:
            // offset 4, size 4, and bytes "1.20" give Version 1.20, which is at least "1.10", so
            // the result is true.
            bool resultFlag = false;

            // 指定する型番がアプリケーションに存在する型番か確認する
            List<byte> response = cuttingDataOutputControl.GetPlotterStatus(type, port, deviceName);
            // A response too short to hold the version field gives false without parsing.
            if (response.Count >= (modelName.VersionOffset + modelName.VersionSize))
            {
                byte[] version = new byte[modelName.VersionSize];
                response.CopyTo(modelName.VersionOffset, version, 0, modelName.VersionSize);
                string nowVersionStr = System.Text.Encoding.ASCII.GetString(version);
                try
                {
                    Version startVersion = new Version(modelName.StartVersion);
                    Version nowVersion = new Version(nowVersionStr);
                    if (nowVersion.CompareTo(startVersion) >= 0)
                    {
                        resultFlag = true;
                    }
                }
                catch
                {
                    // Text that System.Version cannot parse, in either the device reply or
                    // StartVersion, lands here and counts as not compatible.
                    resultFlag = false;
                }
            }

            return resultFlag;
        }

        /// <summary>
        /// プロッタ管理画面クローズ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlotterManagementDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing never sets e.Cancel, so the list is saved on every close: the Close
            // button, the title bar, or the owner closing the dialog.
            this.Enabled = false;

            NowDoingDialog dialog = new NowDoingDialog();
            dialog.Show(this);
            dialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Saving");

            // 設定済みプロッタ情報の更新
            cuttingDataOutputControl.SetSettingPlotterModelList(this.settingPlotterModelList);

            //画面更新
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            dialog.Close();

            this.Enabled = true;
        }

        /// <summary>
        /// プロッタ管理画面の「追加」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AddItem_Click(object sender, EventArgs e)
        {
            // The limit applies to the configured list. For example, with MaxConnectableNumber 4
            // and four entries, the warning shows and nothing is added.
            if (settingPlotterModelList.Count >= cuttingDataOutputControl.GetCuttingDataOutputModel().MaxConnectableNumber)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoMore_Registered"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            PlotterAdd();
            // The available list is refreshed even when PlotterAdd returned early on a validation
            // message.
            SettingDeviceListUpdate(false);
        }

        /// <summary>
        /// 新規でプロッター情報を追加する
        /// </summary>
        private void PlotterAdd()
        {
            // プロッター情報チェック
            if (this.textBox_PlotterName.Text.Equals(""))
            {
                // The checks run in order: empty name, no selection, name already used, device
                // already registered, then confirmation. The first failure shows its message and
                // stops.
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoPlotterName"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (listView_AvailablePlottersList.SelectedItems.Count == 0)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoPlotterSelect"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The name match is exact and case-sensitive, so "Plotter" and "plotter" count as
            // different names.
            if (settingPlotterModelList.Where(s => s.PlotterName == textBox_PlotterName.Text).FirstOrDefault() != null)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_PlotterName_AlreadyUsed"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Column 2 of the selected row is the device name. It is compared case-insensitively
            // with each registered entry's device name.
            if (settingPlotterModelList.Where(s => String.Compare(s.PlotterModel.PlotterName, listView_AvailablePlottersList.SelectedItems[0].SubItems[2].Text, true) == 0).FirstOrDefault() != null)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_AvailablePlotter_AlreadyUsed"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Cancel is the default button, so pressing Enter does not add the entry.
            if (MessageBox.Show(Localize.MessageLocalize.getString("Message_Save_Settings"), Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // The sub-item indexes follow the column order of the available list: 0 model, 1 port,
            // 2 device name.
            var item = listView_AvailablePlottersList.SelectedItems[0];
            string modelName = item.SubItems[0].Text;
            string port = item.SubItems[1].Text;
            string deviceName = item.SubItems[2].Text;
            var selModelName = cuttingDataOutputControl.GetModelNameModel().Where(s => s.ModelName == modelName).FirstOrDefault();
            // The port column is matched against the device type name: Serial gives "Serial", and
            // every other type gives "TCPIP".
            var selDeviceModel = settingableDeviceModelList.Where(d => d.PlotterName == deviceName && (d.DeviceType == ProtterDeviceType.Serial ? ProtterDeviceType.Serial.ToString() : ProtterDeviceType.TCPIP.ToString()) == port).FirstOrDefault();

            // 追加
            SettingPlotterModelWrapper settingPlotterModel = new SettingPlotterModelWrapper();
            settingPlotterModel.PlotterName = textBox_PlotterName.Text;
            settingPlotterModel.ModelInfo = selModelName;
            settingPlotterModel.PlotterModel = selDeviceModel;
            settingPlotterModel.PlotterModel.DeviceType = selDeviceModel.DeviceType;

            if (settingPlotterModelList == null || settingPlotterModelList.Count() == 0)
            {
                settingPlotterModel.No = 1;
            }
            else
            {
                // The new number is the last entry's No plus one, so gaps are not reused. For
                // example, entries numbered 1, 2 and 5 give 6.
                settingPlotterModel.No = settingPlotterModelList.Last().No + 1;
            }
            settingPlotterModelList.Add(settingPlotterModel);

            // 入力欄の情報をクリアする
            textBox_PlotterName.Text = "";
        }

        /// <summary>
        /// 「設定されたプロッタリスト」の項目選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_SettingDeviceList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // 削除ボタンの状態を切替え
            this.button_Delete.Enabled = e.IsSelected;
        }

        /// <summary>
        /// プロッタ管理画面の「削除」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (listView_SettingDeviceList.SelectedItems.Count == 0)
            {
                return;
            }
            var listViewItem = listView_SettingDeviceList.SelectedItems[0];

            if (MessageBox.Show(Localize.MessageLocalize.getString("Message_Delete_Settings"), Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Rows are matched by the No shown in the first column.
                settingPlotterModelList.RemoveAll(s => s.No.ToString() == listViewItem.Text);

                // Renumber so Nos stay contiguous from 1. For example, deleting 2 from 1, 2, 3
                // leaves 1, 2.
                settingPlotterModelList.Sort((a, b) => a.No - b.No);
                var no = 1;
                foreach (var item in settingPlotterModelList)
                {
                    item.No = no;
                    no += 1;
                }

                SettingDeviceListUpdate(false);
                // The rows were rebuilt, so nothing is selected any more.
                button_Delete.Enabled = false;
            }
        }

        /// <summary>
        /// プロッタ管理画面の「更新」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ReNew_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            NowDoingDialog dialog = new NowDoingDialog();
            dialog.Show(this);
            dialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Searching");

            // Any non-empty text is passed to the IP search as typed. Only an empty box falls back
            // to the general search.
            if (this.textBox_IPAddress.Text != "")
            {
                // IP設定された場合: 指定IPアドレスで検索
                SearchAvailablePlotters(this.textBox_IPAddress.Text);
            }
            else
            {
                // 通常の検索
                SearchAvailablePlotters();
            }

            //画面更新
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            dialog.Close();

            this.Activate();
            this.Enabled = true;

        }

        /// <summary>
        /// プロッタ管理画面の「閉じる」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_FormClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the configured list.
            this.Close();
        }

        /// <summary>
        /// プロッタ管理画面の廃棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on explicit
            // disposal, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
