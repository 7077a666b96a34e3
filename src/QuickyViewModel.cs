/*
 * Holds the quicky window state in three backing fields, and each setter raises PropertyChanged
 * after storing its value, using the caller's member name as the property name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DeepL.ViewModels.Quicky
{
    /// <summary>
    /// The program's quicky view model; each property raises PropertyChanged with its own name when set.
    /// </summary>
    public class QuickyViewModel : IQuickyViewModel
    {
        /// <summary>
        /// Starts at positive infinity, which as a maximum height sets no limit until a finite
        /// value is assigned.
        /// </summary>
        private double maxHeight = double.PositiveInfinity;
        private bool isFirstTranslationActive;
        private bool isNextTranslationActive;

        public event PropertyChangedEventHandler PropertyChanged;

        public double MaxHeight
        {
            get => maxHeight;
            set
            {
                maxHeight = value;
                OnPropertyChanged();
            }
        }

        public bool IsFirstTranslationActive
        {
            get => isFirstTranslationActive;
            set
            {
                isFirstTranslationActive = value;
                OnPropertyChanged();
            }
        }

        public bool IsNextTranslationActive
        {
            get => isNextTranslationActive;
            set
            {
                isNextTranslationActive = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName supplies the calling setter's name, so the MaxHeight setter raises the
        /// event for "MaxHeight"; when nothing is subscribed, the null check skips raising it.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
