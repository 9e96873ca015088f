/*
 * Checks that ArgsReader.Read turns "--name=value" arguments into a config. The first test expects
 * each value in its property, with the id and port parsed as integers. The theory removes one
 * argument, or swaps it for one whose value cannot be parsed, and expects an
 * InvalidOperationException whose message names that argument.
 */
using System;
using System.Linq;
using AudioConnect.Startup;
using Xunit;

namespace AudioConnect.Tests.Startup
{
    public class ArgsReaderTests
    {
        private static readonly string[] LaunchArgs =
        {
            "--main-process-id=4242", "--message-port=50123", "--app-version=2.1.0", "--logs-folder=/tmp/logs",
            "--error-user-id=user-7"
        };

        [Fact]
        public void ReadsEveryLaunchArgument()
        {
            var config = new ArgsReader().Read(LaunchArgs);

            Assert.Equal(4242, config.MainProcessId);
            Assert.Equal(50123, config.SocketsConfig.MessagePort);
            Assert.Equal("2.1.0", config.AppVersion);
            Assert.Equal("/tmp/logs", config.LogsFolder);
            Assert.Equal("user-7", config.ErrorUserId);
        }

        [Theory]
        [InlineData("--main-process-id", null)]
        [InlineData("--logs-folder", null)]
        [InlineData("--message-port", "--message-port=port")]
        public void FailsWithTheArgumentsName(string argName, string replacement)
        {
            // With "--message-port" and "--message-port=port", the valid port argument is dropped
            // and the bad one is appended. A null replacement leaves the argument simply missing.
            var args = LaunchArgs.Where(t => !t.StartsWith(argName)).Concat(new[] {replacement}.Where(t => t != null));

            var error = Assert.Throws<InvalidOperationException>(() => new ArgsReader().Read(args.ToArray()));

            Assert.Contains(argName, error.Message);
        }
    }
}
