namespace AudioConnect.Registry
{
    /// <summary>
    /// The registry hive a key lives in: the current user's or the machine's.
    /// </summary>
    public enum RegistryKeyScope
    {
        User,
        Machine
    }
}
