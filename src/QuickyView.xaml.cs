/*
 * Code-behind for a window bound to an IQuickyViewModel that hosts a notification presenter
 * showing at most one notification. The constructor wires three reactive subscriptions. A
 * middle-button release closes the window, once. The first MaxHeight change fixes the window size
 * and repositions it. Each change of the two translation-active flags repositions it on the main
 * scheduler. All three subscriptions share one CompositeDisposable that is disposed on Unloaded.
 * On first load the window is placed under the mouse cursor, passed to ShiftWindowOntoScreen and
 * activated.
 */
using System;
using DeepL.ViewModels.Quicky;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Helper;
using DeepL.Views.Notifications;
using Application = System.Windows.Application;

namespace DeepL.Views.Quicky
{
    public partial class QuickyView
    {
        public static double HideDeepLLogoThreshold => 400.0;

        private readonly IQuickyViewModel quickyViewModel;

        public QuickyView(IQuickyViewModel viewModel,
            IHaveMainScheduler haveMainScheduler,
            NotificationPresenter notificationPresenter)
        {
            quickyViewModel = viewModel;
            // Named elements such as NotificationsPresenterPlaceholder exist only after
            // InitializeComponent, so it must run before the presenter is placed.
            InitializeComponent();

            notificationPresenter.MaxVisibleNotificationsCount = 1;
            NotificationsPresenterPlaceholder.Content = notificationPresenter;

            DataContext = viewModel;

            var compositeDisposable = new CompositeDisposable();

            Observable
                .FromEventPattern<MouseButtonEventArgs>(this, nameof(MouseUp))
                .Where(e => e.EventArgs.ChangedButton == MouseButton.Middle)
                .FirstAsync()
                .Subscribe(_ => Close())
                .DisposeLaterBy(compositeDisposable);

            // FirstAsync limits this to the first MaxHeight notification, so the size is fixed to
            // content only once.
            quickyViewModel
                .ObserveProperty(nameof(IQuickyViewModel.MaxHeight))
                .FirstAsync()
                .Subscribe(OnMaxHeightChanged)
                .DisposeLaterBy(compositeDisposable);

            quickyViewModel
                .ObserveProperty(
                    nameof(IQuickyViewModel.IsFirstTranslationActive),
                    nameof(IQuickyViewModel.IsNextTranslationActive))
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(OnContentVisibilityChanged)
                .DisposeLaterBy(compositeDisposable);

            Loaded += OnLoaded;

            // Declared as null first so the lambda can refer to itself and detach after the first
            // Unloaded.
            RoutedEventHandler onUnloaded = null;
            onUnloaded = (sender, e) =>
            {
                compositeDisposable.Dispose();
                Unloaded -= onUnloaded;
            };
            Unloaded += onUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var mouseLocation = GetMouseLocation(this);

            // For example, a cursor at (800, 300) with Width 400 gives Top 320 and Left 600,
            // centering the window 20 units below the cursor.
            Top = mouseLocation.Y + 20;
            Left = mouseLocation.X - Width / 2;

            this.ShiftWindowOntoScreen();
            Activate();

            // Subscribe only once
            Loaded -= OnLoaded;
        }

        internal static Point GetMouseLocation(System.Windows.Media.Visual window)
        {
            var mousePosition = System.Windows.Forms.Control.MousePosition;
            var drawPoint = new Point(mousePosition.X, mousePosition.Y);

            // When the visual has no PresentationSource, the null-conditional yields null and (0,
            // 0) is returned. TransformFromDevice converts screen pixels to device-independent
            // units, so at 150% scaling the pixel (300, 150) becomes (200, 100).
            var transformFromDevice = PresentationSource.FromVisual(window)?.CompositionTarget.TransformFromDevice;
            return transformFromDevice != null
                ? transformFromDevice.Value.Transform(drawPoint)
                : new Point(0, 0);
        }

        #region Event Handlers

        private void OnMaxHeightChanged(string _)
        {
            UpdateLayout();
            // The layout pass first sizes the window to its content. Switching to Manual then
            // keeps that size and stops later automatic resizing.
            SizeToContent = SizeToContent.Manual;

            this.ShiftWindowOntoScreen();
        }

        private void OnContentVisibilityChanged(string _)
        {
            this.ShiftWindowOntoScreen();
        }

        #endregion

        private void QuickyView_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left button starts a drag, because DragMove requires the left mouse button
            // to be pressed.
            if (e.ChangedButton != MouseButton.Left) return;

            DragMove();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e) => Close();

        private void TargetLanguageSelectionButton_OnClick(object sender, RoutedEventArgs e) =>
            TargetLanguageSelectionPopup.IsOpen = true;

        /// <summary>
        /// Each time the language popup opens, its list starts scrolled to the top.
        /// </summary>
        private void Popup_OnOpened(object sender, EventArgs e) => PopupScrollViewer.ScrollToTop();
    }
}
