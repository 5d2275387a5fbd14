/*
 * Drives the main window end to end through the Ui helpers: each test starts the server-mode
 * window, talks to it over TCP or by clicking controls, answers the confirmation boxes it raises
 * and closes it again. The App collection makes xUnit run these tests one at a time, which they
 * need because they share the user settings and the servers the window starts.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CuttingDataOutputModuleWrapper;
using CuttingLink.Communication;
using CuttingLink.Properties;
using Xunit;

namespace CuttingLink.Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        [Fact]
        public void ServerWindowServesDataAndAnswersSearchUntilClosed()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                Assert.Equal("Cutting Link - Server", window.Text);
                TabControl tabs = Ui.Find<TabControl>(window, "tabControl1");
                Assert.Equal(new[] { "Data Management", "Cutting Device Manager" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                using (TcpSession tcp = new TcpSession())
                {
                    // An issued ID is one more than the highest issued or stored, so "1" shows the
                    // store starts empty.
                    Assert.Equal("1", tcp.Request("Req_Cutdata_ID"));
                    Assert.Equal("True", tcp.Request("Register_Cutdata_Binary", "1", "DATA-1"));
                    // Reading the ID just registered returns the registered text unchanged.
                    Assert.Equal("DATA-1", tcp.Request("Req_Cutdata", "1"));
                }
                // Search must be answered while the server window is open and no longer once it
                // has closed.
                Assert.True(Ui.SearchAnswered());

                // Cancel keeps the window and both servers.
                Ui.Later(window.Close);
                // Close is passed to Ui.Later because it raises a modal confirmation box; Answer
                // picks Cancel on that box and returns its caption.
                Assert.Equal("Confirmation", await Ui.Answer(DialogResult.Cancel));
                // The box must be gone before the window is checked, or Close could still be
                // running.
                await Ui.Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
                Assert.False(window.IsDisposed);
                Assert.True(Ui.TcpServerRunning());

                await Ui.CloseMain(window);
                // The servers stop after the window closes, so the test polls rather than checking
                // once.
                await Ui.Until(() => !Ui.TcpServerRunning());
                Assert.False(Ui.SearchAnswered());
            });
        }

        [Fact]
        public void SessionEndClosesWithoutAskingAndStopsServers()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                // After message 0x11 reaches the window, Close asks nothing: no Answer is given
                // and the window must still be disposed within 5000 ms.
                Ui.SendMessage(window, 0x11);
                Ui.Later(window.Close);
                await Ui.Until(() => window.IsDisposed, 5000);
                await Ui.Until(() => !Ui.TcpServerRunning());
                Assert.False(Ui.SearchAnswered());
            });
        }

        [Fact]
        public void DataListPagesByChosenSizeAndPullsPageBackAfterDelete()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                // The 100-row choice is also saved to Disp_MaxCutData; with 150 rows this gives
                // two pages, of 100 and 50.
                Ui.Menu(window, "MaxCutDataList_100").PerformClick();
                Assert.Equal(100, Settings.Default.Disp_MaxCutData);
                using (TcpSession tcp = new TcpSession())
                {
                    for (int id = 1; id <= 150; id++)
                    {
                        Assert.Equal("True", tcp.Request("Register_Cutdata_Binary", id.ToString(), "D" + id));
                    }
                }
                ListView list = Ui.Find<ListView>(window, "listView1");
                TextBox page = Ui.Find<TextBox>(window, "textBox_NowPage");
                Label total = Ui.Find<Label>(window, "label_TotalPage");
                Button next = Ui.Find<Button>(window, "BTN_Next");
                Button previous = Ui.Find<Button>(window, "BTN_Previous");
                // Rows registered over TCP appear only after the update menu item.
                Assert.Empty(list.Items);

                Ui.Menu(window, "updateToolStripMenuItem").PerformClick();
                // Column 0 holds barcode IDs in storage order, so page 1 shows IDs 1 to 100.
                Assert.Equal(Enumerable.Range(1, 100).Select(i => i.ToString()), Ui.Column(list, 0));
                Assert.Equal("Unsent", Ui.Rows(list)[0][1]);
                Assert.Equal(new[] { "1", "2" }, new[] { page.Text, total.Text });
                // Previous is off on the first page and Next is off on the last.
                Assert.False(previous.Enabled);
                Assert.True(next.Enabled);

                next.PerformClick();
                Assert.Equal(Enumerable.Range(101, 50).Select(i => i.ToString()), Ui.Column(list, 0));
                Assert.True(previous.Enabled);
                Assert.False(next.Enabled);

                // A typed page 0 is page 1.
                page.Text = "0";
                // Return applies the typed page, and the box is rewritten with the page actually
                // shown.
                Ui.Press(page, Keys.Return);
                Assert.Equal("1", page.Text);
                Assert.Equal(100, list.Items.Count);

                next.PerformClick();
                foreach (ListViewItem item in list.Items)
                {
                    // Deleting all 50 rows of page 2 leaves 100 rows, one page of 100, so the view
                    // is pulled back from page 2 to page 1.
                    item.Selected = true;
                }
                Assert.Equal("Confirmation", await Ui.Click(Ui.Find<Button>(window, "Delete"), DialogResult.OK));
                Assert.Equal(new[] { "1", "1" }, new[] { page.Text, total.Text });
                Assert.Equal(Enumerable.Range(1, 100).Select(i => i.ToString()), Ui.Column(list, 0));
                Assert.False(next.Enabled);
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void DeleteRemovesSelectedRowsAndAllSentRows()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                using (TcpSession tcp = new TcpSession())
                {
                    for (int id = 1; id <= 4; id++)
                    {
                        Assert.Equal("True", tcp.Request("Register_Cutdata_Binary", id.ToString(), "D" + id));
                    }
                    // These two requests make rows 2 and 3 sent, with a non-empty send time in
                    // column 3.
                    Assert.Equal("True", tcp.Request("Req_Cutdata_Sendtime_Update", "2"));
                    Assert.Equal("True", tcp.Request("Req_Cutdata_Sendtime_Update", "3"));
                }
                ListView list = Ui.Find<ListView>(window, "listView1");
                Ui.Menu(window, "updateToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Unsent", "Sent", "Sent", "Unsent" }, Ui.Column(list, 1));
                Assert.Equal("", Ui.Rows(list)[0][3]);
                Assert.NotEqual("", Ui.Rows(list)[1][3]);

                Button delete = Ui.Find<Button>(window, "Delete");
                list.Items[3].Selected = true;
                Assert.Equal("Confirmation", await Ui.Click(delete, DialogResult.Cancel));
                Assert.Equal(4, list.Items.Count);
                // The row is selected again so the OK run does not depend on what the cancelled
                // run left selected.
                list.Items[3].Selected = true;
                Assert.Equal("Confirmation", await Ui.Click(delete, DialogResult.OK));
                Assert.Equal(new[] { "1", "2", "3" }, Ui.Column(list, 0));

                // Rows whose state is not unsent, here 2 and 3, are removed, leaving only row 1.
                Assert.Equal("Confirmation", await Ui.Click(Ui.Find<Button>(window, "Delete_TransmittedData"), DialogResult.OK));
                Assert.Equal(new[] { "1" }, Ui.Column(list, 0));
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void InitialSettingsResetBringsDefaultsBack()
        {
            // Each value saved here differs from its default (1000, True, True), so the reset has
            // something to bring back.
            Settings.Default.Disp_MaxCutData = 250;
            Settings.Default.Operation_Server = false;
            Settings.Default.Disp_InitialForm = false;
            Settings.Default.Save();
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                Ui.Later(Ui.Menu(window, "initialSettingsResetToolStripMenuItem").PerformClick);
                Assert.Equal("Confirmation", await Ui.Answer(DialogResult.OK));
                // The reset happens after the box closes, so the test polls instead of reading at
                // once.
                await Ui.Until(() => Settings.Default.Disp_MaxCutData == 1000);
                Assert.True(Settings.Default.Operation_Server);
                Assert.True(Settings.Default.Disp_InitialForm);
                Assert.Equal("127.0.0.1", Settings.Default.Search_BroadcastAddress);
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void VersionInformationShowsProductVersion()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                Ui.Later(Ui.Menu(window, "versionInfoToolStripMenuItem").PerformClick);
                HelpVersionDialog dialog = await Ui.Ready<HelpVersionDialog>();
                // The expected text is "Version " followed by the assembly file's ProductVersion.
                string version = FileVersionInfo.GetVersionInfo(typeof(CuttingDataManager).Assembly.Location).ProductVersion;
                Assert.Equal("Version " + version, Ui.Find<Label>(dialog, "label_Version").Text);
                Ui.Find<Button>(dialog, "button_OK").PerformClick();
                await Ui.Until(() => !dialog.Visible);
                await Ui.CloseMain(window);
            });
        }

        [Fact]
        public void HiddenModelListShowsSupportedModels()
        {
            Ui.Run(async () =>
            {
                CuttingDataManager window = await Ui.StartMain(true);
                // The model list dialog is opened by the Ctrl+Shift+Alt+M key combination.
                Ui.Later(() => Ui.Shortcut(window, Keys.Control | Keys.Shift | Keys.Alt | Keys.M));
                HelpModelListDialog dialog = await Ui.Ready<HelpModelListDialog>();
                var models = new CuttingDataOutputControlWrapper(true, null, null, "").GetModelNameModel();
                // The expected rows come from a fresh controller; NotEmpty keeps the test from
                // comparing two empty lists.
                Assert.NotEmpty(models);
                Assert.Equal(models.Select(m => new[] { m.ModelName, m.StartVersion }), Ui.Rows(Ui.Find<ListView>(dialog, "listView_ModelList")));
                Ui.Find<Button>(dialog, "button_OK").PerformClick();
                await Ui.Until(() => !dialog.Visible);
                await Ui.CloseMain(window);
            });
        }
    }
}
