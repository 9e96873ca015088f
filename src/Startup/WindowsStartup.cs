/*
 * Reads, writes and removes one named value in the current user's Run key through
 * RegistryKeyAccessor, opening the key only for each operation. The value holds a launch command
 * made of a quoted executable path plus optional arguments. Both check methods match by substring,
 * so extra text around the path or the arguments does not prevent a match.
 */
using System;
using AudioConnect.Registry;
using Microsoft.Win32;

namespace AudioConnect.Startup
{
    public class WindowsStartup
    {
        private readonly string _appName;

        /// <summary>
        /// Opens nothing when created. Each method opens the key only for its own call.
        /// </summary>
        private readonly RegistryKeyAccessor _keyAccessor = RegistryKeys.GetStartupKey();

        public WindowsStartup(string appName)
        {
            if (string.IsNullOrWhiteSpace(appName)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(appName));

            _appName = appName;
        }

        public bool IsLaunchedOnStartup(string processPath)
        {
            return _keyAccessor.Read(key =>
                                     {
                                         // A missing Run key and a missing value both count as not
                                         // registered here. The other methods throw when the key
                                         // is missing.
                                         var oldPath = key?.GetValue(_appName) as string;
                                         if (oldPath == null) return false;

                                         return ContainsProcessPath(processPath, oldPath);
                                     });
        }

        /// <summary>
        /// Arguments match by case-sensitive substring. For example, a stored '"app.exe"
        /// --minimized' checked with '-minimized' returns true, because '-minimized' appears inside
        /// '--minimized'.
        /// </summary>
        public bool IsLaunchedOnStartupWithArguments(string processPath, params string[] args)
        {
            if (args.Length == 0) throw new ArgumentException("Value cannot be an empty collection.", nameof(args));

            return _keyAccessor.Read(key =>
                                     {
                                         if (key == null) throw new Exception("Operation failed, couldn't access the requested key in the registry.");

                                         var path = key.GetValue(_appName) as string;
                                         if (path == null) return false;

                                         if (!ContainsProcessPath(processPath, path)) return false;

                                         foreach (var arg in args)
                                         {
                                             if (!path.Contains(arg)) return false;
                                         }

                                         return true;
                                     });
        }

        private bool ContainsProcessPath(string processPath, string value)
        {
            // The path comparison ignores case, so 'C:\App\app.exe' matches a stored
            // 'c:\app\app.exe'.
            return value.IndexOf(processPath, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Overwrites any existing value that has the same name.
        /// </summary>
        public void LaunchOnStartup(string processPath, string arguments = null)
        {
            _keyAccessor.Write(key =>
                               {
                                   if (key == null) throw new Exception("Operation failed, couldn't access the requested key in the registry.");

                                  
                                   key.SetValue(_appName, CreateLaunchCommand(processPath, arguments));
                               });
        }

        public void Disable()
        {
            _keyAccessor.Write(key =>
                               {
                                   if (key == null) throw new Exception("Operation failed, couldn't access the requested key in the registry.");
                                   
                                   // RegistryKey.DeleteValue throws when the value is absent, so
                                   // calling Disable twice fails the second time.
                                   key.DeleteValue(_appName);
                               });
        }

        /// <summary>
        /// For example, 'app.exe' with '--minimized' gives '"app.exe" --minimized', and blank
        /// arguments give just '"app.exe"'.
        /// </summary>
        private static string CreateLaunchCommand(string processPath, string arguments = null)
        {
            // The path is always quoted, so a path with spaces can't be read as a shorter one.
            return string.IsNullOrWhiteSpace(arguments) ? $"\"{processPath}\"" : $"\"{processPath}\" {arguments}";
        }
    }
}
