/*
 * Builds a QuickyView for the given view model through the injected factory and shows it. It
 * returns a disposable that closes that window, so disposing it is how the caller ends the window.
 */
using System;
using DeepL.ViewModels.Quicky;
using System.Reactive.Disposables;

namespace DeepL.Views.Quicky
{
    internal class DisplayQuickyView : IDisplayQuickyView
    {
        private readonly Func<IQuickyViewModel, QuickyView> quickyViewFactory;

        public DisplayQuickyView(Func<IQuickyViewModel, QuickyView> quickyViewFactory)
        {
            this.quickyViewFactory = quickyViewFactory;
        }

        public IDisposable Show(IQuickyViewModel viewModel)
        {
            var quickyView = quickyViewFactory(viewModel);
            quickyView.Show();

            return Disposable.Create(quickyView, qv => qv.Close());
        }
    }
}
