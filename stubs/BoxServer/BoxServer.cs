// Stand-in for the box, the serial device server that Form1 talks to: a plain program for
// loopback, not the device. It listens on 127.0.0.1 only. The control link answers every message
// with the box's current 30-byte frame (boxcntrl), after taking a 30-byte message as the new
// settings; the data link loops the serial line back, as a loopback plug would.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using cs26_cs_terminal;

namespace BoxServer
{
    public class Box
    {
        public boxcntrl Settings = new boxcntrl(new byte[30]);
        private readonly TcpListener data, control;
        private readonly Socket[] links = new Socket[2];
        public int DataPort => ((IPEndPoint)data.LocalEndpoint).Port;
        public int ControlPort => ((IPEndPoint)control.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            int dataPort = args.Length > 0 ? int.Parse(args[0]) : 8000;
            int controlPort = args.Length > 1 ? int.Parse(args[1]) : 9094;
            Box box = new Box(dataPort, controlPort);
            Console.WriteLine("Box on 127.0.0.1, data port " + box.DataPort + ", control port " + box.ControlPort);
            Thread.Sleep(Timeout.Infinite);
        }

        public Box(int dataPort, int controlPort)
        {
            // 9600 baud, no parity, 8 data bits, 1 stop bit, handshake none.
            Settings.baud_fifo = (byte)boxcntrl.baudTable.b9600;
            Settings.bits = 0x03;
            Settings.f_flags = 0xC300 | 0x3003;
            data = new TcpListener(IPAddress.Loopback, dataPort);
            control = new TcpListener(IPAddress.Loopback, controlPort);
            data.Start();
            control.Start();
            Serve(data, 0);
            Serve(control, 1);
        }

        private void Serve(TcpListener listener, int link)
        {
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket client = listener.AcceptSocket();
                        links[link] = client;
                        new Thread(() => Talk(client, link)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        private void Talk(Socket client, int link)
        {
            byte[] buffer = new byte[512];
            try
            {
                int read;
                while ((read = client.Receive(buffer, link == 1 ? 30 : 512, SocketFlags.None)) > 0)
                {
                    if (link == 0)
                    {
                        Console.WriteLine("data: " + BitConverter.ToString(buffer, 0, read));
                        client.Send(buffer, read, SocketFlags.None);
                        continue;
                    }
                    if (read == 30)
                    {
                        Settings = new boxcntrl(buffer);
                        Console.WriteLine("control: settings " + Settings.getBaud() + ", bits 0x" + Settings.bits.ToString("X2")
                            + ", f_flags 0x" + Settings.f_flags.ToString("X4"));
                    }
                    else
                        Console.WriteLine("control: " + BitConverter.ToString(buffer, 0, read));
                    client.Send(Settings.getBytes(), 30, SocketFlags.None);
                }
            }
            catch (Exception) { }
            client.Close();
        }

        /// <summary>Closes both links and stops listening, as a box that goes away.</summary>
        public void Close()
        {
            data.Stop();
            control.Stop();
            foreach (Socket link in links)
                if (link != null)
                    link.Close();
        }
    }
}
