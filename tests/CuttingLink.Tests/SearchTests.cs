using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CuttingLink.Communication;
using CuttingLink.Properties;
using Xunit;

namespace CuttingLink.Tests
{
    /// <summary>
    /// The server search, with the search address at 127.0.0.1, and the windows that use it.
    /// </summary>
    [Collection("App")]
    public class SearchTests
    {
        [Fact]
        public void SearchFindsThisMachineOnlyWhileAResponderRuns()
        {
            // Nothing answers before a responder starts, so whatever the loop below finds comes
            // from the responder.
            Assert.Empty(UdpSearchServer.SearchServer(""));
            UdpSearchServer responder = new UdpSearchServer();
            // Started, stopped and started again: it answers each time it runs.
            for (int run = 0; run < 2; run++)
            {
                responder.UDPServer_Start();
                try
                {
                    // Once its port is open, a single search finds it, though it looks for requests
                    // only every 100 ms.
                    Assert.True(SpinWait.SpinUntil(Ui.SearchAnswered, 10000));
                    // The answer carries this machine's name and the address it came from.
                    // CUdpServer's own search finds the same responder.
                    UdpSearchServer.ServerInfo found = Assert.Single(UdpSearchServer.SearchServer("127.0.0.1"));
                    Assert.Equal(Environment.MachineName, found.PCName);
                    Assert.Equal("127.0.0.1", found.IP);
                    Assert.Equal("127.0.0.1", Assert.Single(CUdpServer.SearchServer("127.0.0.1")).IP);
                }
                finally
                {
                    // Stopped in finally, so a failed assertion does not leave the port answering
                    // in later tests.
                    responder.UDPServer_Stop();
                }
                // Once stopped, searches go unanswered before the next pass starts it again.
                Assert.False(Ui.SearchAnswered());
            }
        }

        [Fact]
        public void RespondersStopWhenTheSearchPortIsTaken()
        {
            using (Socket holder = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            {
                // An exclusive UDP socket on the search port, bound for any address, takes the
                // port before either responder starts.
                holder.Bind(new IPEndPoint(IPAddress.Any, UdpSearchServer.BROADCASE_PORT));
                UdpSearchServer responder = new UdpSearchServer();
                CUdpServer other = new CUdpServer();
                responder.UDPServer_Start();
                other.UDPServer_Start();
                // Neither responder can bind, so both must leave their running state within 10 s.
                // The socket stays held until then.
                Assert.True(SpinWait.SpinUntil(() => !responder.IsUDPServerRunning() && !other.IsUDPServerRunning(), 10000));
            }
        }

        [Fact]
        public void MainShowsInitialSettingThenTheChosenClientWindow()
        {
            // Main will show the initial settings first and would start in server mode; the first
            // step switches it to client.
            Settings.Default.Disp_InitialForm = true;
            Settings.Default.Operation_Server = true;
            // Main is static and non-public, so it is found by reflection in the program's
            // assembly.
            MethodInfo main = typeof(CuttingDataManager).Assembly.GetType("CuttingLink.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            CuttingDataManager window = null;
            DataAccessSettingsDialog access = null;
            Stopwatch accessReady = new Stopwatch();
            Ui.RunSteps(() => main.Invoke(null, null),
                () =>
                {
                    // Returns false until the initial settings dialog is shown and enabled. Then
                    // it chooses client mode, unticks checkBox_InitialForm and presses OK.
                    InitialSettingDialog setting = Ui.ReadyNow<InitialSettingDialog>();
                    if (setting == null)
                    {
                        return false;
                    }
                    Ui.Find<RadioButton>(setting, "radio_Client").Checked = true;
                    Ui.Find<CheckBox>(setting, "checkBox_InitialForm").Checked = false;
                    Ui.Find<Button>(setting, "BTN_OK").PerformClick();
                    return true;
                },
                () =>
                {
                    // No server is set, so the connection destination settings open by themselves;
                    // once their search has run, OK with nothing chosen stores nothing.
                    access = Ui.ReadyNow<DataAccessSettingsDialog>();
                    if (access == null)
                    {
                        // The stopwatch restarts whenever the dialog is not ready. The step
                        // therefore acts only after 300 ms of unbroken readiness, which is time
                        // for the dialog's search to run; with 50 ms ticks that is about the
                        // seventh tick.
                        accessReady.Reset();
                        return false;
                    }
                    accessReady.Start();
                    if (accessReady.ElapsedMilliseconds < 300)
                    {
                        return false;
                    }
                    // Client mode has been stored. The title and tabs are those of the client
                    // window, with Connection destination (index 1) selected.
                    Assert.False(Settings.Default.Operation_Server);
                    Assert.True(Settings.Default.Disp_InitialForm);
                    window = Application.OpenForms.OfType<CuttingDataManager>().Single();
                    Assert.Equal("Cutting Link - Client", window.Text);
                    TabControl tabs = Ui.Find<TabControl>(window, "tabControl1");
                    Assert.Equal(new[] { "Cutting Device Manager", "Connection destination" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                    Assert.Equal(1, tabs.SelectedIndex);
                    Ui.Find<Button>(access, "button_OK").PerformClick();
                    return true;
                },
                () =>
                {
                    // Waits until the settings dialog has closed and the main window is ready
                    // again.
                    if (access.Visible || Ui.ReadyNow<CuttingDataManager>() == null)
                    {
                        return false;
                    }
                    // With no server chosen, no PC name is stored, and the client window runs no
                    // TCP server on the port.
                    Assert.Equal("", Ui.Find<TextBox>(window, "textBox_PCName").Text);
                    Assert.False(Ui.TcpServerRunning());
                    // The close is posted, so this step returns and the next one can answer the
                    // exit confirmation from the timer.
                    window.BeginInvoke((Action)window.Close);
                    return true;
                },
                () =>
                {
                    // The message box is found by its type name. Setting its DialogResult closes
                    // it, which lets Main return and the thread end.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                    {
                        return false;
                    }
                    Assert.Equal("Confirmation", box.Text);
                    box.DialogResult = DialogResult.OK;
                    return true;
                });
        }

        [Fact]
        public void InitialSettingAsksBeforeServerWhileOneAnswers()
        {
            // Starts from client mode with the initial form shown; client is the option the dialog
            // preselects.
            Settings.Default.Operation_Server = false;
            Settings.Default.Disp_InitialForm = true;
            // The responder answers the search, so choosing server mode asks for confirmation
            // first.
            using (new PromptResponder())
            {
                Ui.Run(async () =>
                {
                    // Shown modally from the loop, so the body can await it and work in it.
                    Ui.Later(() => new InitialSettingDialog().ShowDialog());
                    InitialSettingDialog dialog = await Ui.Ready<InitialSettingDialog>();
                    Assert.True(Ui.Find<RadioButton>(dialog, "radio_Client").Checked);
                    Ui.Find<RadioButton>(dialog, "radio_Server").Checked = true;
                    Button ok = Ui.Find<Button>(dialog, "BTN_OK");

                    // Cancelling the confirmation keeps the dialog open and stores nothing.
                    Assert.Equal("Confirmation", await Ui.Click(ok, DialogResult.Cancel));
                    Assert.True(dialog.Visible);
                    Assert.False(Settings.Default.Operation_Server);
                    Assert.True(Settings.Default.Disp_InitialForm);

                    // Answering OK closes the dialog, stores server mode and turns off
                    // Disp_InitialForm.
                    Assert.Equal("Confirmation", await Ui.Click(ok, DialogResult.OK));
                    await Ui.Until(() => !dialog.Visible);
                    Assert.True(Settings.Default.Operation_Server);
                    Assert.False(Settings.Default.Disp_InitialForm);
                });
            }
        }

        [Fact]
        public void ConnectionSettingsStoreTheChosenServerForTheClientWindow()
        {
            using (new PromptResponder())
            {
                Ui.Run(async () =>
                {
                    // No server is set, so the connection destination settings open by themselves.
                    CuttingDataManager window = new CuttingDataManager(false);
                    Ui.Later(window.Show);
                    DataAccessSettingsDialog access = await Ui.Ready<DataAccessSettingsDialog>();
                    ListView servers = Ui.Find<ListView>(access, "listView_ServerList");
                    // The dialog's own search lists this machine, by name and address, as its only
                    // row.
                    Assert.Equal(new[] { Environment.MachineName, "127.0.0.1" }, Ui.Rows(servers).Single());

                    Ui.Find<TextBox>(access, "textBox_IPAddress").Text = "127.0.0.1";
                    // Searching the typed address gives the same single row.
                    Ui.Find<Button>(access, "button_ReNew").PerformClick();
                    Assert.Equal(new[] { Environment.MachineName, "127.0.0.1" }, Ui.Rows(servers).Single());

                    servers.Items[0].Selected = true;
                    // OK with a row selected passes its name and address to the main window, which
                    // also shows the TCP port in Ui.TcpPort.
                    await Ui.CloseDialog(access, "button_OK", window);
                    Assert.Equal(Environment.MachineName, Ui.Find<TextBox>(window, "textBox_PCName").Text);
                    Assert.Equal("127.0.0.1", Ui.Find<TextBox>(window, "textBox_IP").Text);
                    Assert.Equal(Ui.TcpPort.ToString(), Ui.Find<TextBox>(window, "textBox_Port").Text);
                    await Ui.CloseMain(window);
                });
            }
        }
    }
}
