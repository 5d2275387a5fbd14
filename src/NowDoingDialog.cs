/*
 * Small busy window shown while the caller does blocking work on the UI thread. The caller shows it
 * with Show(owner), sets Message, does the work and closes it. Setting Message repaints the window
 * at once, since no paint message is processed while the caller blocks.
 */
using System;
using System.Windows.Forms;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class NowDoingDialog : Form
    {
        public NowDoingDialog()
        {
            this.InitializeComponent();

            // InitializeComponent must run first, since it creates the form's caption.
            this.Text = Localize.LiteralLocalize.getString("NDD_Title");
        }

        /// <summary>
        /// 表示するメッセージ
        /// </summary>
        public string Message
        {
            get
            {
                return this.label_Message.Text;
            }
            set
            {
                this.label_Message.Text = value;
                // The caller blocks the UI thread right after this, so the new text is painted
                // now rather than on a later paint message.
                this.Refresh();
            }
        }
    }
}
