/*
 * Implements the screen capture view's operations by delegating to injected services. Statistics
 * go to the event publisher and the languages come from user preferences. Recognized text is
 * handed to the translator bridge, and then the main window switches to the translator page.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Translator;
using System.Globalization;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Ocr
{
    internal class ScreenCaptureViewModel : ViewModelBase, IScreenCaptureViewModel
    {
        private readonly IEventPublisher eventPublisher;
        private readonly ITranslatorBridge translatorBridge;
        private readonly IDisplayMainWindow displayMainWindow;
        private readonly IUserPreferencesHandling userPreferencesHandling;
        /// <summary>
        /// Reads preferences on every access, so it follows the current setting rather than a value
        /// captured at construction.
        /// </summary>
        public CultureInfo[] SeletedOcrLanguages => userPreferencesHandling.ScreenCaptureLanguages;

        public ScreenCaptureViewModel(IEventPublisher eventPublisher, ITranslatorBridge translatorBridge, IDisplayMainWindow displayMainWindow,
            IUserPreferencesHandling userPreferencesHandling)
        {
            this.eventPublisher = eventPublisher;
            this.translatorBridge = translatorBridge;
            this.displayMainWindow = displayMainWindow;
            this.userPreferencesHandling = userPreferencesHandling;
        }

        public void PublishViewOpenedStatistic()
        {
            eventPublisher.Publish(new ViewOpenedStatistic(ViewOpenedKind.Ocr));
        }

        public void PublishImageTextDetectionStatistic(int characterCount, int imageWidth, int imageHeight, float confidence, CultureInfo ocrLanguage)
        {
            eventPublisher.Publish(new ImageTextDetectionStatistic(characterCount, imageWidth, imageHeight, confidence, ocrLanguage));
        }

        /// <summary>
        /// Sets the source text first and only then displays the translator page, so the window
        /// opens with the text already in place; if setting the text throws, the window is not
        /// shown.
        /// </summary>
        public async Task SendTextToTranslatorAsync(string text)
        {
            await translatorBridge.SetSourceTextAsync(text);
            displayMainWindow.DisplayWindow(MainWindowPage.Translator);
        }
    }
}
