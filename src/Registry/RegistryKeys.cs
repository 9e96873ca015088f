/*
 * Returns an accessor for the current user's Run key, whose values Windows launches at logon.
 */
namespace AudioConnect.Registry
{
    public static class RegistryKeys
    {
        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
        
        public static RegistryKeyAccessor GetStartupKey()
        {
            return new RegistryKeyAccessor(RegistryKeyScope.User, RunKeyPath);
        }
    }
}
