using System;

namespace DeepL.ViewModels.Quicky
{
    /// <summary>
    /// Opens a quicky window for a view model; disposing the returned handle closes it.
    /// </summary>
    public interface IDisplayQuickyView
    {
        IDisposable Show(IQuickyViewModel viewModel);
    }
}
