using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions
{
    /// <summary>
    /// Ties a disposable's lifetime to a composite.
    /// </summary>
    public static class DisposableExtensions
    {
        public static void DisposeLaterBy(this IDisposable disposable, CompositeDisposable compositeDisposable)
        {
            compositeDisposable.Add(disposable);
        }
    }
}
