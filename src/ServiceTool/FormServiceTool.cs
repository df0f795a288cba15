/*
 * Connects to the fiscal device and keeps that link in Program.fp, which the tabs use. Each
 * connect first writes the strip's fields to Settings.Default, because the connect code reads its
 * port, baud, IP and TCP port from there. Over TCP, FPTcpServ raises Connected and Disconnected,
 * and both are posted to the UI thread with BeginInvoke. SetLink and DropLink then swap or clear
 * the driver, and ShowState turns the buttons on or off from Program.fp and tcp.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Normevio;
using Normevio.ServiceTool;
using ServiceTool.Controls;
using ServiceTool.Properties;

namespace ServiceTool
{
    /// <summary>
    /// The main window: the connection strip above the tabs. The fiscal device is reached over a
    /// serial port, over TCP with the PC as client, or over TCP with the PC listening for it.
    /// </summary>
    public partial class FormServiceTool : Form
    {
        /// <summary>
        /// Set by the constructor, so it refers to the last window created.
        /// </summary>
        public static FormServiceTool inst;

        /// <summary>
        /// Non-null from ConnectTcp until StopTcp, even while no device is connected yet; this
        /// keeps both connect buttons off.
        /// </summary>
        private FPTcpServ tcp;
        /// <summary>
        /// The socket behind the current Program.fp, so that a repeated Connected or a Disconnected
        /// for another socket can be ignored.
        /// </summary>
        private Socket linkSocket;

        public FormServiceTool()
        {
            inst = this;
            InitializeComponent();
            // Read once, so a port added later can only be typed into the box.
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            // The data source must be set before LoadSettings, or SelectedItem could not be set to
            // the saved value.
            cbStartByte.DataSource = Enum.GetValues(typeof(FPStartByte));
            cbKind.Items.AddRange(new object[] { "BB", "Matr" });
            LoadSettings();
            // The driver and the tabs read these settings, so a change acts at once.
            cbKind.SelectedIndexChanged += (s, e) => Settings.Default.IsMatr = cbKind.SelectedIndex == 1;
            cbStartByte.SelectedIndexChanged += (s, e) => Settings.Default.StartByte = (int)(FPStartByte)cbStartByte.SelectedItem;
            ShowState("Not connected.");
        }

        private void LoadSettings()
        {
            Settings s = Settings.Default;
            // Mono saves a setting that was never set as empty, so all of them are set once.
            foreach (System.Configuration.SettingsProperty p in s.Properties)
                s[p.Name] = s[p.Name];
            cbPort.Text = s.Port;
            tbBaud.Text = s.Baud.ToString();
            tbIP.Text = s.IP;
            tbTCP.Text = s.TCP.ToString();
            chPcClient.Checked = s.IsPcClient;
            cbStartByte.SelectedItem = (FPStartByte)s.StartByte;
            cbKind.SelectedIndex = s.IsMatr ? 1 : 0;
            chTurkish.Checked = s.Turkish;
        }

        private void SaveSettings()
        {
            Settings s = Settings.Default;
            s.Port = cbPort.Text;
            // int.Parse throws on text that is not a number. The connect buttons then show it as a
            // connection error, and closing ignores it.
            s.Baud = int.Parse(tbBaud.Text);
            s.IP = tbIP.Text;
            s.TCP = int.Parse(tbTCP.Text);
            s.IsPcClient = chPcClient.Checked;
            s.StartByte = (int)(FPStartByte)cbStartByte.SelectedItem;
            s.IsMatr = cbKind.SelectedIndex == 1;
            s.Turkish = chTurkish.Checked;
            s.Save();
        }

        private void ShowState(string text)
        {
            lblState.Text = Turkish.Tr(text);
            bool linked = Program.fp != null;
            // For example, with a listener running and no device yet, Program.fp is null and tcp
            // is not, so Serial and TCP are off and Disconnect is on.
            butSerial.Enabled = butTcp.Enabled = !linked && tcp == null;
            butDisconnect.Enabled = linked || tcp != null;
            ucGmp3Couple.EnableDisableSale(linked);
        }

        public void ConnectSerial()
        {
            SaveSettings();
            SetLink(new FPPort(Settings.Default.Port, Settings.Default.Baud), null);
        }

        /// <summary>
        /// As client the link is made here; as server the device connects in later.
        /// </summary>
        public void ConnectTcp()
        {
            SaveSettings();
            // The handlers are subscribed before Connect or Listen, so a device that connects at
            // once is not missed.
            tcp = new FPTcpServ();
            tcp.Connected += tcp_Connected;
            tcp.Disconnected += tcp_Disconnected;
            try
            {
                if (Settings.Default.IsPcClient)
                {
                    IPAddress ip = IPAddress.Parse(Settings.Default.IP);
                    if (!tcp.Connect(ip, Settings.Default.TCP, 3000))
                        throw new Exception("Can not connect to " + ip + ":" + Settings.Default.TCP + ".");
                }
                else
                {
                    tcp.Listen(Settings.Default.TCP);
                    ShowState("Waiting for the device on TCP port " + Settings.Default.TCP + "...");
                }
            }
            catch
            {
                // Clears the half-made TCP object so the buttons come back; the button handler
                // shows the message.
                StopTcp();
                throw;
            }
        }

        private void tcp_Connected(object sender, Socket clientSock)
        {
            BeginInvoke(new Action(() => SetLink(null, clientSock)));
        }

        private void tcp_Disconnected(object sender, Socket clientSock)
        {
            BeginInvoke(new Action(() =>
            {
                if (clientSock != linkSocket)
                    return;
                // As client the TCP object is gone with the link. As server it keeps listening,
                // and the message says so because tcp is still set.
                if (Settings.Default.IsPcClient)
                    StopTcp();
                DropLink(tcp != null ? "Device disconnected. Waiting for the device..." : "Device disconnected.");
            }));
        }

        /// <summary>
        /// Makes the new link the driver's; a socket already in use is left as it is.
        /// </summary>
        private void SetLink(FPPort port, Socket socket)
        {
            if (socket != null)
            {
                // The same socket reported twice keeps the driver it has.
                if (socket == linkSocket)
                    return;
                // When another device connects to the listener, the old driver's port is closed
                // before it is replaced.
                if (Program.fp != null)
                    Program.fp.port.Close();
                linkSocket = socket;
                port = new FPPort(socket);
            }
            Program.fp = new FP(port);
            ShowState(port.IsWorkingOnSerial ? "Connected to " + Settings.Default.Port + "." : "Connected over TCP.");
        }

        private void DropLink(string state)
        {
            if (Program.fp != null)
            {
                try
                {
                    // Errors on close are ignored, so the state is always reset.
                    Program.fp.port.Close();
                }
                catch
                {
                }
                Program.fp = null;
            }
            linkSocket = null;
            ShowState(state);
        }

        private void StopTcp()
        {
            if (tcp == null)
                return;
            try
            {
                tcp.Stop();
            }
            catch
            {
            }
            // Disposed and cleared even when Stop threw.
            tcp.Dispose();
            tcp = null;
        }

        public void Disconnect()
        {
            StopTcp();
            // StopTcp runs first so that ShowState inside DropLink sees tcp as null and turns the
            // connect buttons back on.
            DropLink("Not connected.");
        }

        private void butSerial_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectSerial();
            }
            catch (Exception ex)
            {
                DropLink("Connection error. " + ex.Message);
            }
        }

        private void butTcp_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectTcp();
            }
            catch (Exception ex)
            {
                DropLink("Connection error. " + ex.Message);
            }
        }

        private void butDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void FormServiceTool_Load(object sender, EventArgs e)
        {
            ucGmp3Couple.RefreshVerTB();
            if (Turkish.On)
            {
                this.TranslateChildren();
                this.Text = Turkish.Tr(this.Text);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Parameters tab is loaded on its first visit while a device is connected, not at
            // start.
            if (tabControl1.SelectedTab == tpParameters && Program.fp != null && !ucParameters.isLoaded)
                ucParameters.Reload();
        }

        private void FormServiceTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono validates the tabs' fields first and cancels when one fails; only the question
            // below keeps the window open.
            e.Cancel = false;
            // Asks only when one of these three tabs holds unsaved edits.
            if (ucParameters.IsTabChanged || ucOperators.IsTabChanged || ucFiscalization.IsTabChanged)
            {
                if (MessageBox.Show(this, Turkish.Tr("There are unsaved changes. Close anyway?"), Turkish.Tr("Warning"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            try
            {
                // A bad baud or port number must not keep the window open, so in that case the
                // settings are simply not saved.
                SaveSettings();
            }
            catch
            {
            }
            // Closes the port or socket and the TCP listener before the window goes.
            Disconnect();
        }
    }
}
