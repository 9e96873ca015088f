/*
 * Turns the main process' launch-at-login messages into registry work and replies. Start keeps
 * only the three startup message kinds from the receive bus, moves them onto the given scheduler,
 * and emits one Unit for each handled message. A status request is answered on the send bus with
 * two facts: whether the path is registered, and whether it is registered with any start-minimized
 * argument. An enable registers the path, adding the minimized argument only when asked. Anything
 * else that passed the filter is a disable.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Services;
using AudioConnect.Startup;

namespace AudioConnect.Ipc.Startup
{
    /// <summary>
    /// Answers the main process' launch at login messages through the app's Run value.
    /// </summary>
    public class IpcWindowsStartupService : IStartupService
    {
        private readonly IpcReceiveMessageBus _receiveBus;
        private readonly IpcSendMessageBus _sendBus;
        private readonly WindowsStartup _windowsStartup = new WindowsStartup(StartupConstants.WindowsStartupRegistryName);

        public IpcWindowsStartupService(IpcReceiveMessageBus receiveBus, IpcSendMessageBus sendBus)
        {
            _receiveBus = receiveBus ?? throw new ArgumentNullException(nameof(receiveBus));
            _sendBus = sendBus ?? throw new ArgumentNullException(nameof(sendBus));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            // ObserveOn moves the registry work onto the given scheduler, off the thread that
            // calls Send on the receive bus.
            return _receiveBus.Stream()
                .Where(t => t.WindowsStartupRequest != null || t.EnableWindowsStartup != null || t.DisableWindowsStartup != null)
                .ObserveOn(scheduler)
                .Do(OnMessage)
                .Select(_ => Unit.Default);
        }

        /// <summary>
        /// A registry failure is reported and the service goes on with the next message.
        /// </summary>
        private void OnMessage(IpcJvmMessage message)
        {
            // An exception thrown inside Do would end the stream with an error, so catching it
            // here keeps later messages handled.
            try
            {
                if (message.WindowsStartupRequest != null)
                {
                    _sendBus.Send(new IpcBackendMessage
                    {
                        WindowsStartupResponse = CreateResponse(message.WindowsStartupRequest.Path)
                    });
                }
                else if (message.EnableWindowsStartup != null)
                {
                    _windowsStartup.LaunchOnStartup(message.EnableWindowsStartup.Path,
                        message.EnableWindowsStartup.StartMinimized ? StartupConstants.StartMinimizedArgument : null);
                }
                else
                {
                    // Only a DisableWindowsStartup message reaches this branch, because the filter
                    // admits just three kinds and the first two are handled above.
                    _windowsStartup.Disable();
                }
            }
            catch (Exception e)
            {
                AudioConnect.Analytics.Analytics.SendException(e, "windows_startup");
            }
        }

        private IpcWindowsStartupResponseMessage CreateResponse(string path)
        {
            return new IpcWindowsStartupResponseMessage
            {
                IsStarting = _windowsStartup.IsLaunchedOnStartup(path),
                IsStartingMinimized = StartupConstants.StartMinimizedArgs
                    .Any(arg => _windowsStartup.IsLaunchedOnStartupWithArguments(path, arg))
            };
        }
    }
}
