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
		/// セッション終了要求のメッセージ
		/// </summary>
		private const int WM_QUERYENDSESSION = 0x11;
		/// <summary>
		/// セッション終了中（終了確認を出さない）
		/// </summary>
		private bool mlSystemShutdown = false;

		/// <summary>
		/// WndProcのオーバーライド
		/// </summary>
		/// <param name="m">メッセージ</param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Set before base handling, so the FormClosing raised at session end skips the exit
			// confirmation.
			if (m.Msg == WM_QUERYENDSESSION)
			{
				mlSystemShutdown = true;
			}
			// フォームのWndProcを実行する。
			base.WndProc(ref m);
		}

	}

}
