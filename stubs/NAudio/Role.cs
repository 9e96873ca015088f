namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for Core Audio's endpoint role.
    /// </summary>
    public enum Role
    {
        Console,
        Multimedia,
        Communications
    }
}
