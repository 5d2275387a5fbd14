/*
 * Drives the Cutting Device Manager dialog from the main window's menu and checks its two lists.
 * listView2 holds the devices found by search, and listView1 holds the registered ones. Open posts
 * the menu click and awaits the dialog. Add selects one row of the found list by index, types a
 * name and clicks AddItem, then answers the message box and returns its caption. A caption of
 * "Warning" means the add was refused; "Confirmation" means the user was asked to confirm it. Each
 * test starts a server-mode main window, works the dialog, closes it with FormClose and then
 * closes the main window, confirming the exit.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace CuttingLink.Tests
{
    /// <summary>
    /// The Cutting Device Manager as the main window opens it, with the stand-in's devices: COM3,
    /// COM4, 127.0.0.2 and 127.0.0.3 answer with supported models and firmware, 127.0.0.4 with
    /// firmware too old, 127.0.0.5 with a model that is not supported.
    /// </summary>
    [Collection("App")]
    public class PlotterManagementTests
    {
        private static async Task<PlotterManagementDialog> Open(CuttingDataManager window)
        {
            // Posted rather than clicked at once: the click opens the dialog modally, and that
            // dialog's loop must run while this method awaits Ready.
            Ui.Later(Ui.Menu(window, "deviceSettingsToolStripMenuItem").PerformClick);
            return await Ui.Ready<PlotterManagementDialog>();
        }

        private static Task<string> Add(PlotterManagementDialog dialog, string name, int device, DialogResult answer)
        {
            ListView available = Ui.Find<ListView>(dialog, "listView2");
            foreach (ListViewItem item in available.Items)
            {
                // Every row but the one at index device is deselected. So -1, or an index past the
                // end, leaves nothing selected, which the dialog refuses with a warning.
                item.Selected = item.Index == device;
            }
            Ui.Find<TextBox>(dialog, "textBox_PlotterName").Text = name;
            // Ui.Click returns the caption of the message box only after answer has been given and
            // the box has closed.
            return Ui.Click(Ui.Find<Button>(dialog, "AddItem"), answer);
        }

        [Fact]
        public void SearchListsOnlySupportedDevicesWithNewEnoughFirmware()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                PlotterManagementDialog dialog = await Open(window);
                ListView available = Ui.Find<ListView>(dialog, "listView2");
                Assert.Equal(new[] { "ModelA 60", "ModelB 100", "ModelA 130", "ModelB 60" }, Ui.Column(available, 2));
                Assert.Equal(new[] { "Serial", "Serial", "TCPIP", "TCPIP" }, Ui.Column(available, 1));

                TextBox address = Ui.Find<TextBox>(dialog, "textBox_IPAddress");
                Button update = Ui.Find<Button>(dialog, "Btn_ReNew");
                address.Text = "127.0.0.3";
                // With an address typed, Btn_ReNew searches only that address, so the list shrinks
                // to the one device at 127.0.0.3.
                update.PerformClick();
                Assert.Equal(new[] { "ModelB", "TCPIP", "ModelB 60", "127.0.0.3" }, Ui.Rows(available).Single());

                // The device at 127.0.0.4 answers, but its firmware is too old.
                address.Text = "127.0.0.4";
                update.PerformClick();
                // When no device qualifies, the list keeps one row with the message in column 2,
                // and AddItem is disabled so that row cannot be registered.
                Assert.Equal("No devices were found.", Ui.Rows(available).Single()[2]);
                Assert.False(Ui.Find<Button>(dialog, "AddItem").Enabled);

                // An empty address searches everything again, which brings back all four rows and
                // enables AddItem.
                address.Text = "";
                update.PerformClick();
                Assert.Equal(4, available.Items.Count);
                Assert.True(Ui.Find<Button>(dialog, "AddItem").Enabled);
                await Ui.CloseDialog(dialog, "FormClose", window);
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void AddRefusesMissingOrUsedEntriesAndAFullList()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                PlotterManagementDialog dialog = await Open(window);
                ListView registered = Ui.Find<ListView>(dialog, "listView1");

                // Three refusals in turn: an empty name, no selected device (-1), and a valid
                // entry cancelled at the confirmation. All three leave the registered list empty.
                Assert.Equal("Warning", await Add(dialog, "", 0, DialogResult.OK));
                Assert.Equal("Warning", await Add(dialog, "A", -1, DialogResult.OK));
                Assert.Equal("Confirmation", await Add(dialog, "A", 0, DialogResult.Cancel));
                Assert.Empty(registered.Items);

                Assert.Equal("Confirmation", await Add(dialog, "A", 0, DialogResult.OK));
                // A registered row holds the number, name, model family, connection, model with
                // size and address; the address is empty for a serial device. After success the
                // name box is cleared.
                Assert.Equal(new[] { "1", "A", "ModelA", "Serial", "ModelA 60", "" }, Ui.Rows(registered).Single());
                Assert.Equal("", Ui.Find<TextBox>(dialog, "textBox_PlotterName").Text);

                // The name is in use; then the device is registered.
                Assert.Equal("Warning", await Add(dialog, "A", 1, DialogResult.OK));
                // A new name on device 0, which A already holds, is refused as well.
                Assert.Equal("Warning", await Add(dialog, "B", 0, DialogResult.OK));
                Assert.Single(registered.Items);

                Assert.Equal("Confirmation", await Add(dialog, "B", 1, DialogResult.OK));
                Assert.Equal("Confirmation", await Add(dialog, "C", 2, DialogResult.OK));
                Assert.Equal("Confirmation", await Add(dialog, "D", 3, DialogResult.OK));
                // Numbers follow the order of registration, 1 to 4.
                Assert.Equal(new[] { "1", "2", "3", "4" }, Ui.Column(registered, 0));

                // Four is the limit.
                Assert.Equal("Warning", await Add(dialog, "E", 3, DialogResult.OK));
                Assert.Equal(4, registered.Items.Count);
                await Ui.CloseDialog(dialog, "FormClose", window);
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void DeleteRenumbersAndCloseSavesToMainWindow()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                PlotterManagementDialog dialog = await Open(window);
                ListView registered = Ui.Find<ListView>(dialog, "listView1");
                Assert.Equal("Confirmation", await Add(dialog, "P1", 0, DialogResult.OK));
                Assert.Equal("Confirmation", await Add(dialog, "P2", 2, DialogResult.OK));
                Assert.Equal("Confirmation", await Add(dialog, "P3", 3, DialogResult.OK));

                registered.Items[0].Selected = true;
                // Deleting the selected first row after confirmation removes P1, and the remaining
                // rows are renumbered from 1.
                Assert.Equal("Confirmation", await Ui.Click(Ui.Find<Button>(dialog, "DelItem"), DialogResult.OK));
                Assert.Equal(new[] { "1", "2" }, Ui.Column(registered, 0));
                Assert.Equal(new[] { "P2", "P3" }, Ui.Column(registered, 1));

                // FormClose hands the list to the main window. Its listView2 shows the same six
                // columns, with the addresses of the network devices.
                await Ui.CloseDialog(dialog, "FormClose", window);
                ListView devices = Ui.Find<ListView>(window, "listView2");
                Assert.Equal(new[] { "1", "P2", "ModelA", "TCPIP", "ModelA 130", "127.0.0.2" }, Ui.Rows(devices)[0]);
                Assert.Equal(new[] { "2", "P3", "ModelB", "TCPIP", "ModelB 60", "127.0.0.3" }, Ui.Rows(devices)[1]);
                Assert.Equal(2, devices.Items.Count);

                // Reopened, the dialog shows what was saved.
                dialog = await Open(window);
                Assert.Equal(new[] { "P2", "P3" }, Ui.Column(Ui.Find<ListView>(dialog, "listView1"), 1));
                await Ui.CloseDialog(dialog, "FormClose", window);
                await Ui.CloseMain(window);
            });
        }
    }
}
