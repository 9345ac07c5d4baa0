// Starts the built server stand-in on a free loopback port with the tests' own users file and points RIA_SITE at it.
namespace BASample.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// The server stand-in that the tests' contexts talk to.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private const string Listening = "Now listening on: ";
        private readonly Process server;
        private readonly string users = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// Starts the server and waits until it listens.
        /// </summary>
        public ServerFixture()
        {
            File.WriteAllText(this.users, "Id,Name,EMail,Password,Roles\n7,alice,alice@example.com,secret,Admin;User\n8,bob,bob@example.com,builder,\n");
            ProcessStartInfo start = new ProcessStartInfo("dotnet")
            {
                ArgumentList = { Path.Combine(AppContext.BaseDirectory, "Server.dll"), "--urls=http://127.0.0.1:0", "--Users=" + this.users },
                RedirectStandardOutput = true,
            };
            string site = null;
            ManualResetEventSlim listening = new ManualResetEventSlim();
            this.server = new Process { StartInfo = start };
            this.server.OutputDataReceived += (sender, line) =>
            {
                int at = line.Data?.IndexOf(Listening) ?? -1;
                if (at >= 0 && site == null)
                {
                    site = line.Data.Substring(at + Listening.Length) + "/";
                    listening.Set();
                }
            };
            this.server.Start();
            this.server.BeginOutputReadLine();
            if (!listening.Wait(TimeSpan.FromSeconds(60)))
            {
                this.server.Kill(true);
                throw new TimeoutException("The server stand-in did not start.");
            }

            Environment.SetEnvironmentVariable("RIA_SITE", site);
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public void Dispose()
        {
            this.server.Kill(true);
            File.Delete(this.users);
        }
    }
}
