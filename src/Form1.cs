/*
 * A TCP client form that opens two sockets to one remote host: a data link, whose received bytes
 * are shown as ASCII text and which sends the contents of the input box, and a control link that
 * exchanges fixed 30-byte settings frames. Connecting starts both asynchronous connects, and each
 * connect callback starts its own receive loop; once the control link is up, it also sends one
 * zero byte. Socket callbacks run off the UI thread and hand their results over through shared
 * fields (ControlReceivebuffer, DataReceiveString, receivedProperties) and Invoke. A complete
 * control frame is parsed into boxcntrl and shown in the serial-setting lists, and Set edits that
 * same object and sends it back. closeconnection shuts down both sockets and resets the buttons.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Net;

namespace cs26_cs_terminal
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parameterless delegate for Control.Invoke, which runs the target on the UI thread and
        /// blocks the calling socket callback until it returns.
        /// </summary>
        private delegate void DelegateSub();
        
        public Form1()
        {
            InitializeComponent();
        }
        
        private void bt_connect_Click(object sender, EventArgs e)
        {
            // Makes sure ControlClient exists before closeconnection below touches it.
            if (ControlClient == null)
                ControlClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                if (tb_RemoteIP.Text != "" && tb_RemotePort.Text != "" && tb_ControlPort.Text != "")
                {
                    // Both endpoints are parsed before anything is closed, so a malformed address
                    // or port throws here, leaves the current connection untouched and only shows
                    // the error status.
                    IPEndPoint controlend = new IPEndPoint(IPAddress.Parse(tb_RemoteIP.Text), Int32.Parse(tb_ControlPort.Text));
                    IPEndPoint dataend = new IPEndPoint(IPAddress.Parse(tb_RemoteIP.Text), Int32.Parse(tb_RemotePort.Text));
                    // closeconnection calls disconnect_enable, which re-enables Connect, so the
                    // button is disabled only after it. New sockets are created because a closed
                    // Socket cannot be reused.
                    closeconnection();
                    ControlClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    DataClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    bt_connect.Enabled = false;
                    // The two connects run independently: the control one enables Set, the data
                    // one enables Disconnect and shows the status, and a failure in either closes
                    // both sockets.
                    ControlClient.BeginConnect(controlend, callback_ControlConnection_connect, ControlClient);
                    DataClient.BeginConnect(dataend, callback_DataConnection_connect, DataClient);
                }
                else
                {
                    sb_status.Text = "IP and Ports needed!";
                }
            }
            catch (System.Exception)
            {
                sb_status.Text = "Connection not possible!";
            }
        }
        
        private void callback_ControlConnection_connect(IAsyncResult ar)
        {
            try
            {
                ControlClient.EndConnect(ar);
                this.Invoke(new DelegateSub(set_enable));
                // Control frames are exactly 30 bytes, matching boxcntrl; ControlReceived counts
                // how many bytes of the current frame have arrived.
                ControlReceivebuffer = new byte[30];
                ControlReceived = 0;
                // The receive is armed before the single byte below is sent.
                ControlClient.BeginReceive(ControlReceivebuffer, 0, 30, SocketFlags.None, callback_ControlConnection_readdata, ControlClient);
                try
                {
                    // A new byte array is all zeros, so the byte sent is zero.
                    byte[] sendbuffer = new byte[1];
                    ControlClient.Send(sendbuffer, 1, SocketFlags.None);
                }
                catch(Exception)
                {
                    sb_status.Text = "Error while sending";
                }
            }
            catch (Exception)
            {
                closeconnection();
                this.Invoke(new DelegateSub(() => sb_status.Text = "Error while connecting to Control-Port!"));
            }
        }

        private void callback_DataConnection_connect(IAsyncResult ar)
        {
            try
            {
                DataClient.EndConnect(ar);
                this.Invoke(new DelegateSub(connect_enable));
                // Each read asks for at most 511 bytes, so the last byte of the 512-byte buffer is
                // never filled.
                DataReceiveBuffer = new byte[512];
                DataClient.BeginReceive(DataReceiveBuffer, 0, 511, SocketFlags.None, callback_DataConnection_readdata, DataClient);
            }
            catch (Exception)
            {
                closeconnection();
                this.Invoke(new DelegateSub(() => sb_status.Text = "Error while connecting to Remote-Port!"));
            }
        }

        private void callback_ControlConnection_readdata(IAsyncResult ar)
        {
            if (ControlClient != null && ControlClient.Connected)
            {
                int read;
                try
                {
                    // A zero-byte read means the peer closed the link: nothing is parsed then.
                    // Exceptions are treated the same way, and both lead to closeconnection.
                    read = ControlClient.EndReceive(ar);
                    if (read != 0)
                    {
                        // A frame may arrive over several reads; it is parsed once all 30 bytes are in.
                        // Invoke blocks until setControl has parsed the buffer, so the clear and the
                        // next receive only happen after the frame is consumed.
                        ControlReceived += read;
                        if (ControlReceived == 30)
                        {
                            this.Invoke(new DelegateSub(setControl));
                            Array.Clear(ControlReceivebuffer, 0, 30);
                            ControlReceived = 0;
                        }
                        // Example: reads of 12 and then 18 bytes. After the first, ControlReceived
                        // is 12, and this call asks for at most 18 bytes at offset 12. The second
                        // read brings the count to 30, the frame is parsed, and the next receive
                        // starts again at offset 0.
                        ControlClient.BeginReceive(ControlReceivebuffer, ControlReceived, 30 - ControlReceived, SocketFlags.None, callback_ControlConnection_readdata, ControlClient);
                    }
                }
                catch (Exception)
                {
                    read = 0;
                }
                if (read == 0)
                {
                    closeconnection();
                }
            }
        }

        private void callback_DataConnection_readdata(IAsyncResult ar)
        {
            if (DataClient != null && DataClient.Connected)
            {
                int read;
                try
                {
                    // A zero-byte read or any exception ends in closeconnection below.
                    read = DataClient.EndReceive(ar);
                    DataReceiveString = Encoding.ASCII.GetString(DataReceiveBuffer, 0, read);
                    // Invoke waits until setText has appended the string, so clearing the buffer
                    // and re-arming the receive cannot overwrite DataReceiveString before it is
                    // shown.
                    this.Invoke(new DelegateSub(setText));
                    Array.Clear(DataReceiveBuffer, 0, 511);
                    DataClient.BeginReceive(DataReceiveBuffer, 0, 511, SocketFlags.None, callback_DataConnection_readdata, DataClient);
                }
                catch (Exception)
                {
                    read = 0;
                }
                if (read == 0)
                {
                    closeconnection();
                }
            }
        }

        /// <summary>
        /// This runs on the UI thread (button, connect) and on socket callback threads, so all UI
        /// changes go through Invoke. Setting the fields to null makes pending read callbacks fail
        /// their null check and stop.
        /// </summary>
        private void closeconnection()
        {
            try
            {
                if (ControlClient.Connected)
                    ControlClient.Shutdown(SocketShutdown.Both);
                ControlClient.Close();
                ControlClient = null;
                if (DataClient.Connected)
                    DataClient.Shutdown(SocketShutdown.Both);
                DataClient.Close();
                DataClient = null;
            }
            catch(Exception)
            {
                this.Invoke(new DelegateSub(() => sb_status.Text = "Not able to disconnect"));
            }
            // This runs even when closing fails, so the buttons and the status always return to
            // the disconnected state.
            this.Invoke(new DelegateSub(disconnect_enable));
        }

        private void bt_disconnect_Click(object sender, EventArgs e)
        {
            closeconnection();
        }
        
        private void set_enable()
        {
            bt_set.Enabled = true;
        }

        private void connect_enable()
        {
            bt_connect.Enabled = false;
            bt_disconnect.Enabled = true;
            sb_status.Text = "Connected to " + tb_RemoteIP.Text + ":" + tb_RemotePort.Text;
        }

        private void disconnect_enable()
        {
            bt_connect.Enabled = true;
            bt_disconnect.Enabled = false;
            bt_set.Enabled = false;
            sb_status.Text = "No Connection";
        }
        
        private void setControl()
        {
            receivedProperties = new boxcntrl(ControlReceivebuffer);
            // Example: baud_fifo 0xC3 gives code 0x03, which is b9600; dropping the "b" leaves
            // "9600", the same text Form1_Load put in the list.
            co_baudrate.Text = receivedProperties.getBaud().ToString().Remove(0, 1);
            // Bit 0x08 turns parity on, and bit 0x10 chooses even over odd. For example, bits 0x1F
            // reads as even parity, 8 data bits and 2 stop bits.
            if ((receivedProperties.bits & 0x08) == 0)
                co_parity.Text = "none";
            else if ((receivedProperties.bits & 0x10) == 0)
                co_parity.Text = "odd";
            else
                co_parity.Text = "even";
            if ((receivedProperties.bits & 0x03) == 0x03)
                co_databits.Text = "8";
            else
                co_databits.Text = "7";
            if ((receivedProperties.bits & 0x04) == 0x04)
                co_stopbits.Text = "2";
            else
                co_stopbits.Text = "1";

            // Only the bits under 0x3CFF are compared, so the 0xC300 that bt_set_Click always sets
            // does not affect matching. Any other pattern is shown as "special".
            switch (receivedProperties.f_flags & 0x3CFF)
            {
                case 0x3003: co_handshake.Text = "none";     break;
                case 0x0091: co_handshake.Text = "RTS/CTS";  break;
                case 0x3C0F: co_handshake.Text = "XON/XOFF"; break;
                default:     co_handshake.Text = "special";  break;
            }
        }

        private void setText()
        {
                tb_receiveData.Text = tb_receiveData.Text + DataReceiveString;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Enum.GetNames orders names by code value, not speed, so the list starts with 57600
            // (0x0) and ends with 110 (0x10). The leading "b" is dropped here and added back in
            // bt_set_Click.
            string[] enumNames = Enum.GetNames(typeof(boxcntrl.baudTable));
            foreach (string baudName in enumNames)
            {
                co_baudrate.Items.Add(baudName.Remove(0, 1));
            }
            co_parity.Items.Add("none"); co_parity.Items.Add("odd"); co_parity.Items.Add("even");
            co_databits.Items.Add("8"); co_databits.Items.Add("7");
            co_stopbits.Items.Add("2"); co_stopbits.Items.Add("1");
            co_handshake.Items.Add("none"); co_handshake.Items.Add("RTS/CTS"); co_handshake.Items.Add("XON/XOFF"); co_handshake.Items.Add("special");
        }

        private void bt_set_Click(object sender, EventArgs e)
        {
            try
            {
                // boxcntrl is a class, so this is the same object as receivedProperties. The edits
                // below also change the stored settings, and every untouched field goes out as
                // last received. Before any frame arrives, the reference is null and the first
                // access throws, which shows "Error while setting".
                boxcntrl sendProperties = receivedProperties;
                // With no baud rate selected, the name is just "b", so Enum.Parse throws into the
                // catch.
                byte baudCode = (byte)(boxcntrl.baudTable)Enum.Parse(typeof(boxcntrl.baudTable), "b" + co_baudrate.SelectedItem);
                // Example for 115200 with baud_fifo 0xC3: 0xC3 & 0xE0 = 0xC0, then | 0x0F = 0xCF.
                // The top three bits are kept, and only the five-bit code changes.
                sendProperties.baud_fifo = (byte)(sendProperties.baud_fifo & 0xE0);
                sendProperties.baud_fifo = (byte)(sendProperties.baud_fifo | baudCode);
                if (co_parity.Text == "none")
                    sendProperties.bits = (byte)(sendProperties.bits & 0xF7);
                else
                {
                    sendProperties.bits = (byte)(sendProperties.bits | 0x08);
                    if (co_parity.Text == "odd")
                        sendProperties.bits = (byte)(sendProperties.bits & 0xEF);
                    else
                        sendProperties.bits = (byte)(sendProperties.bits | 0x10);
                }
                // Both low bits set means 8 data bits. For "7", bit 0 is cleared, leaving 0x02,
                // which setControl reads back as 7.
                sendProperties.bits = (byte)(sendProperties.bits | 0x03);
                if (co_databits.Text == "7")
                    sendProperties.bits = (byte)(sendProperties.bits & 0xFE);
                if (co_stopbits.Text == "2")
                    sendProperties.bits = (byte)(sendProperties.bits | 0x04);
                else 
                    sendProperties.bits = (byte)(sendProperties.bits & 0xFB);
                // Each choice ORs its pattern onto 0xC300. For example, "none" gives 0xF303, which
                // setControl masks back to 0x3003. "special" matches no case and leaves 0xC300,
                // which reads back as "special".
                sendProperties.f_flags = 0xC300;
                switch (co_handshake.Text)
                {
                    case "none": sendProperties.f_flags = (UInt16)(sendProperties.f_flags | 0x3003); break;
                    case "RTS/CTS": sendProperties.f_flags = (UInt16)(sendProperties.f_flags | 0x0091); break;
                    case "XON/XOFF": sendProperties.f_flags = (UInt16)(sendProperties.f_flags | 0x3C0F); break;
                }
                // The full 30-byte frame goes out on the control socket with commands set to 0x02.
                sendProperties.commands = 0x02;
                ControlClient.Send(sendProperties.getBytes(), 30, SocketFlags.None);
            }
            catch (Exception)
            {
                sb_status.Text = "Error while setting";
            }
        }

        private void bt_sendData_Click(object sender, EventArgs e)
        {
            try
            {
                String sendString = tb_sendData.Text;
                if (cb_CRLF.Checked)
                    sendString = sendString + (char)0x0D + (char)0x0A;
                // Characters outside ASCII are encoded as '?'.
                byte[] array = Encoding.ASCII.GetBytes(sendString);
                DataClient.Send(array, array.Length, SocketFlags.None);
            }
            catch(Exception)
            {
                sb_status.Text = "Error while sending";
            }
        }
    }
}
