/*
 * Drives the listener and view model through StandInApplication and compares the lines written to
 * a StringWriter. xUnit builds a new test class instance for each test, so output and preferences
 * start fresh with the defaults (enabled, F9, en-US). Listener tests push key presses and change
 * notifications by hand and check the full ordered output. View model tests check the send order,
 * the behaviour when sending fails, and the published statistics.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reactive;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Xunit;

namespace DeepL.ViewModels.Ocr.Test
{
    public class ScreenCaptureTest
    {
        private readonly StringWriter output = new StringWriter();
        private readonly StandInApplication application;
        private readonly IScreenCaptureViewModel viewModel;

        public ScreenCaptureTest()
        {
            this.application = new StandInApplication(output);
            this.viewModel = ScreenCaptureFactory.CreateViewModel(application, application, application, application);
        }

        /// <summary>
        /// Trailing newlines would leave empty entries, which RemoveEmptyEntries drops.
        /// </summary>
        private string[] Lines() => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void ListenerEnabledAtStartTracksTheKeyShowsTheViewAndFollowsChanges()
        {
            var disposables = new CompositeDisposable();
            ScreenCaptureFactory.CreateListener(application, application, application, disposables);
            application.KeyPresses.OnNext(ConsoleKey.F9);
            application.ScreenCaptureKey = ConsoleKey.F10;
            application.ScreenCaptureChanges.OnNext(Unit.Default);
            application.KeyPresses.OnNext(ConsoleKey.F10);
            application.IsScreenCaptureEnabled = false;
            application.ScreenCaptureChanges.OnNext(Unit.Default);

            // Trace: creation tracks F9, and pressing F9 shows the view. Changing to F10 tracks
            // F10 before F9 stops, the F10 press shows the view again, and disabling stops F10
            // without a new tracker.
            Assert.Equal(new[] { "tracking F9", "screen capture view shown", "tracking F10", "stopped tracking F9", "screen capture view shown", "stopped tracking F10" }, Lines());
            Assert.Equal(2, disposables.Count);
        }

        [Fact]
        public void ListenerDisabledAtStartTracksNothing()
        {
            // Capture is disabled before the listener is created, so not even a tracking line is
            // expected.
            application.IsScreenCaptureEnabled = false;
            ScreenCaptureFactory.CreateListener(application, application, application, new CompositeDisposable());

            Assert.Empty(Lines());
        }

        [Fact]
        public async Task SendTextToTranslatorSetsTheTextBeforeDisplayingTheTranslator()
        {
            await viewModel.SendTextToTranslatorAsync("Hallo");

            // The source text must be set before the translator page is shown.
            Assert.Equal(new[] { "translator source text: Hallo", "main window shows Translator" }, Lines());
        }

        [Fact]
        public async Task SendTextToTranslatorDisplaysNothingWhenSettingTheTextThrows()
        {
            // A translator whose output is closed fails to take the text.
            var closed = new StringWriter();
            closed.Dispose();
            // Only the bridge writes to the closed writer; a DisplayWindow call would still appear
            // in the shared output.
            var failing = ScreenCaptureFactory.CreateViewModel(application, new StandInApplication(closed), application, application);

            await Assert.ThrowsAsync<ObjectDisposedException>(() => failing.SendTextToTranslatorAsync("Hallo"));
            Assert.Empty(Lines());
        }

        [Fact]
        public void StatisticsArePublishedWithTheGivenValues()
        {
            viewModel.PublishViewOpenedStatistic();
            viewModel.PublishImageTextDetectionStatistic(12, 800, 600, 0.9f, CultureInfo.GetCultureInfo("de-DE"));

            // The invariant culture prints the confidence as 0.9, and the culture prints as its
            // name.
            Assert.Equal(new[] { "ViewOpenedStatistic: Kind Ocr", "ImageTextDetectionStatistic: CharacterCount 12, ImageWidth 800, ImageHeight 600, Confidence 0.9, OcrLanguage de-DE" }, Lines());
        }

        [Fact]
        public void SelectedOcrLanguagesFollowTheChangedPreference()
        {
            var changed = new[] { CultureInfo.GetCultureInfo("fr-FR") };
            application.ScreenCaptureLanguages = changed;

            // The view model was built before the change, yet it must return the very array that
            // is now set.
            Assert.Same(changed, viewModel.SeletedOcrLanguages);
        }
    }
}
