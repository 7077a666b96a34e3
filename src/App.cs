/*
 * Creates the application with a scheduler bound to its own dispatcher, and on startup shows a
 * quicky window for a new QuickyViewModel through a factory that builds each QuickyView from the
 * view model, the app and a new NotificationPresenter.
 */
using System;
using System.Reactive.Concurrency;
using System.Windows;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Quicky;
using DeepL.Views.Notifications;

namespace DeepL.Views.Quicky
{
    /// <summary>
    /// The program: opens a quicky window on start and schedules onto the UI thread.
    /// </summary>
    public class App : Application, IHaveMainScheduler
    {
        public App()
        {
            MainScheduler = new DispatcherScheduler(Dispatcher);
        }

        public IScheduler MainScheduler { get; }

        [STAThread]
        public static void Main()
        {
            var app = new App();
            var displayQuickyView = new DisplayQuickyView(
                viewModel => new QuickyView(viewModel, app, new NotificationPresenter()));

            // The window is shown from Startup, which Run raises after it begins, rather than
            // before Run is called.
            app.Startup += (sender, e) => displayQuickyView.Show(new QuickyViewModel());
            app.Run();
        }
    }
}
