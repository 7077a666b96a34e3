using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.Utilities.Extensions
{
    /// <summary>
    /// Turns property changes into observables.
    /// </summary>
    public static class NotifyPropertyChangedExtensions
    {
        /// <summary>
        /// Gives the name of each change to one of the named properties; disposing the subscription
        /// detaches it from PropertyChanged.
        /// </summary>
        public static IObservable<string> ObserveProperty(this INotifyPropertyChanged source,
            params string[] propertyNames)
        {
            return Observable.Create<string>(observer =>
            {
                PropertyChangedEventHandler handler = (sender, e) =>
                {
                    if (propertyNames.Contains(e.PropertyName)) observer.OnNext(e.PropertyName);
                };
                source.PropertyChanged += handler;
                return Disposable.Create(() => source.PropertyChanged -= handler);
            });
        }
    }
}
