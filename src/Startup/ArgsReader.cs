/*
 * Turns name=value command-line arguments into an IpcConfig. It throws InvalidOperationException
 * when a required value is missing or malformed. Find takes the first argument that starts with
 * the given name and splits it on '='. The ReadString, ReadRequiredString and ReadRequiredInt
 * helpers add the missing-value and parse checks on top of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AudioConnect.Ipc;

namespace AudioConnect.Startup
{
    public class ArgsReader
    {
        public IpcConfig Read(string[] args)
        {
            if (args == null) throw new ArgumentNullException(nameof(args));

            // Arguments are read in this order, so when several are bad, the main process ID error
            // is the one reported. The error user ID is the only optional value and is null when
            // absent.
            return new IpcConfig(ReadRequiredInt(args, StartupConstants.MainProcessId),
                                 new IpcSocketsConfig {MessagePort = ReadRequiredInt(args, StartupConstants.MessagePort)},
                                 ReadString(args, StartupConstants.ErrorUserId), ReadRequiredString(args, StartupConstants.AppVersion),
                                 ReadRequiredString(args, StartupConstants.LogsFolder));
        }

        private static string ReadRequiredString(string[] args, string argName)
        {
            var value = ReadString(args, argName);
            // An empty value such as '--logs-folder=' is found by Find but still fails here,
            // because it is blank.
            if (string.IsNullOrWhiteSpace(value)) throw new InvalidOperationException("Missing value for " + argName);

            return value;
        }

        private static string ReadString(string[] args, string argName)
        {
            return Find(args, argName)?.Value;
        }

        private static int ReadRequiredInt(string[] args, string argName)
        {
            var arg = Find(args, argName);
            if (arg == null) throw new InvalidOperationException("Missing arg " + argName);

            var kvp = arg.Value;

            try
            {
                // For example, '--message-port=5000' yields 5000. Non-numeric or out-of-range text
                // is rethrown with the argument's key and value.
                return int.Parse(kvp.Value);
            }
            catch (Exception)
            {
                throw new InvalidOperationException("Can't parse the arg " + kvp.Key + ":" + kvp.Value);
            }
        }

        private static KeyValuePair<string, string>? Find(string[] args, string argName)
        {
            // Only the first argument starting with the name counts, and any later duplicates are
            // ignored.
            var arg = args.FirstOrDefault(t => t.StartsWith(argName));
            if (arg == null) return null;

            var splits = arg.Split(new[] {"="}, StringSplitOptions.None);
            // Exactly one '=' is allowed, so a value that itself contains '=' is rejected.
            if (splits.Length != 2) throw new InvalidOperationException("Can't parse the arg value " + arg);

            return new KeyValuePair<string, string>(splits[0], splits[1]);
        }
    }
}
