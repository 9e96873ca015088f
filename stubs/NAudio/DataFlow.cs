namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for Core Audio's endpoint data flow.
    /// </summary>
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }
}
