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
        [Fact]
        public void RaisesAndLowersThePriority()
        {
            var receiveBus = new IpcReceiveMessageBus();
            var prioritizer = new ProcessPrioritizer(Process.GetCurrentProcess().Id);
            using (new IpcPriorityService(receiveBus, prioritizer).Start(ImmediateScheduler.Instance).Subscribe())
            {
                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = true}});
                Assert.Equal(ProcessPriorityClass.High, Process.GetCurrentProcess().PriorityClass);

                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = false}});
                Assert.Equal(ProcessPriorityClass.Normal, Process.GetCurrentProcess().PriorityClass);
            }
        }

        [Fact]
        public void ChangesItsOwnPriorityAfterTheMainProcessHasExited()
        {
            var receiveBus = new IpcReceiveMessageBus();
            // No process has this id, as when the main process has already exited.
            var prioritizer = new ProcessPrioritizer(int.MaxValue);
            using (new IpcPriorityService(receiveBus, prioritizer).Start(ImmediateScheduler.Instance).Subscribe())
            {
                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = true}});
                Assert.Equal(ProcessPriorityClass.High, Process.GetCurrentProcess().PriorityClass);

                receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = false}});
                Assert.Equal(ProcessPriorityClass.Normal, Process.GetCurrentProcess().PriorityClass);
            }
        }
    }
}
