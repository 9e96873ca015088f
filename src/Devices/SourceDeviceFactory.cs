/*
 * Builds SourceDevice objects from NAudio endpoints, reading the friendly name and the mix format
 * through the endpoint's audio client. An unsupported-format error while reading the mix format is
 * tolerated and leaves sample rate and channel count null. Any other failure is rethrown to the
 * caller.
 */
using System;
using System.Collections.Concurrent;
using AudioConnect.Analytics;
using AudioConnect.Errors;
using AudioConnect.Utils;
using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace AudioConnect.Devices
{
    public class SourceDeviceFactory
    {
        /// <summary>
        /// Names are cached per endpoint id for the lifetime of the factory, so a later rename of
        /// the same id is not picked up, and a failed lookup caches "Unknown device" for that id.
        /// </summary>
        private readonly ConcurrentDictionary<string, string>
            _idToNameCache = new ConcurrentDictionary<string, string>();

        public SourceDevice Create(MMDevice device, bool isSystemDefault)
        {
            if (device == null) throw new ArgumentNullException(nameof(device));

            // The audio client is disposed when Create returns or throws, after the format values
            // have been copied into plain ints.
            using (var audioClient = device.AudioClient)
            {
                int? sampleRate = null;
                int? channels = null;
                var name = GetFriendlyNameSafe(device);

                try
                {
                    // Retrieving the MixFormat does not work after the device is already in use from another program
                    // This always fails for C-Media devices
                    // => Don't break the whole listing of devices 
                    WaveFormat mixFormat = audioClient.MixFormat;
                    sampleRate = mixFormat.SampleRate;
                    channels = mixFormat.Channels;
                }
                catch (Exception e)
                {
                    if (e.IsUnsupportedFormat())
                    {
                        Logger.Warn("Failed to query the MixFormat of the audio device: " + name);
                    }
                    else
                    {
                        throw;
                    }
                }

                return new SourceDevice(device.ID, device.DataFlow, name, isSystemDefault, sampleRate, channels,
                    device);
            }
        }

        private string GetFriendlyNameSafe(MMDevice device)
        {
            // Blank ids skip the cache entirely and get the fallback name.
            if (string.IsNullOrWhiteSpace(device.ID)) return "Unknown device";
            return _idToNameCache.GetOrAdd(device.ID, _ =>
            {
                try
                {
                    return device.FriendlyName;
                }
                catch (Exception e)
                {
                    Analytics.Analytics.SendException(e);
                    return "Unknown device";
                }
            });
        }
    }
}
