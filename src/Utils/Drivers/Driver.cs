/*
 * Holds a driver's version string, which may be null when the registry value is missing.
 */
namespace AudioConnect.Utils.Drivers
{
    public class Driver
    {
        public Driver(string driverVersion)
        {
            DriverVersion = driverVersion;
        }

        public string DriverVersion { get; }
    }
}
