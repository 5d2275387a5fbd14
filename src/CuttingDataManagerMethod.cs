/*
 * Shared helpers for the main window: one empties both lists and the connection fields and sizes
 * their columns, the other loads the saved list size and checks the matching menu entry.
 */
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
    }
}
