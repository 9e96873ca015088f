/*
 * Registers the calling thread with the Windows multimedia class scheduler under the "Pro Audio"
 * task and later reverts it. The returned handle is kept between the two calls. Failures are sent
 * to analytics with a readable error name instead of being thrown, so callers can invoke both
 * methods without guarding them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AudioConnect.Analytics;

namespace AudioConnect.Threads
{
    public class ThreadPrioritizer : IThreadPrioritizer
    {
        private const string TaskName = "Pro Audio";

        /// <summary>
        /// Null whenever no registration is active. StopPrioritization reverts only when a handle
        /// is present.
        /// </summary>
        private IntPtr? _taskHandle;

        /// <summary>
        /// SetLastError lets FindError read the failure code after a zero handle is returned.
        /// </summary>
        [DllImport("Avrt.dll", EntryPoint = "AvSetMmThreadCharacteristics", SetLastError = true)]
        private static extern IntPtr AvSetMmThreadCharacteristics(string taskName, ref uint taskIndex);

        [DllImport("Avrt.dll", EntryPoint = "AvRevertMmThreadCharacteristics")]
        private static extern bool AvRevertMmThreadCharacteristics(IntPtr avrtHandle);

        private readonly Dictionary<int, string> _errorCodes = new Dictionary<int, string>
        {
            {1551, "ERROR_INVALID_TASK_INDEX"},
            {1550, "ERROR_INVALID_TASK_NAME"},
            {1314, "ERROR_PRIVILEGE_NOT_HELD"}
        };

        public void StartPrioritization()
        {
            // Cleared first, so a failed start leaves nothing for StopPrioritization to revert.
            _taskHandle = null;
            try
            {
                // Must be zero on input for a first registration. The value written back is not
                // used.
                uint taskIndex = 0;
                var result =
                    AvSetMmThreadCharacteristics(TaskName, ref taskIndex);
                if (result.ToInt32() == 0)
                {
                    var error = FindError();
                    Analytics.Analytics.SendEvent("threads", "priorization fail", error);
                }
                else
                {
                    _taskHandle = result;
                    Analytics.Analytics.SendEvent("threads", "priorization success");
                }
            }
            catch (Exception e)
            {
                // Catches exceptions from the calls themselves, such as Avrt.dll or its entry
                // point not being found. The thread then stays on normal scheduling.
                Analytics.Analytics.SendException(e);
            }
        }

        public void StopPrioritization()
        {
            if (_taskHandle.HasValue)
            {
                try
                {
                    AvRevertMmThreadCharacteristics(_taskHandle.Value);
                }
                catch (Exception e)
                {
                    Analytics.Analytics.SendException(e);
                }

                // Cleared even if the revert throws, so a second StopPrioritization call does
                // nothing.
                _taskHandle = null;
            }
        }

        private string FindError()
        {
            var error = Marshal.GetLastWin32Error();
            // Codes not in the table are reported as, for example, 'Unknown error: 5'.
            return _errorCodes.TryGetValue(error, out var value) ? value : $"Unknown error: {error}";
        }
    }
}
