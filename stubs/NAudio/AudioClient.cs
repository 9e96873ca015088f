using System;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for a Core Audio client of one endpoint (see MMDeviceEnumerator).
    /// </summary>
    public class AudioClient : IDisposable
    {
        private readonly WaveFormat _mixFormat;

        internal AudioClient(WaveFormat mixFormat)
        {
            _mixFormat = mixFormat;
        }

        /// <summary>
        /// Throws AUDCLNT_E_UNSUPPORTED_FORMAT, as some real endpoints do, when the line gives no
        /// format.
        /// </summary>
        public WaveFormat MixFormat =>
            _mixFormat ?? throw new COMException("The requested format is not supported.", unchecked((int) 0x88890008));

        public void Dispose()
        {
        }
    }
}
