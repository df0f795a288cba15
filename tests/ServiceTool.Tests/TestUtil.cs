/*
 * Reflection helpers let the tests invoke controls' private event handlers and read their private
 * fields, and a WinForms timer answers modal forms from inside their own message loop. DeviceHost
 * runs a FiscalDevice.Device on a loopback TCP port and points the static Program.fp driver at it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Normevio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServiceTool.Tests
{
    /// <summary>
    /// Calls the private handlers and reads the private fields of the controls under test.
    /// </summary>
    public static class TestUtil
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            // target may be a Type, which calls a static method with no instance; the search
            // climbs base types because private methods declared on a base type are not returned
            // for the derived one.
            Type t = target as Type ?? target.GetType();
            while (t.GetMethod(method, All) == null)
                t = t.BaseType;
            try
            {
                return t.GetMethod(method, All).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrowing the inner exception lets tests assert on the handler's own exception
                // type rather than TargetInvocationException.
                throw ex.InnerException;
            }
        }

        public static void Click(object target, string handler)
        {
            // Handlers take a sender and EventArgs; the sender is passed as null.
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            Type t = target.GetType();
            // Private fields of a base class are not returned for a derived type, so the search
            // climbs base types.
            while (t.GetField(field, All) == null)
                t = t.BaseType;
            return (T)t.GetField(field, All).GetValue(target);
        }

        /// <summary>
        /// Answers the next modal form of the type, from within its own message loop.
        /// </summary>
        public static void Answer<TForm>(Action<TForm> answer) where TForm : System.Windows.Forms.Form
        {
            // A WinForms timer ticks on the UI thread even while a modal form's loop runs, so the
            // answer executes inside that loop and must be queued before the call that shows the
            // form.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                {
                    if (f is TForm && f.Visible && f.Modal)
                    {
                        // Stopped and disposed before answering so each queued answer fires only
                        // once.
                        timer.Stop();
                        timer.Dispose();
                        answer((TForm)f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static string TempDir()
        {
            // A unique folder on every call; it is not deleted afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// The fiscal device stand-in, listening on a free loopback port in this process.
    /// </summary>
    public class DeviceHost : IDisposable
    {
        public readonly FiscalDevice.Device Device;
        public readonly StringWriter Printout = new StringWriter();
        public readonly int Port;
        private readonly TcpListener listener;
        private readonly Thread thread;

        public DeviceHost(bool busy = false)
        {
            Device = new FiscalDevice.Device(12, "1234", busy, Printout);
            // Port 0 lets the system choose a free port, read back from LocalEndpoint.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        // Each connection is served on its own background thread and closed when
                        // Serve returns; listener.Stop in Dispose makes AcceptTcpClient throw
                        // SocketException, which ends the accept loop.
                        new Thread(() => { Device.Serve(client.GetStream()); client.Close(); }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// A driver connected to this device, as Program.fp.
        /// </summary>
        public FP Connect()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            s.Connect(IPAddress.Loopback, Port);
            Program.fp = new FP(new FPPort(s));
            return Program.fp;
        }

        public void Dispose()
        {
            // Closes the driver's port and clears Program.fp so later tests start with no driver,
            // then stops the listener.
            if (Program.fp != null)
                Program.fp.port.Close();
            Program.fp = null;
            listener.Stop();
        }
    }
}
