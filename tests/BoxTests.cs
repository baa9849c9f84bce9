/*
 * Drives Form1 through its buttons against a Box listening on loopback, then checks status text,
 * button states, the shown serial settings and what reached the Box. Each test gets a fresh Box
 * and form; Dispose disconnects, stops the Box and pumps briefly before disposing the form. The
 * form's results only show up while its messages are processed, so tests click and then Pump until
 * the expected state appears or a timeout passes, asserting afterwards.
 */
extern alias stub;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Box = stub::BoxServer.Box;

namespace cs26_cs_terminal.Tests
{
    /// <summary>Form1 against the box stand-in of stubs/, on free loopback ports.</summary>
    public class BoxTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick free ports, read back through DataPort and ControlPort; the
        /// Box starts at 9600, no parity, 8 bits, 1 stop bit, no handshake.
        /// </summary>
        private readonly Box box = new Box(0, 0);
        private readonly Form1 form = new Form1();

        public BoxTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // Disconnect is enabled only after a test made a connection, so it is clicked only
            // then.
            if (form.bt_disconnect.Enabled)
                form.bt_disconnect.PerformClick();
            box.Close();
            // With done always false this waits the full 200 ms, so late socket callbacks can
            // still run before the form is disposed.
            Pump(() => false, 200);
            form.Dispose();
        }

        /// <summary>
        /// Binds port 0, reads the port it got and releases it, giving a port with no listener for
        /// a failing connect.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs the form's messages until done holds or the time is up.</summary>
        private static void Pump(Func<bool> done, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            // Pump never fails on timeout; the assertions after it do.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Only fills the fields and clicks; any result of the connect has to be pumped for.
        /// </summary>
        private void Connect(string ip, int data, int control)
        {
            form.tb_RemoteIP.Text = ip;
            form.tb_RemotePort.Text = data.ToString();
            form.tb_ControlPort.Text = control.ToString();
            form.bt_connect.PerformClick();
        }

        private void ConnectToBox()
        {
            Connect("127.0.0.1", box.DataPort, box.ControlPort);
            // An enabled disconnect alone is not enough: a filled handshake box shows the Box's
            // first control frame was read.
            Pump(() => form.bt_disconnect.Enabled && form.co_handshake.Text != "");
        }

        private void AssertShown(string baud, string parity, string databits, string stopbits, string handshake)
        {
            // Comparing arrays reports all five values when one differs.
            Assert.Equal(new[] { baud, parity, databits, stopbits, handshake }, new[] { form.co_baudrate.Text,
                form.co_parity.Text, form.co_databits.Text, form.co_stopbits.Text, form.co_handshake.Text });
        }

        [Fact]
        public void ConnectShowsTheBoxSettings()
        {
            ConnectToBox();
            Assert.Equal("Connected to 127.0.0.1:" + box.DataPort, form.sb_status.Text);
            Assert.False(form.bt_connect.Enabled);
            Assert.True(form.bt_disconnect.Enabled);
            Assert.True(form.bt_set.Enabled);
            // These are the Box's start settings.
            AssertShown("9600", "none", "8", "1", "none");

            // A frame that arrives in two reads is shown once it is whole.
            form.bt_disconnect.PerformClick();
            Pump(() => false, 300);
            // A listener in place of the control port lets the test write the frame itself.
            var control = new TcpListener(IPAddress.Loopback, 0);
            control.Start();
            Connect("127.0.0.1", box.DataPort, ((IPEndPoint)control.LocalEndpoint).Port);
            Pump(() => control.Pending());
            using (Socket link = control.AcceptSocket())
            {
                // These bits and f_flags are what Set sends for even, 7, 2 and RTS/CTS, so the
                // frame shows those choices while the baud stays 9600.
                box.Settings.bits = 0x1E;
                box.Settings.f_flags = 0xC391;
                byte[] frame = box.Settings.getBytes();
                // Ten bytes now and the other twenty after a pause, so the halves are likely to
                // arrive in separate reads.
                link.Send(frame, 10, SocketFlags.None);
                Pump(() => false, 300);
                link.Send(frame, 10, 20, SocketFlags.None);
                Pump(() => form.co_handshake.Text == "RTS/CTS", 1000);
                AssertShown("9600", "even", "7", "2", "RTS/CTS");
            }
            control.Stop();
        }

        [Fact]
        public void SetSendsTheChosenSettings()
        {
            ConnectToBox();
            form.co_baudrate.SelectedItem = "2400";
            form.co_parity.SelectedItem = "even";
            form.co_databits.SelectedItem = "7";
            form.co_stopbits.SelectedItem = "2";
            form.co_handshake.SelectedItem = "RTS/CTS";
            form.bt_set.PerformClick();
            // f_flags reaching 0xC391 shows the Box took the 30-byte frame as its new settings.
            Pump(() => box.Settings.f_flags == 0xC391);
            // Only the low five bits carry the baud code, as getBaud reads it.
            Assert.Equal(0x06, box.Settings.baud_fifo & 0x1F);
            Assert.Equal(0x1E, box.Settings.bits);
            Assert.Equal(0xC391, box.Settings.f_flags);
            Assert.Equal(0x02, box.Settings.commands);
            // Connecting again reads them back from the box into cleared lists. The old links'
            // callbacks read the form's current sockets, so they are let finish first.
            form.bt_disconnect.PerformClick();
            Pump(() => false, 300);
            // With all lists cleared, the values shown after reconnecting can only come from the
            // Box.
            form.co_baudrate.SelectedIndex = form.co_parity.SelectedIndex = form.co_databits.SelectedIndex = -1;
            form.co_stopbits.SelectedIndex = form.co_handshake.SelectedIndex = -1;
            ConnectToBox();
            AssertShown("2400", "even", "7", "2", "RTS/CTS");
        }

        [Fact]
        public void SentDataComesBackInTheReceiveBox()
        {
            ConnectToBox();
            form.tb_sendData.Text = "hello box";
            form.cb_CRLF.Checked = true;
            form.bt_sendData.PerformClick();
            // The data link sends back what it gets, so the appended CRLF ends the echo.
            Pump(() => form.tb_receiveData.Text.EndsWith("\n"));
            Assert.Equal("hello box\r\n", form.tb_receiveData.Text);
        }

        [Fact]
        public void DisconnectClosesBothLinks()
        {
            ConnectToBox();
            form.bt_disconnect.PerformClick();
            // No Pump here: status and buttons change within the click.
            Assert.Equal("No Connection", form.sb_status.Text);
            Assert.True(form.bt_connect.Enabled);
            Assert.False(form.bt_disconnect.Enabled);
            Assert.False(form.bt_set.Enabled);
            form.bt_sendData.PerformClick();
            Assert.Equal("Error while sending", form.sb_status.Text);
        }

        [Fact]
        public void BoxClosingKeepsTheLastSettings()
        {
            ConnectToBox();
            box.Close();
            // Closing the Box ends both links, which the form reports as No Connection.
            Pump(() => form.sb_status.Text == "No Connection");
            Assert.Equal("No Connection", form.sb_status.Text);
            Assert.True(form.bt_connect.Enabled);
            AssertShown("9600", "none", "8", "1", "none");
        }

        [Fact]
        public void CheckedMistakesShowInTheStatus()
        {
            Connect("", box.DataPort, box.ControlPort);
            // This check fails before any connect is tried, so the status is set at once.
            Assert.Equal("IP and Ports needed!", form.sb_status.Text);
            Connect("127.0.0.x", box.DataPort, box.ControlPort);
            Assert.Equal("Connection not possible!", form.sb_status.Text);
            Connect("127.0.0.1", FreePort(), FreePort());
            Pump(() => form.sb_status.Text.StartsWith("Error"));
            // Either link may fail first, so both messages are accepted.
            Assert.Contains(form.sb_status.Text, new[] { "Error while connecting to Control-Port!", "Error while connecting to Remote-Port!" });

            ConnectToBox();
            form.co_baudrate.SelectedIndex = -1;
            form.bt_set.PerformClick();
            Assert.Equal("Error while setting", form.sb_status.Text);
            // The Box's baud code is still its 9600 start value.
            Assert.Equal(boxcntrl.baudTable.b9600, (boxcntrl.baudTable)box.Settings.getBaud());
        }
    }
}
