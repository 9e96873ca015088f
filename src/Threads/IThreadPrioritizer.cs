/*
 * A pair of calls that starts, and later stops, thread prioritization.
 */
namespace AudioConnect.Threads
{
    public interface IThreadPrioritizer
    {
        void StartPrioritization();
        void StopPrioritization();
    }
}
