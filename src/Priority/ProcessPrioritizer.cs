/*
 * Raises the current process and a second process, given by ID, to High priority on Start, and
 * sets both to Normal on Stop. Both paths use one loop that lazily yields the processes, disposes
 * each after use and reports failures to analytics instead of throwing. A missing or inaccessible
 * process therefore never prevents the other from being changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AudioConnect.Analytics;
using AudioConnect.Utils;

namespace AudioConnect.Priority
{
    public class ProcessPrioritizer
    {
        /// <summary>
        /// Looked up again on every Start and Stop, so the process may exit in between.
        /// </summary>
        private readonly int _mainProcessId;

        public ProcessPrioritizer(int mainProcessId)
        {
            _mainProcessId = mainProcessId;
        }

        public void Start()
        {
            SetPriorities(ProcessPriorityClass.High);
        }

        /// <summary>
        /// Sets Normal, not whatever priority each process had before Start.
        /// </summary>
        public void Stop()
        {
            SetPriorities(ProcessPriorityClass.Normal);
        }

        private void SetPriorities(ProcessPriorityClass priority)
        {
            foreach (var process in GetProcesses())
            {
                // Disposing here releases each Process handle as soon as its priority is set.
                using (process) SetPriority(process, priority);
            }
        }

        private IEnumerable<Process> GetProcesses()
        {
            // Yielded before the lookup below runs, so the current process is changed even when
            // that lookup fails.
            yield return Process.GetCurrentProcess();
            // GetProcessById throws when the main process has already exited. That is reported the
            // same way as a failed change, and only the current process is changed.
            Process mainProcess;
            try
            {
                mainProcess = Process.GetProcessById(_mainProcessId);
            }
            catch (ArgumentException e)
            {
                AudioConnect.Analytics.Analytics.SendEvent("session", "can't change the process' priority", e.Message);
                AudioConnect.Analytics.Analytics.SendException(e);
                yield break;
            }
            yield return mainProcess;
        }

        private static void SetPriority(Process process, ProcessPriorityClass priority)
        {
            try
            {
                // Reading PriorityClass for the log line can itself throw, which is why it sits
                // inside the same try as the change.
                Logger.Info($"Changing process {process.ProcessName} priority from {process.PriorityClass} to {priority}");
                process.PriorityClass = priority;
            }
            catch (Exception e)
            {
                AudioConnect.Analytics.Analytics.SendEvent("session", "can't change the process' priority", e.Message);
                AudioConnect.Analytics.Analytics.SendException(e);
            }
        }
    }
}
