/*
 * Help > Model List. Lists each cutting plotter model the CuttingDataOutputControlWrapper knows,
 * with the lowest firmware version it supports; OK closes the dialog.
 */
using System;
using System.Windows.Forms;
using CuttingDataOutputModuleWrapper;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class HelpModelListDialog : Form
    {
        /// <summary>
        /// 機種一覧の取得元
        /// </summary>
        private CuttingDataOutputControlWrapper cuttingDataOutputControl;

        public HelpModelListDialog(CuttingDataOutputControlWrapper cuttingDataOutputControl)
        {
            this.cuttingDataOutputControl = cuttingDataOutputControl;
            this.InitializeComponent();

            // InitializeComponent must run first, since it creates these controls.
            this.Text = Localize.LiteralLocalize.getString("HMLD_Title");
            this.columnHeader_ModelList_ModelName.Text = Localize.LiteralLocalize.getString("HMLD_ModelList_ModelName");
            this.columnHeader_ModelList_StartVersion.Text = Localize.LiteralLocalize.getString("HMLD_ModelList_StartVersion");
            this.button_OK.Text = Localize.LiteralLocalize.getString("HMLD_Btn_OK");
        }

        /// <summary>
        /// 機種一覧画面ロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpModelListDialog_Load(object sender, EventArgs e)
        {
            this.listView_ModelList.Items.Clear();
            foreach (ModelNameModelWrapper model in this.cuttingDataOutputControl.GetModelNameModel())
            {
                // StartVersion is the lowest firmware version the model supports.
                this.listView_ModelList.Items.Add(new ListViewItem(new string[] { model.ModelName, model.StartVersion }));
            }
            foreach (ColumnHeader ch in this.listView_ModelList.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// 機種一覧画面の「OK」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
