// Stand-in for the fiscal cash register that ServiceTool services: a console program that speaks
// the device's frames over TCP and keeps its state in memory (serial and VAT number, parameters,
// one receipt at a time, payments, GMP3 coupling slots). It prints each command, what it did,
// and the receipts and reports a real device would print.
//
//   FiscalDevice.exe listen PORT            waits for the PC on 127.0.0.1:PORT (PC is client)
//   FiscalDevice.exe connect HOST PORT      connects out to a listening PC
//   options: --start N (start byte, 12), --password P (service password, 1234),
//            --busy (another PC holds the exclusive mode)
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FiscalDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            byte start = 12;
            string password = "1234";
            bool busy = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--start")
                    start = byte.Parse(args[++i]);
                else if (args[i] == "--password")
                    password = args[++i];
                else if (args[i] == "--busy")
                    busy = true;
            }
            Device device = new Device(start, password, busy, Console.Out);
            if (args.Length >= 2 && args[0] == "listen")
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
                listener.Start();
                Console.WriteLine("Listening on 127.0.0.1:" + args[1]);
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Console.WriteLine("PC connected.");
                    device.Serve(client.GetStream());
                    client.Close();
                    Console.WriteLine("PC disconnected.");
                }
            }
            if (args.Length >= 3 && args[0] == "connect")
            {
                while (true)
                {
                    try
                    {
                        TcpClient client = new TcpClient(args[1], int.Parse(args[2]));
                        Console.WriteLine("Connected to " + args[1] + ":" + args[2]);
                        device.Serve(client.GetStream());
                        client.Close();
                        Console.WriteLine("PC disconnected.");
                    }
                    catch (SocketException)
                    {
                    }
                    Thread.Sleep(1000);
                }
            }
            Console.WriteLine("usage: FiscalDevice.exe listen PORT | connect HOST PORT [--start N] [--password P] [--busy]");
            return 2;
        }
    }
}
