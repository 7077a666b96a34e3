/*
 * Checks that ObserveProperty reports only the named properties, in the order they change, and
 * stops reporting once the composite that holds its subscription is disposed.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Quicky;
using Xunit;

namespace DeepL.Tests
{
    public class QuickyViewModelTests
    {
        [Fact]
        public void TranslationChangesReachTheSubscriberUntilTheCompositeIsDisposed()
        {
            var viewModel = new QuickyViewModel();
            var names = new List<string>();
            var compositeDisposable = new CompositeDisposable();
            viewModel
                .ObserveProperty(
                    nameof(IQuickyViewModel.IsFirstTranslationActive),
                    nameof(IQuickyViewModel.IsNextTranslationActive))
                .Subscribe(names.Add)
                .DisposeLaterBy(compositeDisposable);

            viewModel.IsNextTranslationActive = true;
            // MaxHeight is not among the observed names, so this change is filtered out.
            viewModel.MaxHeight = 300;
            viewModel.IsFirstTranslationActive = true;
            compositeDisposable.Dispose();
            // Disposing the composite removed the handler from PropertyChanged, so this change
            // never reaches names.
            viewModel.IsNextTranslationActive = false;

            Assert.Equal(new[] { "IsNextTranslationActive", "IsFirstTranslationActive" }, names);
        }
    }
}
