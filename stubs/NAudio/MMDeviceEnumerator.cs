using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for Windows Core Audio, which needs COM and is not rebuilt. The active endpoints come
    /// from the text file named by the AUDIO_DEVICES_FILE environment variable, one a line:
    /// id;render or capture;name;true when it is its flow's default;sample rate;channel count.
    /// A line without the last two has no readable mix format. No variable or no file: no endpoints.
    /// </summary>
    public class MMDeviceEnumerator
    {
        private const string DevicesFileVariable = "AUDIO_DEVICES_FILE";
        private const int PollMilliseconds = 250;

        private Timer _watchTimer;

        /// <summary>
        /// The file is checked four times a second; a changed line is told as its endpoint removed
        /// and added again.
        /// </summary>
        public int RegisterEndpointNotificationCallback(IMMNotificationClient client)
        {
            var lines = ReadLines();
            _watchTimer = new Timer(_ =>
            {
                lock (client)
                {
                    var newLines = ReadLines();
                    foreach (var line in lines.Except(newLines)) client.OnDeviceRemoved(IdOf(line));
                    foreach (var line in newLines.Except(lines)) client.OnDeviceAdded(IdOf(line));
                    lines = newLines;
                }
            }, null, PollMilliseconds, PollMilliseconds);
            return 0;
        }

        /// <summary>
        /// Throws as Core Audio does, with E_NOTFOUND, when the flow has no default endpoint. Each
        /// flow has one default for all roles.
        /// </summary>
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return EnumerateAudioEndPoints(dataFlow, DeviceState.Active).FirstOrDefault(t => t.IsDefault)
                   ?? throw new COMException("Element not found.", unchecked((int) 0x80070490));
        }

        /// <summary>
        /// Every endpoint in the file is active.
        /// </summary>
        public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            return ReadLines().Select(t => new MMDevice(t))
                .Where(t => dataFlow == DataFlow.All || t.DataFlow == dataFlow)
                .ToList();
        }

        private static string IdOf(string line)
        {
            return line.Split(';')[0].Trim();
        }

        private static string[] ReadLines()
        {
            var path = Environment.GetEnvironmentVariable(DevicesFileVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return new string[0];

            return File.ReadAllLines(path).Where(t => !string.IsNullOrWhiteSpace(t)).ToArray();
        }
    }
}
