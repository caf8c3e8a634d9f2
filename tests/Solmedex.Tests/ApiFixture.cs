/*
 * Starts the API server once for the test run and waits until it answers HTTP, so every test in
 * the "api" collection finds it at Settings.API_URL.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Solmedex.Helpers;
using Xunit;

namespace Solmedex.Tests
{
    // Starts the API stand-in (stubs/SolmedexApi) in this process on a free loopback port with its data file.
    public class ApiFixture
    {
        public const string Token = "test-token";

        public ApiFixture()
        {
            // Port 0 makes the OS pick a free loopback port, and the listener is stopped so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Settings.API_URL = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var args = new[] { "--urls", Settings.API_URL, Path.Combine(AppContext.BaseDirectory, "data.json") };
            new Thread(() => Assembly.Load("SolmedexApi").EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
            using var client = new HttpClient();
            // Any HTTP response, whatever its status, counts as ready. A connection failure waits
            // 100 ms and retries, and the 201st failure escapes the filter and fails the fixture.
            for (var i = 0; ; i++)
                try { client.GetAsync(Settings.API_URL + "/api/customer/SelectCustomer").Wait(); return; }
                catch (AggregateException) when (i < 200) { Thread.Sleep(100); }
        }
    }

    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }
}
