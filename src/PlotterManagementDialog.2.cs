using CuttingDataOutputModuleWrapper;
using CuttingLinkLocalizer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CuttingLink
{
    public partial class PlotterManagementDialog : Form
    {
        private CuttingDataOutputControlWrapper _CuttingDataOutputControl = null;
        private List<SettingPlotterModelWrapper> PlotterInfoList;
        private List<DeviceModelWrapper> _PlotterModelList = null;

        public PlotterManagementDialog(CuttingDataOutputControlWrapper cuttingDataOutputControl)
        {
            this._CuttingDataOutputControl = cuttingDataOutputControl;

            InitializeComponent();
            // Localized texts replace the designer's default captions.
            this.Text = Localize.LiteralLocalize.getString("PMD_Title");

            this.No.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_No");
            this.PlotterName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_PlotterName");
            this.ModelName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_ModelName");
            this.Port.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_Port");
            this.DeviceName.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_DeviceName");
            this.DeviceIP.Text = Localize.LiteralLocalize.getString("PMD_SettingDeviceList_IPAddress");
            this.DelItem.Text = Localize.LiteralLocalize.getString("PMD_Btn_Delete");

            this.label1.Text = Localize.LiteralLocalize.getString("PMD_Available_Plotters_Label");
            this.ModelName_Add.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_ModelName");
            this.Port_Add.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_Port");
            this.DeviceName_Add.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_DeviceName");
            this.DeviceName_IP.Text = Localize.LiteralLocalize.getString("PMD_AvailablePlottersList_IPAddress");
            this.label_IPUpdate.Text = Localize.LiteralLocalize.getString("PMD_IP_Update_Label");
            this.Btn_ReNew.Text = Localize.LiteralLocalize.getString("PMD_Btn_Update");

            this.label2.Text = Localize.LiteralLocalize.getString("PMD_Plotter_Name_Label");
            this.AddItem.Text = Localize.LiteralLocalize.getString("PMD_Btn_Add");
            this.FormClose.Text = Localize.LiteralLocalize.getString("PMD_Btn_Close");
        }

        private void PlotterManagementDialog_Load(object sender, EventArgs e)
        {
            // Device search is slow, so it runs in Shown, after the dialog is visible, instead of
            // in Load.
            this.Shown += new EventHandler(this.PlotterManagementDialog_Shown);
            this.Form_Init();
        }

        private void Form_Init()
        {
            this.listView1.Items.Clear();
            foreach (ColumnHeader column in this.listView1.Columns)
            {
                // A width of -2 sizes each column to fit both its header and its contents.
                column.Width = -2;
            }
            this.listView2.Items.Clear();
            foreach (ColumnHeader column in this.listView2.Columns)
            {
                column.Width = -2;
            }
        }

        private void PlotterManagementDialog_Shown(object sender, EventArgs e)
        {
            // Unsubscribes so the search runs only on the first showing.
            this.Shown -= new EventHandler(this.PlotterManagementDialog_Shown);
            // Paints the form before the blocking search below.
            this.Refresh();

            // Blocks input to this form while the busy dialog is up.
            this.Enabled = false;
            NowDoingDialog ndDialog = new NowDoingDialog();
            ndDialog.Show(this);
            ndDialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Preparing");

            // Stops plotter control before the status queries made while building the list.
            this._CuttingDataOutputControl.PlotterControlStop();
            this.Form_ReView(true);
            this.Create_PlotterList();

            // Lets pending paint messages run before the busy dialog closes.
            Application.DoEvents();
            Thread.Sleep(100);
            ndDialog.Close();
            this.Activate();
            this.Enabled = true;
        }

        private void Form_ReView(bool first)
        {
            this.listView1.Items.Clear();

            // Loads from the control only when the dialog opens. Later calls redraw the in-memory
            // list, so unsaved adds and deletes stay visible.
            if (first)
            {
                PlotterInfoList = this._CuttingDataOutputControl.GetSettingPlotterModel();
            }

            PlotterInfoList.Sort((a, b) => a.No - b.No);

            foreach (var item in PlotterInfoList)
            {
                // The IP column is filled only for LAN entries.
                ListViewItem lv = new ListViewItem(new string[] { item.No.ToString(), item.PlotterName, item.ModelInfo.ModelName, item.PlotterModel.DeviceType == ProtterDeviceType.LAN ? ProtterDeviceType.LAN.ToString() : ProtterDeviceType.USB.ToString(), item.PlotterModel.PlotterName, item.PlotterModel.DeviceType == ProtterDeviceType.LAN ? item.PlotterModel.DeviceName : "" });
                lv.StateImageIndex = 0;
                this.listView1.Items.Add(lv);
            }
            foreach (ColumnHeader column in this.listView1.Columns)
            {
                column.Width = -2;
            }

            // Add stays enabled at exactly the limit; AddItem_Click shows the warning in that
            // case.
            if (this.listView1.Items.Count > this._CuttingDataOutputControl.GetCuttingDataOutputModel().MaxConnectableNumber)
            {
                this.AddItem.Enabled = false;
            }
            else
            {
                this.AddItem.Enabled = true;
            }
        }

        private void Create_PlotterList()
        {
            this.listView2.Items.Clear();
            this.listView2.Refresh();

            if (this._PlotterModelList == null)
            {
                this._PlotterModelList = new List<DeviceModelWrapper>();
            }
            this._PlotterModelList.Clear();

            // Undoes the disabling left by an earlier "not found" placeholder. This also overrides
            // the limit-based state from Form_ReView, which is why AddItem_Click repeats the limit
            // check.
            this.listView2.Enabled = true;
            this.textBox_PlotterName.Enabled = true;
            this.AddItem.Enabled = true;

            // USB, LAN
            var usbPlotters = this._CuttingDataOutputControl.GetPlotterList(ProtterDeviceType.USB);
            var lanPlotters = this._CuttingDataOutputControl.GetPlotterList(ProtterDeviceType.LAN);
            var modelList = this._CuttingDataOutputControl.GetModelNameModel();

            if (usbPlotters != null && usbPlotters.Count > 0)
            {
                foreach (var item in usbPlotters)
                {
                    // The model name is the text before the first space. For example, "ABC 123"
                    // gives "ABC".
                    var modelname = item.PlotterName.Split(' ');
                    var model = modelList.Where(s => s.ModelName == modelname[0]).FirstOrDefault();

                    // Remove unsupported models and FW version
                    if (model != null && FW_Version_Check(ProtterDeviceType.USB, item.DeviceName, item.PlotterName, model))
                    {
                        ListViewItem lv = new ListViewItem(new string[] { modelname[0], ProtterDeviceType.USB.ToString(), item.PlotterName, "" });
                        lv.StateImageIndex = 0;
                        this.listView2.Items.Add(lv);
                        // _PlotterModelList holds exactly the devices shown in listView2, so
                        // Add_Plotter can find the selected one.
                        this._PlotterModelList.Add(item);
                    }
                }
            }
            if (lanPlotters != null && lanPlotters.Count > 0)
            {
                foreach (var item in lanPlotters)
                {
                    var modelname = item.PlotterName.Split(' ');
                    var model = modelList.Where(s => s.ModelName == modelname[0]).FirstOrDefault();

                    // Remove unsupported models and FW version
                    if (model != null && FW_Version_Check(ProtterDeviceType.LAN, item.DeviceName, item.PlotterName, model))
                    {
                        // For LAN devices, DeviceName fills the IP address column.
                        ListViewItem lv = new ListViewItem(new string[] { modelname[0], ProtterDeviceType.LAN.ToString(), item.PlotterName, item.DeviceName });
                        lv.StateImageIndex = 0;
                        this.listView2.Items.Add(lv);
                        this._PlotterModelList.Add(item);
                    }
                }
            }

            // No devices were found
            if (this.listView2.Items.Count <= 0)
            {
                // Placeholder row. The list, name box and Add are disabled so the placeholder can
                // never be registered.
                ListViewItem lv = new ListViewItem(new string[] { "", "", Localize.MessageLocalize.getString("Message_Searching_NotFound"), "" });
                lv.StateImageIndex = 0;
                this.listView2.Items.Add(lv);
                this.listView2.Enabled = false;
                this.textBox_PlotterName.Enabled = false;
                this.AddItem.Enabled = false;
            }

            //Adjust the column width
            foreach (ColumnHeader column in this.listView2.Columns)
            {
                column.Width = -2;
            }
        }

        /// <summary>
        /// Searches only the given address over LAN; USB plotters are not listed in this mode.
        /// </summary>
        private void Create_PlotterList_SetIP(string ipAddress)
        {
            this.listView2.Items.Clear();
            this.listView2.Refresh();

            if (this._PlotterModelList == null)
            {
                this._PlotterModelList = new List<DeviceModelWrapper>();
            }
            this._PlotterModelList.Clear();

            this.listView2.Enabled = true;
            this.textBox_PlotterName.Enabled = true;
            this.AddItem.Enabled = true;

            // LAN
            var lanPlotters = this._CuttingDataOutputControl.GetPlotterList_IP(ipAddress);
            var modelList = this._CuttingDataOutputControl.GetModelNameModel();

            if (lanPlotters != null && lanPlotters.Count > 0)
            {
                foreach (var item in lanPlotters)
                {
                    var modelname = item.PlotterName.Split(' ');
                    var model = modelList.Where(s => s.ModelName == modelname[0]).FirstOrDefault();

                    // Remove unsupported models and FW version
                    if (model != null && FW_Version_Check(ProtterDeviceType.LAN, item.DeviceName, item.PlotterName, model))
                    {
                        ListViewItem lv = new ListViewItem(new string[] { modelname[0], ProtterDeviceType.LAN.ToString(), item.PlotterName, item.DeviceName });
                        lv.StateImageIndex = 0;
                        this.listView2.Items.Add(lv);
                        this._PlotterModelList.Add(item);
                    }
                }
            }

            // No devices were found
            if (this.listView2.Items.Count <= 0)
            {
                ListViewItem lv = new ListViewItem(new string[] { "", "", Localize.MessageLocalize.getString("Message_Searching_NotFound"), "" });
                lv.StateImageIndex = 0;
                this.listView2.Items.Add(lv);
                this.listView2.Enabled = false;
                this.textBox_PlotterName.Enabled = false;
                this.AddItem.Enabled = false;
            }

            //Adjust the column width
            foreach (ColumnHeader column in this.listView2.Columns)
            {
                column.Width = -2;
            }
        }

        /// <summary>
        /// Reads the plotter's status bytes and accepts it only if the firmware version found there
        /// is at least the model's StartVersion. The version text is VersionSize ASCII bytes
        /// starting at VersionOffset. For example, with offset 4 and size 5, the status must hold
        /// at least 9 bytes, and "1.2.3" passes against a StartVersion of "1.2.0".
        /// </summary>
        private bool FW_Version_Check(ProtterDeviceType dType, string deviceName, string plotterName, ModelNameModelWrapper modelNameModel)
        {
            bool result = false;

            var deviceStatus = this._CuttingDataOutputControl.GetPlotterStatus(dType, deviceName, plotterName);

            // A status too short to hold the whole version field counts as unsupported rather than
            // throwing.
            if (deviceStatus.Count >= modelNameModel.VersionOffset + modelNameModel.VersionSize)
            {
                byte[] fwVersion = new byte[modelNameModel.VersionSize];

                deviceStatus.CopyTo(modelNameModel.VersionOffset, fwVersion, 0, modelNameModel.VersionSize);

                var fwVersion_S = Encoding.ASCII.GetString(fwVersion);

                // Version needs two to four numeric parts, so unparsable text in either the
                // firmware field or StartVersion is caught and yields false.
                try
                {
                    Version ver1 = new Version(modelNameModel.StartVersion);
                    Version ver2 = new Version(fwVersion_S);

                    if (ver2.CompareTo(ver1) >= 0)
                    {
                        result = true;
                    }
                }
                catch
                {

                }
            }

            return result;
        }

        /// <summary>
        /// Runs on every close, including the window's close box, and writes the whole in-memory
        /// list, with all confirmed adds and deletes.
        /// </summary>
        private void PlotterManagementDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Enabled = false;
            NowDoingDialog ndDialog = new NowDoingDialog();
            ndDialog.Show(this);
            ndDialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Saving");

            this._CuttingDataOutputControl.SetSettingPlotterModelList(PlotterInfoList);

            Application.DoEvents();
            Thread.Sleep(100);
            ndDialog.Close();
            this.Enabled = true;
        }

        private void AddItem_Click(object sender, EventArgs e)
        {
            // Hard limit for adding. For example, with MaxConnectableNumber 4 and 4 registered, a
            // warning is shown and nothing is added.
            if (this.PlotterInfoList.Count >= this._CuttingDataOutputControl.GetCuttingDataOutputModel().MaxConnectableNumber)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoMore_Registered"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this.Add_Plotter();
            this.Form_ReView(false);
        }

        private void Add_Plotter()
        {
            if (this.textBox_PlotterName.Text == "")
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoPlotterName"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.listView2.SelectedItems.Count == 0)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_NoPlotterSelect"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Names entered by the user must be unique, compared case-sensitively.
            if (this.PlotterInfoList.Where(s => s.PlotterName == this.textBox_PlotterName.Text).FirstOrDefault() != null)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_PlotterName_AlreadyUsed"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // One physical plotter may be registered only once; its device name is compared
            // ignoring case.
            if (this.PlotterInfoList.Where(s => string.Compare(s.PlotterModel.PlotterName, this.listView2.SelectedItems[0].SubItems[2].Text, true) == 0).FirstOrDefault() != null)
            {
                MessageBox.Show(Localize.MessageLocalize.getString("Message_AvailablePlotter_AlreadyUsed"), Localize.MessageLocalize.getString("MessageBoxCaption_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The default button is Cancel, so pressing Enter does not add the plotter.
            if (MessageBox.Show(Localize.MessageLocalize.getString("Message_Save_Settings"), Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            var listViewItem = this.listView2.SelectedItems[0];
            var modelName = listViewItem.SubItems[0].Text;
            var port = listViewItem.SubItems[1].Text;
            var deviceName = listViewItem.SubItems[2].Text;

            SettingPlotterModelWrapper model = new SettingPlotterModelWrapper();
            model.PlotterName = this.textBox_PlotterName.Text;
            model.ModelInfo = this._CuttingDataOutputControl.GetModelNameModel().Where(s => s.ModelName == modelName).FirstOrDefault();
            // Matches the chosen row by device name and port text, so a USB and a LAN plotter with
            // the same name resolve to the right one.
            model.PlotterModel = this._PlotterModelList.Where(s => s.PlotterName == deviceName && (s.DeviceType == ProtterDeviceType.LAN ? ProtterDeviceType.LAN.ToString() : ProtterDeviceType.USB.ToString()) == port).FirstOrDefault();
            model.PlotterModel.DeviceType = model.PlotterModel.DeviceType;

            // Form_ReView keeps the list sorted by No and deletes renumber it from 1, so the last
            // entry holds the highest No. For example, Nos 1, 2, 3 give 4.
            if (this.PlotterInfoList == null || this.PlotterInfoList.Count() == 0)
            {
                model.No = 1;
            }
            else
            {
                model.No = this.PlotterInfoList.Last().No + 1;
            }

            this.PlotterInfoList.Add(model);

            // Cleared only after a successful add, so a rejected name stays for editing.
            this.textBox_PlotterName.Text = "";
        }

        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Delete is usable only while a registered row is selected.
            this.DelItem.Enabled = e.IsSelected;
        }

        private void DelItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            var listViewItem = listView1.SelectedItems[0];

            if (MessageBox.Show(Localize.MessageLocalize.getString("Message_Delete_Settings"), Localize.MessageLocalize.getString("MessageBoxCaption_Confirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Rows are matched by the No shown in the first column.
                this.PlotterInfoList.RemoveAll(s => s.No.ToString() == listViewItem.Text);

                // Renumber so Nos stay contiguous from 1. For example, deleting 2 from 1, 2, 3
                // leaves 1, 2.
                this.PlotterInfoList.Sort((a, b) => a.No - b.No);

                var no = 1;
                foreach (var item in PlotterInfoList)
                {
                    item.No = no;
                    no += 1;
                }

                this.Form_ReView(false);
                // Form_ReView rebuilt the rows, so nothing is selected any more.
                this.DelItem.Enabled = false;
            }
        }

        private void Btn_ReNew_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            NowDoingDialog ndDialog = new NowDoingDialog();
            ndDialog.Show(this);
            ndDialog.Message = Localize.MessageLocalize.getString("MessageBoxMsg_Searching");

            // A non-empty IP box limits the search to that address; an empty box searches USB and
            // LAN.
            if (textBox_IPAddress.Text != "")
            {
                this.Create_PlotterList_SetIP(textBox_IPAddress.Text);
            }
            else
            {
                this.Create_PlotterList();
            }

            Application.DoEvents();
            Thread.Sleep(100);
            ndDialog.Close();
            this.Activate();
            this.Enabled = true;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

}
