/*
 * Keeps a live list of active playback and recording endpoints as an observable stream.
 * SourceChangeListener receives every endpoint notification from the NAudio enumerator and turns
 * it into a tick. FindAllStream quiets bursts of ticks, adds one tick at subscription, and for
 * each tick enumerates endpoints on a background thread. Each endpoint becomes a SourceDevice
 * through the factory and is flagged default when it matches its direction's default device.
 * Endpoints whose creation throws are reported to analytics and left out rather than failing the
 * whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using AudioConnect.Analytics;
using AudioConnect.Errors;
using AudioConnect.Rx;
using AudioConnect.Utils;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;

namespace AudioConnect.Devices
{
    public class AudioSourceStore
    {
        private readonly SourceDeviceFactory _factory;
        private readonly MMDeviceEnumerator _enumerator = new MMDeviceEnumerator();
        private readonly SourceChangeListener _changesListener = new SourceChangeListener();

        public AudioSourceStore(SourceDeviceFactory factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
            // Callbacks flow into the listener from construction on, but its Subject only reaches
            // current subscribers, which is why FindAllStream adds its own first tick.
            _enumerator.RegisterEndpointNotificationCallback(_changesListener);
        }

        /// <summary>
        /// Throttle emits a tick only after 300 ms without another, e.g. five events 50 ms apart
        /// give one refresh 300 ms after the fifth. Tick values are ignored, so the StartWith
        /// string only serves as a trigger. The final ToArray is what actually runs the lazy
        /// CreateSourceDevices loop, including its default-device lookups.
        /// </summary>
        public IObservable<IReadOnlyCollection<SourceDevice>> FindAllStream()
        {
            // It's possible to get a lot of change events in a very short time, or it can be really slow
            // to query device information.
            // Debounce the problem by delaying detection and executing detection only once at a time.
            return _changesListener.ChangedDeviceStream()
                .Throttle(TimeSpan.FromMilliseconds(300))
                .Do(_ => { Logger.Info("Detected audio devices changes"); })
                // Sample once, then whenever a device is changed
                .StartWith("EMPTY")
                .SwitchMap(_ => FindAll())
                .Select(t => t.ToArray());
        }

        private IObservable<IEnumerable<SourceDevice>> FindAll()
        {
            return Devices()
                .Select(devices => { return CreateSourceDevices(devices); });
        }

        private IEnumerable<SourceDevice> CreateSourceDevices(IEnumerable<MMDevice> devices)
        {
            if (devices == null) throw new ArgumentNullException(nameof(devices));

            // The recording default tries Console, then Multimedia, then Communications; a failed
            // lookup gives null and falls through to the next role.
            var defaultCapturedDeviceId = GetDefaultAudioDeviceOrNull(DataFlow.Capture, Role.Console)
                                          ?? GetDefaultAudioDeviceOrNull(DataFlow.Capture, Role.Multimedia)
                                          ?? GetDefaultAudioDeviceOrNull(DataFlow.Capture, Role.Communications);

            // Playback tries Multimedia first. If all three lookups fail the id is null and no
            // device of that direction is flagged, since ID.Equals(null) is false.
            var defaultRenderId = GetDefaultAudioDeviceOrNull(DataFlow.Render, Role.Multimedia)
                                  ?? GetDefaultAudioDeviceOrNull(DataFlow.Render, Role.Console)
                                  ?? GetDefaultAudioDeviceOrNull(DataFlow.Render, Role.Communications);

            foreach (var device in devices)
            {
                SourceDevice result = null;
                // IsDefault and Create share this try, so a device with an unexpected data flow,
                // or one the factory throws on, is reported and skipped while the loop continues
                // with the next device.
                try
                {
                    bool IsDefault()
                    {
                        switch (device.DataFlow)
                        {
                            case DataFlow.Render:
                            {
                                return device.ID.Equals(defaultRenderId);
                            }
                            case DataFlow.Capture:
                            {
                                return device.ID.Equals(defaultCapturedDeviceId);
                            }
                            case DataFlow.All:
                            default:
                                throw new InvalidOperationException($"Unexpected dataflow {device.DataFlow}");
                        }
                    }

                    // IAudioClient::GetMixFormat can return the error **OR** result in an exception.
                    result = _factory.Create(device, IsDefault());
                }
                catch (Exception e)
                {
                    Analytics.Analytics.SendEvent("source",
                        "source_device_creation_failed",
                        e.Message);
                    Analytics.Analytics.SendException(e, "source_store");
                }

                if (result != null) yield return result;
            }
        }

        /// <summary>
        /// The enumerator throws when no default exists for that direction and role; that case
        /// becomes null.
        /// </summary>
        private string GetDefaultAudioDeviceOrNull(DataFlow dataFlow, Role role)
        {
            try
            {
                return _enumerator.GetDefaultAudioEndpoint(dataFlow, role).ID;
            }
            catch (Exception e)
            {
                // Exception is thrown when there is no default device
                // Just continue
                Analytics.Analytics.SendEvent("devices", "no_default_render_device", e.Message);
                return null;
            }
        }

        private IObservable<IEnumerable<MMDevice>> Devices()
        {
            // Observable.Start runs the query on the default scheduler, emits the collection once
            // and completes; only endpoints in the Active state are listed.
            return Observable.Start(() => _enumerator.EnumerateAudioEndPoints(DataFlow.All, DeviceState.Active));
        }
    }

    /// <summary>
    /// Every callback, including property changes and default switches, pushes an id into one
    /// subject; downstream only the fact that something changed is used.
    /// </summary>
    public class SourceChangeListener : IMMNotificationClient
    {
        private readonly Subject<string> _deviceChangedSubject = new Subject<string>();

        public IObservable<string> ChangedDeviceStream()
        {
            return _deviceChangedSubject;
        }

        public void OnDeviceStateChanged(string deviceId, DeviceState newState)
        {
            Logger.Info($"Audio device {deviceId} state changed to {newState}");
            _deviceChangedSubject.OnNext(deviceId);
        }

        public void OnDeviceAdded(string deviceId)
        {
            Logger.Info("Audio device " + deviceId + " added");
            _deviceChangedSubject.OnNext(deviceId);
        }

        public void OnDeviceRemoved(string deviceId)
        {
            Logger.Info("Audio device " + deviceId + " removed");
            _deviceChangedSubject.OnNext(deviceId);
        }

        public void OnDefaultDeviceChanged(DataFlow flow, Role role, string defaultDeviceId)
        {
            Logger.Info($"Audio default ${flow} ({role}) audio device changed to {defaultDeviceId}");
            _deviceChangedSubject.OnNext(defaultDeviceId);
        }

        public void OnPropertyValueChanged(string deviceId, PropertyKey key)
        {
            Logger.Info($"Audio device {deviceId} property {key.formatId}#{key.propertyId} changed");
            _deviceChangedSubject.OnNext(deviceId);
        }
    }
}
