/*
 * Shared helpers for the main window: one empties both lists and the connection fields and sizes
 * their columns, the other loads the saved list size and checks the matching menu entry.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using CuttingDataOutputModuleWrapper;
using CuttingLink.Properties;
using CuttingLinkLocalizer;

namespace CuttingLink
{
	/// <summary>
	/// 加工データ管理
	/// </summary>
    public partial class CuttingDataManager : Form
    {
        /// <summary>
        /// 表示系処理
        /// </summary>
        private void Tnt_CD_TAB01_Clear()
        {
            // A one-based counter, so each column is reached through index minus one.
            int tPr_SelectIndex;
            
            // データリストビュー
            ListView_CuttingData.Items.Clear();
            for (tPr_SelectIndex = 1; tPr_SelectIndex <= ListView_CuttingData.Columns.Count; tPr_SelectIndex++)
            {
                // A width of -2 auto-sizes each column. The lists were just cleared, so this fits
                // each column to its header text.
                ListView_CuttingData.Columns[tPr_SelectIndex - 1].Width = -2;
            }

            TextBox_NowPage.Text           = "";
            label_TotalPage.Text           = "";

            // プロッタ情報リストビュー
            ListView_PlotterInfo.Items.Clear();
            for (tPr_SelectIndex = 1; tPr_SelectIndex <= ListView_PlotterInfo.Columns.Count; tPr_SelectIndex++)
            {
                ListView_PlotterInfo.Columns[tPr_SelectIndex - 1].Width = -2;
            }

            // 自分の端末情報
            Txt_PCName.Text = "";
            TextBox_IP.Text = "";
            Txt_Port.Text   = "";
        }

        /// <summary>
        /// 設定値をメニューに反映
        /// </summary>
        private void Tnt_CD_ReflectProperty()
        {
            // The saved list size becomes the working value before any table is built.
            mlPage = Settings.Default.Disp_MaxCutData;

            // Each entry's text is compared as a number. For a saved value of 500, the first two
            // entries do not match and the third one is checked.
            if (mlPage == int.Parse(TSMI_MenuListDispSet_SubItem01.Text))
            {
                TSMI_MenuListDispSet_SubItem01.Checked = true;
            }
            else if (mlPage == int.Parse(TSMI_MenuListDispSet_SubItem02.Text))
            {
                TSMI_MenuListDispSet_SubItem02.Checked = true;
            }
            else if (mlPage == int.Parse(TSMI_MenuListDispSet_SubItem03.Text))
            {
                TSMI_MenuListDispSet_SubItem03.Checked = true;
            }
            else if (mlPage == int.Parse(TSMI_MenuListDispSet_SubItem04.Text))
            {
                TSMI_MenuListDispSet_SubItem04.Checked = true;
            }
            else
            {
                // The 1000 entry is the fallback, so a saved value such as 300 checks 1000 while
                // mlPage stays at 300.
                TSMI_MenuListDispSet_SubItem05.Checked = true;
            }
        }

        /// <summary>
        /// 加工データ一覧の再作成
        /// </summary>
        private void Tnt_CD_ReCreateCuttingDataTable()
        {
            ListView_CuttingData.Items.Clear();

            int tPr_ListCnt = _PrCuttingDataOutput.GetCuttingActionInfoNum();
            // With no data, the page is reset to 1 and the total is set to "1", so both paging
            // buttons end up disabled.
            if (tPr_ListCnt <= 0)
            {
                mlNowPage = 1;
                TextBox_NowPage.Text = mlNowPage + "";
                label_TotalPage.Text = "1";
            }
            else
            {
                // Rows are numbered from 1, so this is the first row of the page. For example,
                // page 3 with 250 rows per page starts at row 501.
                int tPr_ListNo = ((mlNowPage - 1) * mlPage) + 1;
                if (tPr_ListNo > tPr_ListCnt)
                {
                    // After deletions the page can lie past the end, so it is pulled back to the
                    // last page.
                    mlNowPage = (int)Math.Ceiling((double)tPr_ListCnt / mlPage);
                    tPr_ListNo = ((mlNowPage - 1) * mlPage) + 1;
                }

                TextBox_NowPage.Text = mlNowPage + "";
                label_TotalPage.Text = (int)Math.Ceiling((double)tPr_ListCnt / mlPage) + "";
                List<CuttingActionInfoModelWrapper> tPr_CuttingInfo = _PrCuttingDataOutput.GetCuttingActionInfo_No(tPr_ListNo, (uint)mlPage);
                // Sorts ascending by barcode ID, but only within the fetched page.
                tPr_CuttingInfo.Sort(delegate (CuttingActionInfoModelWrapper a, CuttingActionInfoModelWrapper b) { return a.BarcodeID - b.BarcodeID; });
                foreach (CuttingActionInfoModelWrapper tPr_Info in tPr_CuttingInfo)
                {
                    ListViewItem tPr_Item = new ListViewItem(new string[]
                        {
                            tPr_Info.BarcodeID.ToString(),
                            ((tPr_Info.CuttingInfo == 0) ? Localize.LiteralLocalize.getString("CDM_CuttingData_Unsent") : Localize.LiteralLocalize.getString("CDM_CuttingData_Sent")),
                            tPr_Info.CuttingDataReceiveTime,
                            tPr_Info.CuttingDataSendTime,
                            tPr_Info.CutdataFilename
                        }, -1);
                    tPr_Item.StateImageIndex = 0;
                    ListView_CuttingData.Items.Add(tPr_Item);
                    tPr_Info.Dispose();
                }
                tPr_CuttingInfo.Clear();
            }
            foreach (ColumnHeader tPr_Column in ListView_CuttingData.Columns)
            {
                tPr_Column.Width = -2;
            }

            BTN_Previous.Enabled = true;
            BTN_Next.Enabled = true;
            if (mlNowPage == 1)
            {
                BTN_Previous.Enabled = false;
            }
            // On the last page, or past it, Next is disabled.
            if (mlNowPage >= int.Parse(label_TotalPage.Text))
            {
                BTN_Next.Enabled = false;
            }
        }

        /// <summary>
        /// プロッタ情報一覧と接続先情報の再作成
        /// </summary>
        private void Tnt_CD_ReCreateAllPlotterInfoTable()
        {
            List<SettingPlotterModelWrapper> tPr_PlotterInfo = _PrCuttingDataOutput.GetSettingPlotterModel();
            ListView_PlotterInfo.Items.Clear();
            // Device rows are ordered by ascending No.
            tPr_PlotterInfo.Sort(delegate (SettingPlotterModelWrapper a, SettingPlotterModelWrapper b) { return a.No - b.No; });
            foreach (SettingPlotterModelWrapper tPr_Info in tPr_PlotterInfo)
            {
                // The IP column is filled only for TCPIP plotters.
                ListViewItem tPr_Item = new ListViewItem(new string[]
                    {
                        tPr_Info.No.ToString(),
                        tPr_Info.PlotterName,
                        tPr_Info.ModelInfo.ModelName,
                        ((tPr_Info.PlotterModel.DeviceType == ProtterDeviceType.TCPIP) ? ProtterDeviceType.TCPIP.ToString() : ProtterDeviceType.Serial.ToString()),
                        tPr_Info.PlotterModel.PlotterName,
                        (tPr_Info.PlotterModel.DeviceType == ProtterDeviceType.TCPIP) ? tPr_Info.PlotterModel.DeviceName : ""
                    }, -1);
                tPr_Item.StateImageIndex = 0;
                ListView_PlotterInfo.Items.Add(tPr_Item);
                tPr_Info.Dispose();
            }
            tPr_PlotterInfo.Clear();

            foreach (ColumnHeader tPr_Column in ListView_PlotterInfo.Columns)
            {
                tPr_Column.Width = -2;
            }

            // 接続先情報
            CuttingOtherSettingsModelWrapper tPr_OtherSettings = _PrCuttingDataOutput.GetCuttingOtherSettingsModel();
            Txt_PCName.Text = tPr_OtherSettings.DataAccessPCName;
            TextBox_IP.Text = tPr_OtherSettings.DataAccessIP;
            Txt_Port.Text = _PrCuttingDataOutput.GetCuttingDataOutputModel().ServerDataAccessPortNo.ToString();
            if ((Txt_PCName.Text == "") || (TextBox_IP.Text == ""))
            {
                // A port alone would suggest a complete target, so it is blanked.
                Txt_Port.Text = "";
            }
        }
    }
}
