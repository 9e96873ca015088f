namespace NAudio.Wave
{
    /// <summary>
    /// Stand-in for NAudio's wave format: only what the device list reads.
    /// </summary>
    public class WaveFormat
    {
        internal WaveFormat(int sampleRate, int channels)
        {
            SampleRate = sampleRate;
            Channels = channels;
        }

        public int SampleRate { get; }
        public int Channels { get; }
    }
}
