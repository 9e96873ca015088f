using System;
using System.Linq;
using AudioConnect.Registry;

namespace AudioConnect.Utils.Drivers
{
    /// <summary>
    /// Looks installed drivers up in the media device class key, where Windows keeps one numbered
    /// subkey per driver.
    /// </summary>
    public static class Drivers
    {
        private const string MediaClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e96c-e325-11ce-bfc1-08002be10318}";

        private static readonly RegistryKeyAccessor KeyAccessor = new RegistryKeyAccessor(RegistryKeyScope.Machine, MediaClassKey);

        /// <summary>
        /// Returns null when no driver for the hardware id is installed.
        /// </summary>
        public static Driver Find(string hardwareId)
        {
            return KeyAccessor.Read(key =>
            {
                if (key == null) return null;

                // Only the numbered subkeys are drivers; the others, such as Properties, can't be
                // opened without admin rights.
                foreach (var name in key.GetSubKeyNames().Where(t => t.All(char.IsDigit)))
                {
                    using (var driverKey = key.OpenSubKey(name))
                    {
                        var matchingId = driverKey?.GetValue("MatchingDeviceId") as string;
                        if (string.Equals(matchingId, hardwareId, StringComparison.OrdinalIgnoreCase))
                        {
                            return new Driver(driverKey.GetValue("DriverVersion") as string);
                        }
                    }
                }

                return null;
            });
        }
    }
}
