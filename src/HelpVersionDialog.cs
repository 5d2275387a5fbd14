/*
 * Help > Version Information. Shows the program's name and the product version of the running
 * assembly; OK closes the dialog.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CuttingDataOutputModuleWrapper;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class HelpVersionDialog : Form
    {
        /// <summary>
        /// バージョン情報画面
        /// </summary>
        /// <param name="cuttingDataOutputControl">The main window's wrapper, taken like the other
        /// dialogs; the version shown is the running program's own.</param>
        public HelpVersionDialog(CuttingDataOutputControlWrapper cuttingDataOutputControl)
        {
            this.InitializeComponent();

            // InitializeComponent must run first, since it creates these controls.
            this.Text = Localize.LiteralLocalize.getString("HVD_Title");
            this.label_ProductName.Text = Localize.LiteralLocalize.getString("HVD_ProductName");

            // 実行アセンブリのバージョン情報を取得
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            this.label_Version.Text = Localize.LiteralLocalize.getString("HVD_Version_Label") + " " + fileVersionInfo.ProductVersion;

            this.button_OK.Text = Localize.LiteralLocalize.getString("HVD_Btn_OK");
        }

        /// <summary>
        /// バージョン情報画面の「OK」ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
