/*
 * Endpoint change callbacks, declared as in NAudio.
 */
namespace NAudio.CoreAudioApi.Interfaces
{
    /// <summary>
    /// Stand-in for Core Audio's endpoint change callback.
    /// </summary>
    public interface IMMNotificationClient
    {
        void OnDeviceStateChanged(string deviceId, DeviceState newState);
        void OnDeviceAdded(string deviceId);
        void OnDeviceRemoved(string deviceId);
        void OnDefaultDeviceChanged(DataFlow flow, Role role, string defaultDeviceId);
        void OnPropertyValueChanged(string deviceId, PropertyKey key);
    }
}
