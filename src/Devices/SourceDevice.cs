/*
 * Immutable snapshot of one audio endpoint as built by SourceDeviceFactory, carrying the
 * underlying MMDevice along with its id, direction, name, default flag and mix format details.
 */
using System;
using NAudio.CoreAudioApi;

namespace AudioConnect.Devices
{
    public class SourceDevice
    {
        public SourceDevice(
            string id,
            DataFlow dataFlow,
            string displayName,
            bool isSystemDefault,
            int? sampleRate,
            int? channels,
            MMDevice realDevice)
        {
            Id = id;
            DataFlow = dataFlow;
            DisplayName = displayName;
            IsSystemDefault = isSystemDefault;
            SampleRate = sampleRate;
            Channels = channels;
            RealDevice = realDevice ?? throw new ArgumentNullException(nameof(realDevice));
        }

        public string Id { get; }
        public DataFlow DataFlow { get; }
        public string DisplayName { get; }
        public MMDevice RealDevice { get; }
        public bool IsSystemDefault { get; }
        /// <summary>
        /// Null when the factory could not read the mix format; Channels follows the same rule.
        /// </summary>
        public int? SampleRate { get; }
        public int? Channels { get; }
    }
}
