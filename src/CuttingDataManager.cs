/*
 * Main window of the cutting tool, run in server or client mode as chosen by the constructor flag.
 * The constructor builds the controls, sets the translated texts and loads the saved list size.
 * Load hides the menu items and the tab that do not apply to the mode. Shown creates the output
 * wrapper, fills the tables and, in server mode, starts the TCP and UDP servers. Menu, button and
 * paging handlers work through that wrapper and rebuild the tables, and closing stops plotter
 * control and the servers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using CuttingLink.Communication;
using CuttingLink.Properties;
using CuttingLinkLocalizer;
using CuttingDataOutputModuleWrapper;

namespace CuttingLink
{
	/// <summary>
	/// 加工データ管理
	/// </summary>
	public partial class CuttingDataManager : Form
	{
		private CuttingDataOutputControlWrapper _PrCuttingDataOutput;
		private CTcpServer _PrTcp;
		private UdpSearchServer _PrUdpServer;

		private static int mlMaxCutDataListCount = 17;
		private bool blOperationMode = true;

		/// <summary>
		/// 表示上限データ数
		/// </summary>
		private int mlPage = 1000;
		/// <summary>
		/// 現在のページ
		/// </summary>
		private int mlNowPage = 1;
		/// <summary>
		/// デバッグ用
		/// </summary>
		private static bool mlDebugMode = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CuttingDataManager(bool TPr_Operation_Mode)
		{
			// True selects the server layout and network services and false the client layout, and
			// Load, Shown and closing all branch on this value.
			blOperationMode = TPr_Operation_Mode;

			// Must come before the text assignments below and before Tnt_CD_ReflectProperty,
			// because those read and write controls that only exist once this has run.
			Tnt_CD_InitializeComponent();

			if (true == blOperationMode)	// サーバ画面
			{
				// The title is the shared title text followed by a mode suffix, so both modes show
				// the same title with a different ending.
				this.Text = Localize.LiteralLocalize.getString("CDM_Title") +
					Localize.LiteralLocalize.getString("CDM_Operation_Mode_Server");
			}
			else							// クライアント画面
			{
				this.Text = Localize.LiteralLocalize.getString("CDM_Title") +
					Localize.LiteralLocalize.getString("CDM_Operation_Mode_Client");
			}
			this.TSMI_MenuListDispSet_MaxCutDataListCount_Item01.Text = Localize.LiteralLocalize.getString("CDM_Menu_Item01");
			this.TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.Text = Localize.LiteralLocalize.getString("CDM_Menu_SubItem05");

			this.TSMI_MenuTool_Item02.Text = Localize.LiteralLocalize.getString("CDM_Menu_Item02");
			this.TSMI_MenuTool_SubItem01.Text = Localize.LiteralLocalize.getString("CDM_Menu_SubItem01");
			this.TSMI_MenuTool_SubItem04.Text = Localize.LiteralLocalize.getString("CDM_Menu_SubItem04");
			this.TSMI_MenuTool_SubItem03.Text = Localize.LiteralLocalize.getString("CDM_Menu_SubItem03");
			this.TSMI_MenuTool_SubItem02.Text = Localize.LiteralLocalize.getString("CDM_Menu_SubItem02");

			this.TSMI_MenuHelp_Item03.Text = Localize.LiteralLocalize.getString("CDM_Menu_Item03");
			this.TSMI_MenuHelp_SubItem01.Text = Localize.LiteralLocalize.getString("CDM_Menu_HelpItem01");
			this.TSMI_MenuHelp_SubItem02.Text = Localize.LiteralLocalize.getString("CDM_Menu_HelpItem02");
			
			this.Tab01.Text = Localize.LiteralLocalize.getString("CDM_Tab01_Title");
			this.Btn_Delete.Text = Localize.LiteralLocalize.getString("CDM_Tab01_Btn_Delete");
			this.BTN_Delete_SentData.Text = Localize.LiteralLocalize.getString("CDM_Tab01_Btn_Delete_SentData");
			this.BTN_Previous.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_Bar_Previous");
			this.BTN_Next.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_Btn_Next");

			this.COL_ID.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_BarCodeID");
			this.COL_Status.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_ActionInfo");
			this.COL_RecievedDate.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_ReceiveTime");
			this.COL_SentDate.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_SendTime");
			this.COL_MatName.Text = Localize.LiteralLocalize.getString("CDM_CuttingDataList_Name");

			this.Tab02.Text = Localize.LiteralLocalize.getString("CDM_Tab02_Title");
			this.COL_No.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_No");
			this.COL_PlotterName.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_PlotterName");
			this.COL_ModelID.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_ModelName");
			this.COL_Port.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_Port");
			this.COL_DeviceName.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_DeviceName");
			this.COL_DeviceIPAddress.Text = Localize.LiteralLocalize.getString("CDM_DeviceList_IPAddress");

			this.Tab03.Text = Localize.LiteralLocalize.getString("CDM_Tab03_Title");
			this.Lab_AccessInfo_PCName.Text = Localize.LiteralLocalize.getString("CDM_AccessInfo_PCName_Label");
			this.Label_AccessInfo_IP.Text = Localize.LiteralLocalize.getString("CDM_AccessInfo_IP_Label");
			this.Lab_AccessInfo_Port.Text = Localize.LiteralLocalize.getString("CDM_AccessInfo_Port_Label");

			// Reads the saved list size into mlPage and checks the matching menu entry, which
			// needs the list-size menu items built above.
			Tnt_CD_ReflectProperty();
		}

		/// <summary>
		/// CuttingDataManagerのLoadイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CDM_CuttingDataManager_Load(object sender, EventArgs e)
		{
			// 表示後の処理を登録
			this.Shown += new System.EventHandler(Tnt_CDM_CuttingDataManager_Shown);

			//タブクリア
			Tnt_CD_TAB01_Clear();

			// メニューのサーバ、クライアント処理の振り分け
			if (true == blOperationMode)
			{
				// Connection-destination settings apply only to a client, so in server mode this
				// item is hidden and disabled, which also turns off its Ctrl+G shortcut.
				TSMI_MenuTool_SubItem04.Visible = false;
				TSMI_MenuTool_SubItem04.Enabled = false;

				// 不要なタブ非表示
				Tab_CuttingData.TabPages.RemoveAt(2);
			}
			else
			{
				// A client does not page job data, so the View menu, the list-size menu and its
				// separator are hidden.
				TSMI_MenuListDispSet_MaxCutDataListCount_Item01.Visible = false;
				TSMI_MenuTool_SubItem03.Visible = false;
				TSMI_MenuTool_Separator02.Visible = false;

				// 不要なタブ非表示
				Tab_CuttingData.TabPages.RemoveAt(0);
			}
		}

		/// <summary>
		/// CuttingDataManagerのShownイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CDM_CuttingDataManager_Shown(object sender, EventArgs e)
		{
			// 一度呼ばれるだけで良いので、ここで解除する。
			this.Shown -= new System.EventHandler(Tnt_CDM_CuttingDataManager_Shown);

			// 再描画
			this.Refresh();

			// Disabling the form while the busy dialog is up keeps the user from using menus or
			// closing the window during startup.
			this.Enabled = false;
			NowDoingDialog tPr_form = new NowDoingDialog();
			tPr_form.Show(this);
			tPr_form.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Starting");

			// The wrapper receives every localized literal and message as a dictionary, so both
			// are fully loaded before it is constructed.
			Dictionary<string, string> TPr_LiteralLocalize_Dic = new Dictionary<string, string>();
			Dictionary<string, string> TPr_MessageLocalize_Dic = new Dictionary<string, string>();
			
			Localize.LiteralLocalize.getAllString(TPr_LiteralLocalize_Dic);
			Localize.MessageLocalize.getAllString(TPr_MessageLocalize_Dic);

			// 実行アセンブリのバージョン情報を取得
			FileVersionInfo TPr_FileVer = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

			// ラッパークラス生成、ローカライザの値をセットして
			_PrCuttingDataOutput = new CuttingDataOutputControlWrapper(	blOperationMode,
																		TPr_LiteralLocalize_Dic,
																		TPr_MessageLocalize_Dic,
																		TPr_FileVer.ProductVersion);
			
			// 加工データ、プロッタの情報取得
			Tnt_CD_ReCreateCuttingDataTable();
			// Every handler that calls _PrCuttingDataOutput depends on it being created above, and
			// Shown is the only place that creates it.
			Tnt_CD_ReCreateAllPlotterInfoTable();

			// Load emptied these text boxes with Tnt_CD_TAB01_Clear, so they are empty here unless
			// the rebuild above filled them. An empty name or IP counts as no connection target.
			if (false == blOperationMode)
			{
				// 開始時、接続先指定がない
				if ((Txt_PCName.Text == "") || (TextBox_IP.Text == ""))
				{
					// In the client tab order this index is the connection-destination tab, left
					// in view for the settings dialog opened at the end of this method.
					this.Tab_CuttingData.SelectedIndex = 1;
				}
			}

			if (true == blOperationMode)	// サーバ処理
			{
				// サーバ起動
				_PrTcp = new CTcpServer(_PrCuttingDataOutput, false);
				_PrUdpServer = new UdpSearchServer();
				_PrUdpServer.UDPServer_Start();
			}
			// Pumping messages and pausing briefly lets the busy dialog paint at least once before
			// it is closed.
			System.Windows.Forms.Application.DoEvents();
			Thread.Sleep(100);

			tPr_form.Close();

			this.Activate();
			this.Enabled = true;
			// Checked again after the form is re-enabled so the connection dialog opens over an
			// active window.
			if (false == blOperationMode)
			{
				// 開始時、接続先指定がない
				if ((Txt_PCName.Text == "") || (TextBox_IP.Text == ""))
				{
					// ユーザにクリックをさせる
					TSMI_MenuTool_SubItem04.PerformClick();
				}
			}
		}

		/// <summary>
		/// CuttingDataManagerのclose処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CDM_CuttingDataManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			// In debug mode, and at session end, shutdown skips the exit confirmation and the busy
			// dialog but still releases plotter control and stops the servers.
			if (mlDebugMode == true || mlSystemShutdown == true)
			{
				// プロッタ情報インスタンス開放
				_PrCuttingDataOutput.PlotterControlExit();

				if (null != _PrTcp)
				{
					// Setting CtrlThread to false is the only stop signal this form sends the TCP
					// server, and it is sent only when the server was created in server mode.
					_PrTcp.CtrlThread = false;
				}
				if (null != _PrUdpServer && true == _PrUdpServer.IsUDPServerRunning())
				{
					_PrUdpServer.UDPServer_Stop();
				}
				return;
			}

			// This handler is attached to FormClosing, so setting e.Cancel keeps the window open.
			// The second button, Cancel, is the default, so pressing Enter does not exit.
			if (MessageBox.Show(
					Localize.MessageLocalize.getString("MessageBoxMsg_ApplicationExit"),
					Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button2
				) == DialogResult.Cancel)
			{
				//e.cancel is set to True to Cancel the Close operation
				e.Cancel = true;
				// Nothing has been stopped yet on this path, so the servers and plotter control
				// keep running.
				return;
			}

			// 画面が終了してしまわぬように使用不可へ
			this.Enabled = false;
			// The busy dialog stays up while plotter control and the servers are shut down in the
			// steps that follow.
			NowDoingDialog tPr_form = new NowDoingDialog();
			tPr_form.Show(this);
			tPr_form.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Ending");

			// プロッタ情報インスタンス開放
			_PrCuttingDataOutput.PlotterControlExit();

			if (null != _PrTcp)
			{
				_PrTcp.CtrlThread = false;
			}
			if (null != _PrUdpServer && true == _PrUdpServer.IsUDPServerRunning())
			{
				_PrUdpServer.UDPServer_Stop();
			}

			Application.DoEvents();
			// Gives the busy dialog a moment to paint before it closes and the form goes away.
			Thread.Sleep(100);
			tPr_form.Close();
		}

		/// <summary>
		/// 現在の状態に更新
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05(object sender, EventArgs e)
		{
			// The refresh menu item (F5) rebuilds both tables, and the list-size handler reuses it
			// by calling PerformClick on it.
			Tnt_CD_ReCreateCuttingDataTable();
			Tnt_CD_ReCreateAllPlotterInfoTable();
		}

		/// <summary>
		/// 選択データ削除
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_Btn_DeleteRecord(object sender, EventArgs e)
		{
			// With nothing selected the method returns without asking, so the confirmation appears
			// only when there is something to delete.
			if (ListView_CuttingData.SelectedItems.Count == 0)
			{
				return;
			}

			if (MessageBox.Show(
					Localize.MessageLocalize.getString("Message_Delete_SelectData"),
					Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button2
				) == DialogResult.OK)
			{
				List<int> tPr_DeleteIDs = new List<int>();
				foreach (ListViewItem tPr_Item in ListView_CuttingData.SelectedItems)
				{
					// The first column holds the numeric job ID, which is passed to the wrapper.
					// All selected rows go in one call, so selecting rows 3 and 7 deletes both in
					// a single DeleteCuttingData request.
					tPr_DeleteIDs.Add(int.Parse(tPr_Item.SubItems[0].Text));
				}
				_PrCuttingDataOutput.DeleteCuttingData(tPr_DeleteIDs);
				// The list is rebuilt after each delete so the view matches the jobs that remain.
				Tnt_CD_ReCreateCuttingDataTable();
			}
		}

		/// <summary>
		/// 送信済みデータ全削除
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_Btn_DeleteAllData(object sender, EventArgs e)
		{
			if (MessageBox.Show(
					Localize.MessageLocalize.getString("Message_Delete_AllSendData"),
					Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button2
				) == DialogResult.OK)
			{
				// The wrapper decides which jobs count as sent. This form only asks for
				// confirmation and then rebuilds the list.
				_PrCuttingDataOutput.DeleteTransmittedCuttingData();
				Tnt_CD_ReCreateCuttingDataTable();
			}
		}

		/// <summary>
		/// 初期設定リセット
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuTool_SubItem_SettingReset(object sender, EventArgs e)
		{
			if (MessageBox.Show(
					Localize.MessageLocalize.getString("Message_Reset_InitialSettings_Reset"),
					Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button2
				) == DialogResult.OK)
			{
				// Only the stored settings are reset. mlPage and the checked list-size entry keep
				// their current values until Tnt_CD_ReflectProperty runs again.
				Settings.Default.Reset();
			}
		}

		/// <summary>
		/// 加工機管理画面表示
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuTool_SubItem_PlotterInfoEdit(object sender, EventArgs e)
		{
			// The dialog shares the same wrapper instance, so device changes made there are
			// visible to this form.
			PlotterManagementDialog tPr_Dialog = new PlotterManagementDialog(_PrCuttingDataOutput);
			// Closing the dialog triggers the restart below, which runs whether the user saved or
			// cancelled.
			tPr_Dialog.FormClosed += new FormClosedEventHandler(Tnt_CD_SettingDialog_FormClosed);
			tPr_Dialog.ShowDialog(this);
		}

		/// <summary>
		/// 接続先設定画面表示
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuTool_SubItem_AccessInfoEdit(object sender, EventArgs e)
		{
			DataAccessSettingsDialog tPr_Dialog = new DataAccessSettingsDialog(_PrCuttingDataOutput);
			tPr_Dialog.FormClosed += new FormClosedEventHandler(Tnt_CD_SettingDialog_FormClosed);
			tPr_Dialog.ShowDialog(this);
		}

		/// <summary>
		/// 設定画面終了後の再開処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_SettingDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Enabled = false;
			NowDoingDialog tPr_form = new NowDoingDialog();
			tPr_form.Show(this);
			tPr_form.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Starting");

			// Restarts plotter control after a settings dialog. Exiting the application is the
			// matching step that calls PlotterControlExit.
			_PrCuttingDataOutput.PlotterControlStart();

			Application.DoEvents();
			Thread.Sleep(100);
			tPr_form.Close();

			this.Enabled = true;
			// Only the device table is rebuilt, because the settings dialogs change devices or the
			// connection target and not the job list.
			Tnt_CD_ReCreateAllPlotterInfoTable();
		}

		/// <summary>
		/// 前のページ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void PageUp(object sender, EventArgs e)
		{
			// Only the page counter changes here, and the table rebuild reads mlNowPage to choose
			// which page to show.
			mlNowPage--;
			Tnt_CD_ReCreateCuttingDataTable();
		}

		/// <summary>
		/// 次のページ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void PageDown(object sender, EventArgs e)
		{
			mlNowPage++;
			Tnt_CD_ReCreateCuttingDataTable();
		}

		/// <summary>
		/// ページ番号入力確定
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TextBox_NowPage_KeyDown(object sender, KeyEventArgs e)
		{
			// The page is applied only when Enter is pressed, so typing digits alone does not
			// reload the list.
			if (e.KeyCode == Keys.Return)
			{
				if (TextBox_NowPage.Text == "")
				{
					// An empty box means page 1.
					mlNowPage = 1;
				}
				else
				{
					// The KeyPress filter and the 7-character limit keep the text to at most
					// 9,999,999, so it always fits in an int.
					mlNowPage = int.Parse(TextBox_NowPage.Text);
				}
				if (mlNowPage < 1)
				{
					// An entry of "0" becomes page 1.
					mlNowPage = 1;
				}
				Tnt_CD_ReCreateCuttingDataTable();
			}
		}

		/// <summary>
		/// ページ番号は数字とBackSpaceのみ受け付ける
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TextBox_NowPage_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only '0' to '9' and backspace reach the box. Clipboard shortcuts are disabled on the
			// box, so text cannot be pasted in.
			if (e.KeyChar < '0' || '9' < e.KeyChar)
			{
				if (e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// 表示上限データ数の設定
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuListDispSet_MaxCutDataListCount_SubItem_SetMaxDataCount(object sender, EventArgs e)
		{
			// All five entries are cleared first so that only the clicked one ends up checked,
			// like radio buttons.
			TSMI_MenuListDispSet_SubItem01.Checked = false;
			TSMI_MenuListDispSet_SubItem02.Checked = false;
			TSMI_MenuListDispSet_SubItem03.Checked = false;
			TSMI_MenuListDispSet_SubItem04.Checked = false;
			TSMI_MenuListDispSet_SubItem05.Checked = false;

			ToolStripMenuItem tPr_Item = (ToolStripMenuItem)sender;
			tPr_Item.Checked = true;

			// The entry text is the count itself, so clicking "250" sets mlPage to 250 and saves
			// 250 as Disp_MaxCutData.
			mlPage = int.Parse(tPr_Item.Text);
			Settings.Default.Disp_MaxCutData = int.Parse(tPr_Item.Text);
			Settings.Default.Save();

			// Reuses the refresh item's Click handler so both tables are rebuilt with the new list
			// size.
			TSMI_MenuListDispSet_MaxCutDataListCount_SubItem05.PerformClick();
		}

		/// <summary>
		/// 機種一覧画面表示
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuHelp_SubItem_ModelList(object sender, EventArgs e)
		{
			new HelpModelListDialog(_PrCuttingDataOutput).ShowDialog(this);
		}

		/// <summary>
		/// バージョン情報画面表示
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void Tnt_CD_TSMI_MenuHelp_SubItem_VersionInfo(object sender, EventArgs e)
		{
			new HelpVersionDialog(_PrCuttingDataOutput).ShowDialog(this);
		}
	}

}
