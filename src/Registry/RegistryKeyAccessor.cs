/*
 * Opens one registry key under the current-user or local-machine hive for a single callback and
 * closes it afterwards. Read opens the key read-only and Write opens it writable.
 */
using System;
using Microsoft.Win32;

namespace AudioConnect.Registry
{
    public class RegistryKeyAccessor
    {
        private readonly RegistryKeyScope _scope;
        private readonly string _keyPath;

        public RegistryKeyAccessor(RegistryKeyScope scope, string keyPath)
        {
            if (string.IsNullOrWhiteSpace(keyPath)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(keyPath));

            _scope = scope;
            _keyPath = keyPath;
        }

        /// <summary>
        /// OpenSubKey returns null when the key does not exist, so the callback receives null and
        /// must handle it. The key is disposed on return, so the callback must not keep it.
        /// </summary>
        public T Read<T>(Func<RegistryKey, T> action)
        {
            using (var key = GetKey(false))
            {
                return action(key);
            }
        }

        public void Write(Action<RegistryKey> action)
        {
            using (var key = GetKey(true))
            {
                action(key);
            }
        }

        private RegistryKey GetKey(bool writable)
        {
            switch (_scope)
            {
                case RegistryKeyScope.User:
                    return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_keyPath, writable);
                case RegistryKeyScope.Machine:
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_keyPath, writable);
                default:
                    // Reached only for a RegistryKeyScope value other than User or Machine, such
                    // as an integer cast to the enum.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
