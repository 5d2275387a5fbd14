/*
 * Loads the saved server/client mode into the radio buttons, shows localized captions, and on OK
 * saves the mode and the show-again flag to user settings before closing. Picking Server while a
 * network search finds an answering server asks first; Cancel keeps the dialog open and saves
 * nothing.
 */
using System;
using System.Windows.Forms;
using CuttingLinkLocalizer;

namespace CuttingLink
{
    public partial class InitialSettingDialog : Form
    {
        public InitialSettingDialog()
        {
            this.InitializeComponent();

            // InitializeComponent must run first, since it creates these controls.
            this.Text = Localize.LiteralLocalize.getString("ISD_Title");
            this.groupBox1.Text = Localize.LiteralLocalize.getString("ISD_Mode_Title");
            this.radio_Server.Text = Localize.LiteralLocalize.getString("ISD_Mode_Server");
            this.radio_Client.Text = Localize.LiteralLocalize.getString("ISD_Mode_Client");
            this.checkBox_InitialForm.Text = Localize.LiteralLocalize.getString("ISD_ShowAgain_Msg");
            this.BTN_OK.Text = Localize.LiteralLocalize.getString("ISD_Btn_OK");
        }


        private void InitialSettingDialog_Load(object sender, EventArgs e)
        {
            Boolean server = Properties.Settings.Default.Operation_Server;
            // Both buttons are set so the saved mode replaces the designer's Server default.
            this.radio_Server.Checked = server;
            this.radio_Client.Checked = !server;
        }

        private void InitialSettingDialog_Shown(object sender, EventArgs e)
        {
            this.BTN_OK.Focus();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // The search runs only for Server, so choosing Client never waits on it.
            if (this.radio_Server.Checked == true && CuttingLink.Communication.UdpSearchServer.SearchServer("").Count > 0)
            {
               // Button2 makes Cancel the default answer.
               if (MessageBox.Show(Localize.MessageLocalize.getString("Message_Already_Server_Running"), Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
               {
                   return;
               }
            }
            Properties.Settings.Default.Operation_Server = this.radio_Server.Checked;
            // Inverted: a ticked box stores false.
            Properties.Settings.Default.Disp_InitialForm = (this.checkBox_InitialForm.Checked == true) ? false : true;

            // Without Save, the choices last only for this run.
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
