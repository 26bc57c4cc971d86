using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// The robot stand-in in stubs/, run on a free local port; what it prints is what it received.
/// </summary>
public sealed class RobotStandIn : IDisposable
{
    readonly Process process;
    readonly StringBuilder received = new StringBuilder();
    public readonly string Address;

    public RobotStandIn()
    {
        int port = FreePort();
        Address = "127.0.0.1:" + port;
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + AppContext.BaseDirectory + "Robot.dll\" " + port)
        {
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        process = Process.Start(start);
        process.OutputDataReceived += (sender, e) => { lock (received) { received.Append(e.Data).Append('\n'); } };
        process.BeginOutputReadLine();
        if (!Received("Listening"))
        {
            throw new InvalidOperationException("The robot stand-in did not start");
        }
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Waits a few seconds for the text to appear in what the robot printed, and takes it off.
    public bool Received(string text)
    {
        for (int i = 0; i < 100; i++)
        {
            lock (received)
            {
                string all = received.ToString();
                int at = all.IndexOf(text, StringComparison.Ordinal);
                if (at >= 0)
                {
                    received.Remove(0, at + text.Length);
                    return true;
                }
            }
            Thread.Sleep(50);
        }
        return false;
    }

    // What the robot printed since the last check, taken off.
    public string Rest()
    {
        Thread.Sleep(200);
        lock (received)
        {
            string rest = received.ToString();
            received.Clear();
            return rest;
        }
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}
