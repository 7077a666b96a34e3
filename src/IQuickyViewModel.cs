using System.ComponentModel;

namespace DeepL.ViewModels.Quicky
{
    /// <summary>
    /// The state that a quicky window shows and lays itself out by.
    /// </summary>
    public interface IQuickyViewModel : INotifyPropertyChanged
    {
        double MaxHeight { get; }

        bool IsFirstTranslationActive { get; }

        bool IsNextTranslationActive { get; }
    }
}
