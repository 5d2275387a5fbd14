using System.Resources;
using System.Windows.Forms;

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
		/// <summary>
		/// WndProcのオーバーライド
		/// </summary>
		/// <param name="m">メッセージ</param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// フォームのWndProcを実行する。
			base.WndProc(ref m);
		}

	}

}
