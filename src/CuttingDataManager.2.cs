using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using CuttingDataOutputModuleWrapper;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    /// <summary>
    /// アプリケーションのメインフォームのクラス。
    /// </summary>
    public class CuttingDataManager : System.Windows.Forms.Form
    {
        #region メンバ変数宣言
        /// <summary>
        /// Stays null until the Shown handler builds it. Every handler that uses it runs after
        /// that.
        /// </summary>
        private CuttingDataOutputControlWrapper _CuttingDataOutputControl = null;
        CTcpServer cTCPServer;
        CUdpServer cUDPServer;

        //動作モード（true:Server, false:Client）
        private bool Operation_Mode_Server = true;
        //切削リスト 最大行数
        private int _MaxList = 1000;
        //切削リスト 表示ページ番号
        private int _PageNumber = 1;

        /// <summary>
        /// 0x11 is WM_QUERYENDSESSION. The flag is static and is never cleared once set.
        /// </summary>
        private static int WM_QUERYENDSESSION = 0x11;
        private static bool systemShutdown = false;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="pr_Operation_Mode">動作モード（true:Server, false:Client）</param>
        public CuttingDataManager(bool pr_Operation_Mode)
        {
            //Socket通信動作モード
            Operation_Mode_Server = pr_Operation_Mode;

            /* 初期化 */
            InitializeComponent();

            //動作モードによるフォーム上の文字列の切り替え
            if (Operation_Mode_Server)
            {
                this.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Title") + ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Operation_Mode_Server");
            }
            else
            {
                this.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Title") + ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Operation_Mode_Client");
            }
            View_ToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_Item01");
            updateToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_SubItem05");
            Settings_ToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_Item02");
            deviceSettingsToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_SubItem01");
            dataAccessSettingsToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_SubItem04");
            maxDataListToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_SubItem03");
            initialSettingsResetToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_SubItem02");
            Help_ToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_Item03");
            modelListToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_HelpItem01");
            versionInfoToolStripMenuItem.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Menu_HelpItem02");

            tabPage1.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Tab01_Title");
            Delete.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Tab01_Btn_Delete");
            Delete_TransmittedData.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Tab01_Btn_Delete_SentData");

            BTN_Previous.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_Bar_Previous");
            BTN_Next.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_Btn_Next");

            BarCodeID.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_BarCodeID");
            ActionInfo.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_ActionInfo");
            ReceiveTime.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_ReceiveTime");
            SendTime.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_SendTime");
            CutFileName.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingDataList_Name");

            tabPage2.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Tab02_Title");
            No.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_No");
            PlotterName.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_PlotterName");
            ModelName.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_ModelName");
            Port.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_Port");
            DeviceName.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_DeviceName");
            DeviceIP.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_DeviceList_IPAddress");

            tabPage3.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_Tab03_Title");

            label_AccessInfo_PCName.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_AccessInfo_PCName_Label");
            label_AccessInfo_IP.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_AccessInfo_IP_Label");
            label_AccessInfo_Port.Text = ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_AccessInfo_Port_Label");

            // This replaces the default of 1000 before any list is loaded.
            DispMaxDataList_Check();
        }
        #endregion

        #region [Form1_Load ｲﾍﾞﾝﾄ] フォームロード時
        private void CuttingDataManager_Load(object sender, System.EventArgs e)
        {
            // Startup work runs on the first Shown. The handler detaches itself, so it runs only
            // once.
            Shown += CuttingDataManager_Shown;

            CuttingDataManager_Init();

            //サーバ動作の場合
            if (Operation_Mode_Server)
            {
                //接続先設定メニュー非表示
                dataAccessSettingsToolStripMenuItem.Visible = false;
                // Server mode removes the connection tab (index 2 in designer order), and client
                // mode removes the data tab (index 0). In client mode this leaves devices at 0 and
                // connection at 1, and the Shown handler relies on index 1 being the connection
                // tab.
                dataAccessSettingsToolStripMenuItem.Enabled = false;

                //接続確認情報画面削除
                tabControl1.TabPages.RemoveAt(2);
            }
            //クライアント動作の場合
            else
            {
                //表示メニュー非表示
                View_ToolStripMenuItem.Visible = false;
                // The data tab is gone in client mode, so the page-size menu and its separator are
                // hidden too.
                maxDataListToolStripMenuItem.Visible = false;
                toolStripSeparator2.Visible = false;

                //切削データ情報画面削除
                tabControl1.TabPages.RemoveAt(0);
            }
        }

        /// <summary>
        /// All three tabs are cleared here, before Load removes one of them.
        /// </summary>
        private void CuttingDataManager_Init()
        {
            //切削データ情報-[切削データリスト]初期化
            listView1.Items.Clear();

            foreach (ColumnHeader tColumnHeader in listView1.Columns)
            {
                // -2 is the WinForms auto-size width. It is set again after each reload so widths
                // are recalculated.
                tColumnHeader.Width = -2;
            }
            textBox_NowPage.Text = "";
            label_TotalPage.Text = "";

            //プロッタ情報-[プロッタデータリスト]初期化
            listView2.Items.Clear();

            foreach (ColumnHeader tColumnHeader in listView2.Columns)
            {
                tColumnHeader.Width = -2;
            }

            //接続先情報-[接続確認情報]初期化
            textBox_PCName.Text = "";
            textBox_IP.Text = "";
            textBox_Port.Text = "";
        }

        /// <summary>
        /// The wrapper is built here, after the form is visible. CutData_ReView and Device_ReView
        /// dereference it, so they must run after its creation. The form stays disabled behind a
        /// progress dialog until setup ends.
        /// </summary>
        private void CuttingDataManager_Shown(object sender, EventArgs e)
        {
            Shown -= CuttingDataManager_Shown;

            //画面更新
            this.Refresh();

            //親の無効化
            this.Enabled = false;

            //[処理中]ダイアログ
            NowDoingDialog nowDoingDialog = new NowDoingDialog();
            nowDoingDialog.Show(this);
            // The message is set after Show, on the already displayed dialog.
            nowDoingDialog.Message = ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxMsg_Starting");

            // These dictionaries receive every literal and message string so the wrapper gets the
            // same localized text.
            Dictionary<String, String> LiteralDic = new Dictionary<String, String>();
            Dictionary<String, String> MessageDic = new Dictionary<String, String>();

            //リソースファイルから指定した名称・言語カルチャの文字列を入手
            ((AbStrLocalizer)Localize.LiteralLocalize).getAllString(LiteralDic);
            ((AbStrLocalizer)Localize.MessageLocalize).getAllString(MessageDic);

            //自身のバージョン情報 取得
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            //CuttingDataOutputModuleWrapper部品
            _CuttingDataOutputControl = new CuttingDataOutputControlWrapper(Operation_Mode_Server, LiteralDic, MessageDic, fileVersionInfo.ProductVersion);

            //切削データ情報-[切削データリスト] 情報取得
            CutData_ReView();

            //プロッタ情報-[プロッタデータリスト]情報取得
            Device_ReView();

            //切削データ出力データアクセス IP Address & Port No. 取得
            if (!Operation_Mode_Server)
            {
                //Textboxが空白の場合
                if ((textBox_PCName.Text == "") || (textBox_IP.Text == ""))
                {
                    //タブを[接続確認情報]に切り替える
                    tabControl1.SelectedIndex = 1;
                }
            }

            // The TCP and UDP servers are created only in server mode.
            if (Operation_Mode_Server)
            {
                cTCPServer = new CTcpServer(this._CuttingDataOutputControl, false);
                cUDPServer = new CUdpServer();
                cUDPServer.UDPServer_Start();
            }
            //[初期化中]ダイアログを閉じる
            System.Windows.Forms.Application.DoEvents();
            // Pending messages are processed and a 100 ms pause is taken before the progress
            // dialog closes.
            Thread.Sleep(100);
            nowDoingDialog.Close();

            //メインフォームのアクティブ化（文字列編集プロッタ設定 ダイアログ起動防止）
            this.Activate();

            //親の有効化
            this.Enabled = true;

            //切削データ出力データアクセス IP Address & Port No. 取得
            if (!Operation_Mode_Server)
            {
                //Textboxが空白の場合
                if ((textBox_PCName.Text == "") || (textBox_IP.Text == ""))
                {
                    //接続先設定を表示
                    dataAccessSettingsToolStripMenuItem.PerformClick();
                }
            }
        }
        #endregion

        #region [Form1_FormClosing ｲﾍﾞﾝﾄ] フォームを閉じるときに発生
        //フォームを閉じるときのイベント
        private void CuttingDataManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //システムシャットダウン
            if (systemShutdown)
            {
                //プロッタ部品にアプリケーションの終了の通知
                _CuttingDataOutputControl.PlotterControlExit();
                // The servers exist only in server mode. In client mode these fields stay null.
                if (cTCPServer != null)
                {
                    cTCPServer.CtrlThread = false;
                }
                if (cUDPServer != null)
                {
                    if (cUDPServer.IsUDPServerRunning())
                    {
                        cUDPServer.UDPServer_Stop();
                    }
                }
            }
            else if (System.Windows.Forms.MessageBox.Show(((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxMsg_ApplicationExit"), ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxCaption_Confirmation"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
            {
                // Button2 (Cancel) is the default, so pressing Enter alone keeps the application
                // open.
                e.Cancel = true;
            }
            else
            {
                //親の無効化
                this.Enabled = false;

                //[終了中]ダイアログ
                NowDoingDialog nowDoingDialog = new NowDoingDialog();
                nowDoingDialog.Show(this);
                nowDoingDialog.Message = ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxMsg_Ending");

                //プロッタ部品にアプリケーションの終了の通知
                _CuttingDataOutputControl.PlotterControlExit();
                if (cTCPServer != null)
                {
                    cTCPServer.CtrlThread = false;
                }
                if (cUDPServer != null)
                {
                    if (cUDPServer.IsUDPServerRunning())
                    {
                        cUDPServer.UDPServer_Stop();
                    }
                }
                //[終了中]ダイアログを閉じる
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
                nowDoingDialog.Close();
            }
        }
        #endregion 
        #region [ReViewMenuItem ｲﾍﾞﾝﾄ] 表示メニューを選択したら発生
        /// <summary>
        /// 表示メニューを選択した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReViewMenuItem_Click(object sender, EventArgs e)
        {
            //切削データ情報-[切削データリスト] 情報取得
            CutData_ReView();

            //プロッタ情報-[プロッタデータリスト]情報取得
            Device_ReView();
        }

        private void CutData_ReView()
        {
            listView1.Items.Clear();

            int tListCnt = _CuttingDataOutputControl.GetCuttingActionInfoNum();
            // With no data, the page is reset to 1 and the total is set to "1". The int.Parse
            // below then succeeds, and both paging buttons end up disabled.
            if ( tListCnt <= 0 ) 
            {
                _PageNumber = 1;
                textBox_NowPage.Text = _PageNumber + "";
                label_TotalPage.Text = "1";
            }
            else
            {
                // Rows are numbered from 1, so this is the first row of the page. For example,
                // page 3 with 250 rows per page starts at row 501.
                int tList_No = ((_PageNumber - 1) * _MaxList) + 1;
                if (tList_No > tListCnt)
                {
                    // After deletions the page can lie past the end, so it is pulled back to the
                    // last page. For example, 620 rows at 250 per page gives ceil(2.48) = 3, which
                    // starts at row 501.
                    _PageNumber = (int)Math.Ceiling((double)tListCnt / (double)_MaxList);
                    tList_No = ((_PageNumber - 1) * _MaxList) + 1;
                }

                textBox_NowPage.Text = _PageNumber + "";
                label_TotalPage.Text = (int)Math.Ceiling((double)tListCnt / (double)_MaxList) + ""; 
                // Asks for up to _MaxList rows starting at tList_No. The cast is safe because
                // _MaxList is only ever one of the menu values.
                List<CuttingActionInfoModelWrapper> CuttingInfo = _CuttingDataOutputControl.GetCuttingActionInfo_No(tList_No, (uint)_MaxList);
                CuttingInfo.Sort(delegate (CuttingActionInfoModelWrapper a, CuttingActionInfoModelWrapper b) {
                    // Sorts ascending by barcode ID, but only within the fetched page.
                    return a.BarcodeID - b.BarcodeID;
                });
                foreach (CuttingActionInfoModelWrapper ObjdPlotterDetailInfo in CuttingInfo)
                {
                    //切削情報一覧　instance生成
                    ListViewItem list_item = new ListViewItem(new string[]
                        {
                            ObjdPlotterDetailInfo.BarcodeID.ToString(),
                            ((ObjdPlotterDetailInfo.CuttingInfo == 0) ? ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingData_Unsent") : ((AbStrLocalizer)Localize.LiteralLocalize).getString("CDM_CuttingData_Sent")),
                            ObjdPlotterDetailInfo.CuttingDataReceiveTime,
                            ObjdPlotterDetailInfo.CuttingDataSendTime,
                            ObjdPlotterDetailInfo.CutdataFilename
                        }, -1);
                    list_item.StateImageIndex = 0;
                    //切削情報一覧　1行追加
                    listView1.Items.Add(list_item);
                    // Each wrapper is disposed only after its row strings have been built and the
                    // row added.
                    ObjdPlotterDetailInfo.Dispose();
                }
                CuttingInfo.Clear();
                CuttingInfo = null;
            }
            foreach (ColumnHeader tColumnHeader in listView1.Columns)
            {
                tColumnHeader.Width = -2;
            }
            
            BTN_Previous.Enabled = true;
            BTN_Next.Enabled = true;

            if (_PageNumber == 1)
            {
                BTN_Previous.Enabled = false;
            }
            // label_TotalPage always holds a number set above. On the last page, or past it, Next
            // is disabled.
            if (_PageNumber >= int.Parse(label_TotalPage.Text))
            {
                BTN_Next.Enabled = false;
            }
        }

        /// <summary>
        /// Also refreshes the connection tab, so it runs after every settings dialog closes.
        /// </summary>
        private void Device_ReView()
        {
            List<SettingPlotterModelWrapper> PlotterSettingInfo = _CuttingDataOutputControl.GetSettingPlotterModel();
            //プロッタ情報一覧 初期化
            listView2.Items.Clear();
            PlotterSettingInfo.Sort(delegate (SettingPlotterModelWrapper a, SettingPlotterModelWrapper b) {
                // Device rows are ordered by ascending No.
                return a.No - b.No;
            });
            foreach (SettingPlotterModelWrapper ObjdPlotterDetailInfo in PlotterSettingInfo)
            {
                //プロッタ情報一覧　instance生成
                ListViewItem list_item = new ListViewItem(new string[]
                    {
                        ObjdPlotterDetailInfo.No.ToString(),
                        ObjdPlotterDetailInfo.PlotterName,
                        ObjdPlotterDetailInfo.ModelInfo.ModelName,
                        ((ObjdPlotterDetailInfo.PlotterModel.DeviceType == ProtterDeviceType.CUTTING_MACHINE) ? ProtterDeviceType.CUTTING_MACHINE.ToString() : ProtterDeviceType.PLOTTER.ToString()),
                        ObjdPlotterDetailInfo.PlotterModel.PlotterName,
                        (ObjdPlotterDetailInfo.PlotterModel.DeviceType == ProtterDeviceType.CUTTING_MACHINE) ? ObjdPlotterDetailInfo.PlotterModel.DeviceName : "" 
                    }, -1);
                list_item.StateImageIndex = 0;
                //プロッタ情報一覧　1行追加
                listView2.Items.Add(list_item);
                ObjdPlotterDetailInfo.Dispose();
            }
            PlotterSettingInfo.Clear();
            PlotterSettingInfo = null;

            foreach (ColumnHeader tColumnHeader in listView2.Columns)
            {
                tColumnHeader.Width = -2;
            }

            //切削データ出力データアクセス IP Address & Port No. 取得
            CuttingOtherSettingsModelWrapper ObjCuttingOtherSettings = _CuttingDataOutputControl.GetCuttingOtherSettingsModel();
            // The port is shown only when both the PC name and the IP are present. Otherwise all
            // three boxes stay empty apart from whatever name or IP exists.
            textBox_PCName.Text = ObjCuttingOtherSettings.DataAccessPCName;
            textBox_IP.Text = ObjCuttingOtherSettings.DataAccessIP;
            textBox_Port.Text = _CuttingDataOutputControl.GetCuttingDataOutputModel().ServerDataAccessPortNo.ToString();
            //Textboxが空白の場合
            if ((textBox_PCName.Text == "") || (textBox_IP.Text == ""))
            {
                // A port alone would suggest a complete target, so it is blanked.
                textBox_Port.Text = "";
            }
        }
        #endregion

        #region [Delete_Click ｲﾍﾞﾝﾄ] カットコマンド削除ボタンをクリック時
        // カットコマンド削除ボタンをクリック時
        private void Delete_Click(object sender, EventArgs e)
        {
            //選択なし
            if (listView1.SelectedItems.Count == 0)
            {
                // With nothing selected, no confirmation is shown.
                return;
            }

            //確認
            if (System.Windows.Forms.MessageBox.Show(((AbStrLocalizer)Localize.MessageLocalize).getString("Message_Delete_SelectData"), ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxCaption_Confirmation"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                List<int> BarcodeID_list = new List<int>();
                
                foreach(ListViewItem tListViewItem in listView1.SelectedItems)
                {
                    // Column 0 was written with BarcodeID.ToString(), so parsing it gives back the
                    // same ID.
                    BarcodeID_list.Add(int.Parse(tListViewItem.SubItems[0].Text));
                }

                _CuttingDataOutputControl.DeleteCuttingData(BarcodeID_list);

                // The reload clamps the page if the deletion removed the rows of the current page.
                CutData_ReView();
            }
        }
        #endregion

        #region [Delete_TransmittedData_Click ｲﾍﾞﾝﾄ] 送信済みカットコマンド削除ボタンをクリック時
        // 送信済みカットコマンド削除ボタンをクリック時
        private void Delete_TransmittedData_Click(object sender, EventArgs e)
        {
            //確認
            if (System.Windows.Forms.MessageBox.Show(((AbStrLocalizer)Localize.MessageLocalize).getString("Message_Delete_AllSendData"), ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxCaption_Confirmation"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                // Applies to all sent data, not just the current page or the selection.
                _CuttingDataOutputControl.DeleteTransmittedCuttingData();

                CutData_ReView();
            }
        }
        #endregion

        #region [initialSettingsResetToolStripMenuItem_Click ｲﾍﾞﾝﾄ] 初期設定リセットメニュー選択時
        //初期設定リセットメニュー選択時
        private void initialSettingsResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only stored settings are reset. _MaxList and the page-size check marks keep their
            // current values in this session.
            if (System.Windows.Forms.MessageBox.Show(((AbStrLocalizer)Localize.MessageLocalize).getString("Message_Reset_InitialSettings_Reset"), ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxCaption_Confirmation"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                //設定初期化
                CuttingLink.Properties.Settings.Default.Reset();
            }
        }
        #endregion

        #region [プロッタ設定メニュー選択時] プロッタ設定メニュー選択時
        private void deviceSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //プロッタ設定 ダイアログ起動
            PlotterManagementDialog tPlotterManagementDialog = new PlotterManagementDialog(_CuttingDataOutputControl);
            // The FormClosed handler restarts plotter control and reloads, whatever result the
            // dialog closed with.
            tPlotterManagementDialog.FormClosed += new FormClosedEventHandler(EnvironmentSettingsDialog_FormClosed);
            tPlotterManagementDialog.ShowDialog(this);
        }
        #endregion

        #region [切削データ受信設定メニュー選択時] 切削データ受信設定メニュー選択時
        private void dataAccessSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //切削データ受信設定 ダイアログ起動
            DataAccessSettingsDialog tDataAccessSettingsDialog = new DataAccessSettingsDialog(_CuttingDataOutputControl);
            // It is also reached through PerformClick from Shown when the client target is
            // incomplete.
            tDataAccessSettingsDialog.FormClosed += new FormClosedEventHandler(EnvironmentSettingsDialog_FormClosed);
            tDataAccessSettingsDialog.ShowDialog(this);
        }
        #endregion

        #region [EnvironmentSettingsDialog_FormClosed ｲﾍﾞﾝﾄ] 環境設定ダイアログを閉じたら発生
        //プロッタ設定 ｲﾍﾞﾝﾄ
        private void EnvironmentSettingsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            //親の無効化
            this.Enabled = false;

            //[処理中]ダイアログ
            NowDoingDialog nowDoingDialog = new NowDoingDialog();
            nowDoingDialog.Show(this);
            nowDoingDialog.Message = ((AbStrLocalizer)Localize.MessageLocalize).getString("MessageBoxMsg_Starting");

            // Called after every settings dialog closes so the changed settings take effect.
            _CuttingDataOutputControl.PlotterControlStart();

            //[初期化中]ダイアログを閉じる
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(100);
            nowDoingDialog.Close();

            //親の有効化
            this.Enabled = true;

            //ﾌﾟﾛｯﾀ情報 取得
            Device_ReView();
        }
        #endregion

        #region [BTN_Previous ｲﾍﾞﾝﾄ] << ﾎﾞﾀﾝを押して発生
        private void BTN_Previous_Click(object sender, EventArgs e)
        {
            // Previous is disabled on page 1, so this cannot go below 1 through the button.
            _PageNumber -= 1;

            CutData_ReView();
        }
        #endregion

        #region [BTN_Next ｲﾍﾞﾝﾄ] >> ﾎﾞﾀﾝを押して発生
        private void BTN_Next_Click(object sender, EventArgs e)
        {
            // Next is disabled on the last page, and CutData_ReView clamps any overshoot anyway.
            _PageNumber += 1;

            CutData_ReView();
        }
        #endregion

        #region [textBox_NowPage ｲﾍﾞﾝﾄ] EviterキーとTabキー以外のキー押下時および、離した時に発生
        private void textBox_NowPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if( textBox_NowPage.Text == "" )
                {
                    _PageNumber = 1;
                }
                else
                {
                    // KeyPress lets in only digits and backspace, and MaxLength is 7. The value is
                    // therefore at most 9,999,999 and fits an int. Too large a page is pulled back
                    // to the last page by CutData_ReView.
                    _PageNumber = int.Parse(textBox_NowPage.Text);
                }
                if (_PageNumber < 1)
                {
                    // An entry of "0" becomes page 1.
                    _PageNumber = 1;
                }

                CutData_ReView();
            }
        }

        private void textBox_NowPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            //押されたキーが 0～9でない場合は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != 8)
            {
                // Character 8 is backspace, which is allowed so digits can be erased.
                e.Handled = true;
            }
        }
        #endregion

        #region [MaxCutDataList_Number_Click ｲﾍﾞﾝﾄ] 切削リスト 最大行数番号メニュー選択時
        private void MaxCutDataList_Number_Click(object sender, EventArgs e)
        {
            MaxCutDataList_100.Checked = false;
            MaxCutDataList_250.Checked = false;
            MaxCutDataList_500.Checked = false;
            MaxCutDataList_750.Checked = false;
            MaxCutDataList_1000.Checked = false;

            ToolStripMenuItem SelectMenu = (ToolStripMenuItem)sender;
            SelectMenu.Checked = true;

            // The page size comes from the item text, so these menu texts must stay plain numbers.
            _MaxList = int.Parse(SelectMenu.Text);

            //設定値 保存
            CuttingLink.Properties.Settings.Default.Disp_MaxCutData = int.Parse(SelectMenu.Text);
            //設定保存
            CuttingLink.Properties.Settings.Default.Save();

            // Reloads both lists. The current page is kept, and it is clamped if it is now past
            // the end.
            updateToolStripMenuItem.PerformClick();
        }

        private void DispMaxDataList_Check()
        {
             // Runs from the constructor after InitializeComponent, so the menu items exist. A
             // stored value other than 100, 250, 500 or 750 ticks 1000, yet _MaxList keeps the
             // stored value.
             _MaxList = CuttingLink.Properties.Settings.Default.Disp_MaxCutData;

            if (_MaxList == int.Parse(MaxCutDataList_100.Text))
            {
                MaxCutDataList_100.Checked = true;
            }
            else if (_MaxList == int.Parse(MaxCutDataList_250.Text))
            {
                MaxCutDataList_250.Checked = true;
            }
            else if (_MaxList == int.Parse(MaxCutDataList_500.Text))
            {
                MaxCutDataList_500.Checked = true;
            }
            else if (_MaxList == int.Parse(MaxCutDataList_750.Text))
            {
                MaxCutDataList_750.Checked = true;
            }
            else
            {
                MaxCutDataList_1000.Checked = true;
            }
        }

        #endregion


        #region [moldListToolStripMenuItem_Click ｲﾍﾞﾝﾄ] モデル一覧選択時
        private void modelListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item that opens this is hidden in the designer.
            HelpModelListDialog ModelListDialog = new HelpModelListDialog(_CuttingDataOutputControl);
            ModelListDialog.ShowDialog(this);
        }
        #endregion

        #region [versionInfoToolStripMenuItem_Click ｲﾍﾞﾝﾄ] バージョン情報選択時
        private void versionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpVersionDialog VersionDialog = new HelpVersionDialog(_CuttingDataOutputControl);
            VersionDialog.ShowDialog(this);
        }
        #endregion

        #region ▼▼▼ WndProcオーバライド ▼▼▼
        // WndProcオーバライド
        protected override void WndProc(ref Message m)
        {
            // The flag is set before base handling, so a FormClosing raised during session end
            // skips the exit confirmation.
            if (m.Msg == WM_QUERYENDSESSION)
            {
                systemShutdown = true;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region Windows フォーム デザイナー
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuttingDataManager));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.View_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Settings_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataAccessSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.maxDataListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxCutDataList_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxCutDataList_250 = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxCutDataList_500 = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxCutDataList_750 = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxCutDataList_1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.initialSettingsResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.BarCodeID = new System.Windows.Forms.ColumnHeader();
            this.ActionInfo = new System.Windows.Forms.ColumnHeader();
            this.ReceiveTime = new System.Windows.Forms.ColumnHeader();
            this.SendTime = new System.Windows.Forms.ColumnHeader();
            this.CutFileName = new System.Windows.Forms.ColumnHeader();
            this.Delete = new System.Windows.Forms.Button();
            this.Delete_TransmittedData = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox_NowPage = new System.Windows.Forms.TextBox();
            this.label_TotalPage = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.BTN_Next = new System.Windows.Forms.Button();
            this.BTN_Previous = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listView2 = new System.Windows.Forms.ListView();
            this.No = new System.Windows.Forms.ColumnHeader();
            this.PlotterName = new System.Windows.Forms.ColumnHeader();
            this.ModelName = new System.Windows.Forms.ColumnHeader();
            this.Port = new System.Windows.Forms.ColumnHeader();
            this.DeviceName = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox_PCName = new System.Windows.Forms.TextBox();
            this.label_AccessInfo_PCName = new System.Windows.Forms.Label();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.label_AccessInfo_Port = new System.Windows.Forms.Label();
            this.label_AccessInfo_IP = new System.Windows.Forms.Label();
            this.DeviceIP = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.View_ToolStripMenuItem,
            this.Settings_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(988, 33);
            this.menuStrip1.TabIndex = 1;
            // 
            // View_ToolStripMenuItem
            // 
            this.View_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem});
            this.View_ToolStripMenuItem.Name = "View_ToolStripMenuItem";
            this.View_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.V;
            this.View_ToolStripMenuItem.Size = new System.Drawing.Size(82, 29);
            this.View_ToolStripMenuItem.Text = "View(&V)";
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(345, 30);
            this.updateToolStripMenuItem.Text = "Update to Current Status(&R)";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.ReViewMenuItem_Click);
            // 
            // Settings_ToolStripMenuItem
            // 
            this.Settings_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceSettingsToolStripMenuItem,
            this.dataAccessSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.maxDataListToolStripMenuItem,
            this.toolStripSeparator2,
            this.initialSettingsResetToolStripMenuItem});
            this.Settings_ToolStripMenuItem.Name = "Settings_ToolStripMenuItem";
            this.Settings_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
            this.Settings_ToolStripMenuItem.Size = new System.Drawing.Size(76, 29);
            this.Settings_ToolStripMenuItem.Text = "Tool(&T)";
            // 
            // deviceSettingsToolStripMenuItem
            // 
            this.deviceSettingsToolStripMenuItem.Name = "deviceSettingsToolStripMenuItem";
            this.deviceSettingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            this.deviceSettingsToolStripMenuItem.Size = new System.Drawing.Size(431, 30);
            this.deviceSettingsToolStripMenuItem.Text = "Cutting Device Manager(&D)";
            this.deviceSettingsToolStripMenuItem.Click += new System.EventHandler(this.deviceSettingsToolStripMenuItem_Click);
            // 
            // dataAccessSettingsToolStripMenuItem
            // 
            this.dataAccessSettingsToolStripMenuItem.Name = "dataAccessSettingsToolStripMenuItem";
            this.dataAccessSettingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
            this.dataAccessSettingsToolStripMenuItem.Size = new System.Drawing.Size(431, 30);
            this.dataAccessSettingsToolStripMenuItem.Text = "Connection destination settings(&A)";
            this.dataAccessSettingsToolStripMenuItem.Click += new System.EventHandler(this.dataAccessSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(428, 6);
            // 
            // maxDataListToolStripMenuItem
            // 
            this.maxDataListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MaxCutDataList_100,
            this.MaxCutDataList_250,
            this.MaxCutDataList_500,
            this.MaxCutDataList_750,
            this.MaxCutDataList_1000});
            this.maxDataListToolStripMenuItem.Name = "maxDataListToolStripMenuItem";
            this.maxDataListToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.maxDataListToolStripMenuItem.Size = new System.Drawing.Size(431, 30);
            this.maxDataListToolStripMenuItem.Text = "Number of cutdata list(&N)";
            // 
            // MaxCutDataList_100
            // 
            this.MaxCutDataList_100.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaxCutDataList_100.Name = "MaxCutDataList_100";
            this.MaxCutDataList_100.Size = new System.Drawing.Size(136, 30);
            this.MaxCutDataList_100.Text = "100";
            this.MaxCutDataList_100.Click += new System.EventHandler(this.MaxCutDataList_Number_Click);
            // 
            // MaxCutDataList_250
            // 
            this.MaxCutDataList_250.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaxCutDataList_250.Name = "MaxCutDataList_250";
            this.MaxCutDataList_250.Size = new System.Drawing.Size(136, 30);
            this.MaxCutDataList_250.Text = "250";
            this.MaxCutDataList_250.Click += new System.EventHandler(this.MaxCutDataList_Number_Click);
            // 
            // MaxCutDataList_500
            // 
            this.MaxCutDataList_500.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaxCutDataList_500.Name = "MaxCutDataList_500";
            this.MaxCutDataList_500.Size = new System.Drawing.Size(136, 30);
            this.MaxCutDataList_500.Text = "500";
            this.MaxCutDataList_500.Click += new System.EventHandler(this.MaxCutDataList_Number_Click);
            // 
            // MaxCutDataList_750
            // 
            this.MaxCutDataList_750.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaxCutDataList_750.Name = "MaxCutDataList_750";
            this.MaxCutDataList_750.Size = new System.Drawing.Size(136, 30);
            this.MaxCutDataList_750.Text = "750";
            this.MaxCutDataList_750.Click += new System.EventHandler(this.MaxCutDataList_Number_Click);
            // 
            // MaxCutDataList_1000
            // 
            this.MaxCutDataList_1000.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaxCutDataList_1000.Name = "MaxCutDataList_1000";
            this.MaxCutDataList_1000.Size = new System.Drawing.Size(136, 30);
            this.MaxCutDataList_1000.Text = "1000";
            this.MaxCutDataList_1000.Click += new System.EventHandler(this.MaxCutDataList_Number_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(428, 6);
            // 
            // initialSettingsResetToolStripMenuItem
            // 
            this.initialSettingsResetToolStripMenuItem.Name = "initialSettingsResetToolStripMenuItem";
            this.initialSettingsResetToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            this.initialSettingsResetToolStripMenuItem.Size = new System.Drawing.Size(431, 30);
            this.initialSettingsResetToolStripMenuItem.Text = "Initial Settings Reset(&R)";
            this.initialSettingsResetToolStripMenuItem.Click += new System.EventHandler(this.initialSettingsResetToolStripMenuItem_Click);
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modelListToolStripMenuItem,
            this.versionInfoToolStripMenuItem});
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.Help_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H;
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(84, 29);
            this.Help_ToolStripMenuItem.Text = "Help(&H)";
            // 
            // modelListToolStripMenuItem
            // 
            this.modelListToolStripMenuItem.Name = "modelListToolStripMenuItem";
            this.modelListToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M;
            this.modelListToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
            this.modelListToolStripMenuItem.Text = "Model List(&M)";
            this.modelListToolStripMenuItem.Visible = false;
            this.modelListToolStripMenuItem.Click += new System.EventHandler(this.modelListToolStripMenuItem_Click);
            // 
            // versionInfoToolStripMenuItem
            // 
            this.versionInfoToolStripMenuItem.Name = "versionInfoToolStripMenuItem";
            this.versionInfoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1;
            this.versionInfoToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
            this.versionInfoToolStripMenuItem.Text = "Version Information(&A)";
            this.versionInfoToolStripMenuItem.Click += new System.EventHandler(this.versionInfoToolStripMenuItem_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BarCodeID,
            this.ActionInfo,
            this.ReceiveTime,
            this.SendTime,
            this.CutFileName});
            this.listView1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 68);
            this.listView1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(940, 383);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // BarCodeID
            // 
            this.BarCodeID.Text = "ID";
            // 
            // ActionInfo
            // 
            this.ActionInfo.Text = "Status";
            // 
            // ReceiveTime
            // 
            this.ReceiveTime.Text = "Received Time";
            // 
            // SendTime
            // 
            this.SendTime.Text = "Sent Time";
            // 
            // CutFileName
            // 
            this.CutFileName.Text = "Name";
            // 
            // Delete
            // 
            this.Delete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Delete.Location = new System.Drawing.Point(6, 469);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(220, 45);
            this.Delete.TabIndex = 5;
            this.Delete.Text = "Delete";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Delete_TransmittedData
            // 
            this.Delete_TransmittedData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Delete_TransmittedData.Location = new System.Drawing.Point(730, 469);
            this.Delete_TransmittedData.Name = "Delete_TransmittedData";
            this.Delete_TransmittedData.Size = new System.Drawing.Size(220, 45);
            this.Delete_TransmittedData.TabIndex = 6;
            this.Delete_TransmittedData.Text = "Delete all sent data";
            this.Delete_TransmittedData.UseVisualStyleBackColor = true;
            this.Delete_TransmittedData.Click += new System.EventHandler(this.Delete_TransmittedData_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 47);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(964, 563);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.textBox_NowPage);
            this.tabPage1.Controls.Add(this.label_TotalPage);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.BTN_Next);
            this.tabPage1.Controls.Add(this.BTN_Previous);
            this.tabPage1.Controls.Add(this.Delete_TransmittedData);
            this.tabPage1.Controls.Add(this.Delete);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(956, 531);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Data Management";
            // 
            // textBox_NowPage
            // 
            this.textBox_NowPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.textBox_NowPage.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_NowPage.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_NowPage.Location = new System.Drawing.Point(339, 22);
            this.textBox_NowPage.MaxLength = 7;
            this.textBox_NowPage.Name = "textBox_NowPage";
            this.textBox_NowPage.ShortcutsEnabled = false;
            this.textBox_NowPage.Size = new System.Drawing.Size(120, 29);
            this.textBox_NowPage.TabIndex = 3;
            this.textBox_NowPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_NowPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_NowPage_KeyDown);
            this.textBox_NowPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_NowPage_KeyPress);
            // 
            // label_TotalPage
            // 
            this.label_TotalPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.label_TotalPage.AutoSize = true;
            this.label_TotalPage.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_TotalPage.Location = new System.Drawing.Point(492, 25);
            this.label_TotalPage.Name = "label_TotalPage";
            this.label_TotalPage.Size = new System.Drawing.Size(0, 22);
            this.label_TotalPage.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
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
            this.BTN_Next.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_Next.Location = new System.Drawing.Point(895, 16);
            this.BTN_Next.Name = "BTN_Next";
            this.BTN_Next.Size = new System.Drawing.Size(55, 45);
            this.BTN_Next.TabIndex = 2;
            this.BTN_Next.Text = ">>";
            this.BTN_Next.UseVisualStyleBackColor = true;
            this.BTN_Next.Click += new System.EventHandler(this.BTN_Next_Click);
            // 
            // BTN_Previous
            // 
            this.BTN_Previous.Location = new System.Drawing.Point(6, 16);
            this.BTN_Previous.Name = "BTN_Previous";
            this.BTN_Previous.Size = new System.Drawing.Size(55, 45);
            this.BTN_Previous.TabIndex = 1;
            this.BTN_Previous.Text = "<<";
            this.BTN_Previous.UseVisualStyleBackColor = true;
            this.BTN_Previous.Click += new System.EventHandler(this.BTN_Previous_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.listView2);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(956, 531);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cutting Device Manager";
            // 
            // listView2
            // 
            this.listView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.No,
            this.PlotterName,
            this.ModelName,
            this.Port,
            this.DeviceName,
            this.DeviceIP});
            this.listView2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(8, 25);
            this.listView2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(940, 480);
            this.listView2.TabIndex = 0;
            this.listView2.TabStop = false;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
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
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.textBox_PCName);
            this.tabPage3.Controls.Add(this.label_AccessInfo_PCName);
            this.tabPage3.Controls.Add(this.textBox_Port);
            this.tabPage3.Controls.Add(this.textBox_IP);
            this.tabPage3.Controls.Add(this.label_AccessInfo_Port);
            this.tabPage3.Controls.Add(this.label_AccessInfo_IP);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(956, 531);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Connection destination";
            // 
            // textBox_PCName
            // 
            this.textBox_PCName.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_PCName.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_PCName.Location = new System.Drawing.Point(240, 47);
            this.textBox_PCName.Name = "textBox_PCName";
            this.textBox_PCName.ReadOnly = true;
            this.textBox_PCName.Size = new System.Drawing.Size(230, 27);
            this.textBox_PCName.TabIndex = 14;
            this.textBox_PCName.TabStop = false;
            // 
            // label_AccessInfo_PCName
            // 
            this.label_AccessInfo_PCName.AutoSize = true;
            this.label_AccessInfo_PCName.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AccessInfo_PCName.Location = new System.Drawing.Point(50, 50);
            this.label_AccessInfo_PCName.Name = "label_AccessInfo_PCName";
            this.label_AccessInfo_PCName.Size = new System.Drawing.Size(88, 20);
            this.label_AccessInfo_PCName.TabIndex = 13;
            this.label_AccessInfo_PCName.Text = "PC Name";
            // 
            // textBox_Port
            // 
            this.textBox_Port.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Port.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_Port.Location = new System.Drawing.Point(240, 247);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.ReadOnly = true;
            this.textBox_Port.Size = new System.Drawing.Size(230, 27);
            this.textBox_Port.TabIndex = 8;
            this.textBox_Port.TabStop = false;
            // 
            // textBox_IP
            // 
            this.textBox_IP.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_IP.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_IP.Location = new System.Drawing.Point(240, 147);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.ReadOnly = true;
            this.textBox_IP.Size = new System.Drawing.Size(230, 27);
            this.textBox_IP.TabIndex = 9;
            this.textBox_IP.TabStop = false;
            // 
            // label_AccessInfo_Port
            // 
            this.label_AccessInfo_Port.AutoSize = true;
            this.label_AccessInfo_Port.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AccessInfo_Port.Location = new System.Drawing.Point(50, 250);
            this.label_AccessInfo_Port.Name = "label_AccessInfo_Port";
            this.label_AccessInfo_Port.Size = new System.Drawing.Size(78, 20);
            this.label_AccessInfo_Port.TabIndex = 10;
            this.label_AccessInfo_Port.Text = "Port No.";
            // 
            // label_AccessInfo_IP
            // 
            this.label_AccessInfo_IP.AutoSize = true;
            this.label_AccessInfo_IP.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AccessInfo_IP.Location = new System.Drawing.Point(50, 150);
            this.label_AccessInfo_IP.Name = "label_AccessInfo_IP";
            this.label_AccessInfo_IP.Size = new System.Drawing.Size(100, 20);
            this.label_AccessInfo_IP.TabIndex = 11;
            this.label_AccessInfo_IP.Text = "IP Address";
            // 
            // DeviceIP
            // 
            this.DeviceIP.Text = "IP Address";
            // 
            // CuttingDataManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 619);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1010, 500);
            this.Name = "CuttingDataManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cutting Link";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CuttingDataManager_FormClosing);
            this.Load += new System.EventHandler(this.CuttingDataManager_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Settings_ToolStripMenuItem;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader BarCodeID;
        private System.Windows.Forms.ColumnHeader ActionInfo;
        private System.Windows.Forms.ColumnHeader ReceiveTime;
        private System.Windows.Forms.ColumnHeader SendTime;
        private System.Windows.Forms.Button Delete;
        private System.Windows.Forms.Button Delete_TransmittedData;
        private System.Windows.Forms.ToolStripMenuItem initialSettingsResetToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader No;
        private System.Windows.Forms.ColumnHeader PlotterName;
        private System.Windows.Forms.ColumnHeader ModelName;
        private System.Windows.Forms.ColumnHeader Port;
        private System.Windows.Forms.ColumnHeader DeviceName;
        private System.Windows.Forms.TextBox textBox_NowPage;
        private System.Windows.Forms.Label label_TotalPage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BTN_Next;
        private System.Windows.Forms.Button BTN_Previous;
        private System.Windows.Forms.ToolStripMenuItem deviceSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem maxDataListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MaxCutDataList_100;
        private System.Windows.Forms.ToolStripMenuItem MaxCutDataList_250;
        private System.Windows.Forms.ToolStripMenuItem MaxCutDataList_500;
        private System.Windows.Forms.ToolStripMenuItem MaxCutDataList_750;
        private System.Windows.Forms.ToolStripMenuItem MaxCutDataList_1000;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modelListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataAccessSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem View_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBox_PCName;
        private System.Windows.Forms.Label label_AccessInfo_PCName;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Label label_AccessInfo_Port;
        private System.Windows.Forms.Label label_AccessInfo_IP;
        private System.Windows.Forms.ColumnHeader CutFileName;
        private System.Windows.Forms.ColumnHeader DeviceIP;
        #endregion
    }
}
