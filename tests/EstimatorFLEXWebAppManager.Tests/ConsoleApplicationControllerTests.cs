using System;
using System.IO;
using VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp;
using Xunit;

namespace VALNOTEC.BELROTIX.WebApp.Manager.Tests
{
    // The tool works on config.js in the current directory, so these tests run one at a time in a folder of their own.
    public class ConsoleApplicationControllerTests : IDisposable
    {
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        private readonly TextReader previousIn = Console.In;
        private readonly TextWriter previousOut = Console.Out;

        public ConsoleApplicationControllerTests()
        {
            File.Copy(Path.Combine(AppContext.BaseDirectory, "config.js"), Path.Combine(folder, "config.js"));
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Console.SetIn(previousIn);
            Console.SetOut(previousOut);
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(folder, true);
        }

        private static int Run(params string[] args)
        {
            return new ConsoleApplicationController().Run(args);
        }

        private static string ConfigJs => File.ReadAllText("config.js");

        [Fact]
        public void ShowsHelpAndVersion()
        {
            var output = new StringWriter();
            Console.SetOut(output);

            Assert.Equal(0, Run());
            Assert.Contains("config", output.ToString());
            Assert.Equal(0, Run("--version"));
        }

        [Fact]
        public void ConfigWritesGivenUrls()
        {
            Assert.Equal(0, Run("config", "-s", "https://api.example.com/x", "-t", "https://auth.example.com:8443", "-r", "http://reports.example.com/r"));

            var config = ConfigJs;
            Assert.Contains("window.serverUrl = 'https://api.example.com/api';", config);
            Assert.Contains("window.socketUrl = 'wss://api.example.com';", config);
            Assert.Contains("window.tokenUrl = 'https://auth.example.com:8443';", config);
            Assert.Contains("window.securitySocketUrl = 'wss://auth.example.com:8443';", config);
            Assert.Contains("window.reportServerUrl = 'http://reports.example.com/r';", config);
        }

        [Fact]
        public void ConfigAsksForOptionsLeftOut()
        {
            Console.SetIn(new StringReader("\nhttp://reports.example.com/r\n"));

            Assert.Equal(0, Run("config", "-s", "http://api.example.com:8080"));

            var config = ConfigJs;
            Assert.Contains("window.socketUrl = 'ws://api.example.com:8080';", config);
            Assert.Contains("window.tokenUrl = 'https://localhost:5001';", config);
            Assert.Contains("window.reportServerUrl = 'http://reports.example.com/r';", config);
        }

        [Theory]
        [InlineData("config", "-s", "api.example.com", "-t", "https://auth.example.com", "-r", "https://reports.example.com")]
        [InlineData("config", "--unknown")]
        public void ConfigFailsAndLeavesFileUnchanged(params string[] args)
        {
            var before = ConfigJs;

            Assert.Equal(1, Run(args));
            Assert.Equal(before, ConfigJs);
        }

        [Fact]
        public void ConfigFailsWithoutConfigJs()
        {
            File.Delete("config.js");

            Assert.Equal(1, Run("config", "-s", "https://api.example.com", "-t", "https://auth.example.com", "-r", "https://reports.example.com"));
        }
    }
}
