/*
 * Drives IpcPriorityService with change-priority messages and reads the priority class of the
 * test's own process after each one. The theory runs twice: once with this process's id as the
 * main process id, and once with an id that no process has. Both runs expect the same
 * High-then-Normal result.
 */
using System;
using System.Diagnostics;
using System.Reactive.Concurrency;
using AudioConnect.Ipc.Messages;
using AudioConnect.Ipc.Priority;
using AudioConnect.Priority;
using Xunit;

namespace AudioConnect.Tests.Ipc.Priority
{
    public class IpcPriorityServiceTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RaisesAndLowersThePriority(bool mainProcessHasExited)
        {
            var receiveBus = new IpcReceiveMessageBus();
            // No process has the id int.MaxValue, as when the main process has already exited.
            var prioritizer = new ProcessPrioritizer(mainProcessHasExited ? int.MaxValue : Process.GetCurrentProcess().Id);
            // The immediate scheduler runs scheduled work on the calling thread, so each assert
            // can follow its Send directly.
            using (new IpcPriorityService(receiveBus, prioritizer).Start(ImmediateScheduler.Instance).Subscribe())
            {
                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = true}});
                Assert.Equal(ProcessPriorityClass.High, Process.GetCurrentProcess().PriorityClass);

                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = false}});
                // Lowering is expected to give exactly Normal, not whatever class the process had
                // before.
                Assert.Equal(ProcessPriorityClass.Normal, Process.GetCurrentProcess().PriorityClass);
            }
        }
    }
}
