namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for Core Audio's endpoint state.
    /// </summary>
    public enum DeviceState
    {
        Active = 1
    }
}
