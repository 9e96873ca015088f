/*
 * Parses one devices-file line; without both rate and channel fields, the endpoint has no mix
 * format.
 */
using System;
using System.Linq;
using NAudio.Wave;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for a Core Audio endpoint, read from one line of the devices file (see
    /// MMDeviceEnumerator).
    /// </summary>
    public class MMDevice
    {
        private readonly WaveFormat _mixFormat;

        internal MMDevice(string line)
        {
            var fields = line.Split(';').Select(t => t.Trim()).ToArray();
            ID = fields[0];
            DataFlow = fields[1].Equals("capture", StringComparison.OrdinalIgnoreCase) ? DataFlow.Capture : DataFlow.Render;
            FriendlyName = fields[2];
            IsDefault = bool.Parse(fields[3]);
            if (fields.Length > 5) _mixFormat = new WaveFormat(int.Parse(fields[4]), int.Parse(fields[5]));
        }

        public string ID { get; }
        public DataFlow DataFlow { get; }
        public string FriendlyName { get; }
        internal bool IsDefault { get; }

        public AudioClient AudioClient => new AudioClient(_mixFormat);
    }
}
