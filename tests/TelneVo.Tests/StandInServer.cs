/*
 * Starts Server.dll from the repository's stubs folder as a child dotnet process on a free
 * loopback port. Its JSON data files are copied into a fresh temporary folder that is passed as
 * --data. The constructor returns once the server answers, and Dispose kills the process and
 * deletes the folder. Run points the phone app at a store and an address through environment
 * variables and captures what it prints. Because these variables and ports are shared by the whole
 * process, the assembly attribute turns off parallel test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelneVo.Tests
{
    /// <summary>
    /// The stand-in server on a free loopback port, with a copy of its data in a temporary folder,
    /// and the phone run against it.
    /// </summary>
    public class StandInServer : IDisposable
    {
        public readonly string Address;
        /// <summary>
        /// The field initializer runs before the constructor body, so the folder already exists
        /// when the data files are copied into it.
        /// </summary>
        public readonly string Data = Directory.CreateTempSubdirectory("telnevo").FullName;
        readonly Process process;

        public StandInServer()
        {
            var bin = new DirectoryInfo(AppContext.BaseDirectory);
            var root = bin;
            // Climbs from the test output folder towards the root until it finds a folder that
            // contains stubs.
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            foreach (var file in Directory.GetFiles(Path.Combine(root.FullName, "stubs", "Server", "data"), "*.json"))
            {
                File.Copy(file, Path.Combine(Data, Path.GetFileName(file)));
            }
            Address = "http://127.0.0.1:" + FreePort() + "/";
            // Reuses the last two folder names of the test output directory under the server's bin
            // folder.
            var server = Path.Combine(root.FullName, "stubs", "Server", "bin", bin.Parent.Name, bin.Name, "Server.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" --urls {Address} --data \"{Data}\"")
            {
                RedirectStandardOutput = true,
            });
            // Reading stdout asynchronously keeps the redirected pipe from filling up and blocking
            // the server.
            process.BeginOutputReadLine();
            using var client = new HttpClient();
            // Polls up to 100 times, 200 ms apart, which gives the server about 20 seconds to
            // start. Wait() wraps connection errors in AggregateException.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    client.GetStringAsync(Address + "events").Wait();
                    return;
                }
                catch (AggregateException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new InvalidOperationException("the stand-in server did not start");
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick an unused port, which is read back and released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// An address on which no server listens.
        /// </summary>
        public static string Down => "http://127.0.0.1:" + FreePort() + "/";

        public string Outbox
        {
            get
            {
                var path = Path.Combine(Data, "outbox.txt");
                // Returns an empty string when nothing has been written yet or after ClearOutbox.
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
        }

        public void ClearOutbox() => File.Delete(Path.Combine(Data, "outbox.txt"));

        public string User(string id) => new HttpClient().GetStringAsync(Address + "users/" + id).Result;

        /// <summary>
        /// Starts the app on the phone with the given store, against the given server address,
        /// feeds it the lines and gives back all it printed.
        /// </summary>
        public static string Run(string store, string address, params string[] lines)
        {
            Environment.SetEnvironmentVariable("TELNEVO_STORE", store);
            Environment.SetEnvironmentVariable("TELNEVO_API", address);
            var output = new StringWriter();
            // Each element of lines becomes one input line for the app.
            Phone.Phone.Run(new StringReader(string.Join("\n", lines)), output);
            return output.ToString();
        }

        public void Dispose()
        {
            // The process is killed before the folder is deleted.
            process.Kill();
            Directory.Delete(Data, true);
        }
    }
}
