using System;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Devices;
using AudioConnect.Ipc;
using AudioConnect.Ipc.Devices;
using AudioConnect.Ipc.Messages;
using Xunit;
using DeviceType = AudioConnect.Ipc.Messages.IpcSourceDevice.Types.DeviceType;

namespace AudioConnect.Tests.Ipc.Devices
{
    public class IpcSourceDevicesServiceTests
    {
        [Fact]
        public void SendsTheDevicesOnReadyAndAgainWhenTheyChange()
        {
            var devicesFile = Path.GetTempFileName();
            // The microphone line lacks the rate and channel fields, so it has no mix format, and
            // its expected message leaves SampleRate and ChannelCount unset.
            File.WriteAllLines(devicesFile, new[] {"spk-1;render;Speakers;true;48000;2", "mic-1;capture;Microphone;false"});
            Environment.SetEnvironmentVariable("AUDIO_DEVICES_FILE", devicesFile);
            var statusBus = new IpcStatusBus();
            var sendBus = new IpcSendMessageBus();
            var service = new IpcSourceDevicesService(new AudioSourceStore(new SourceDeviceFactory()), statusBus, sendBus);
            // Replay is connected before the service starts, so it records every list sent, and a
            // list sent before a Wait begins is not missed.
            var lists = sendBus.Stream().Select(t => t.SourceDevices.SourceDevices).Replay();
            using (lists.Connect())
            using (service.Start(Scheduler.Default).Subscribe())
            {
                statusBus.Send(IpcStatus.Ready);
                Assert.Equal(new[]
                {
                    new IpcSourceDevice {Id = "spk-1", Type = DeviceType.Render, Name = "Speakers", IsDefault = true, SampleRate = 48000, ChannelCount = 2},
                    new IpcSourceDevice {Id = "mic-1", Type = DeviceType.Capture, Name = "Microphone", IsDefault = false}
                }, lists.FirstAsync().Timeout(TimeSpan.FromSeconds(5)).Wait());

                File.WriteAllLines(devicesFile, new[] {"mic-1;capture;Microphone;true;44100;1"});
                Assert.Equal(new[]
                {
                    new IpcSourceDevice {Id = "mic-1", Type = DeviceType.Capture, Name = "Microphone", IsDefault = true, SampleRate = 44100, ChannelCount = 1}
                }, lists.Skip(1).FirstAsync().Timeout(TimeSpan.FromSeconds(5)).Wait());
            }
        }
    }
}
