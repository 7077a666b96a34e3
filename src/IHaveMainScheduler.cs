using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling
{
    /// <summary>
    /// Provides the scheduler of the UI thread.
    /// </summary>
    public interface IHaveMainScheduler
    {
        IScheduler MainScheduler { get; }
    }
}
