/*
 * Builds the screen capture listener and view model and returns them through their interfaces.
 * CreateListener takes the shortcut factory, the preferences, the capture view and a
 * CompositeDisposable. CreateViewModel takes the event publisher, the translator bridge, the main
 * window display and the preferences. Each call constructs a new instance.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Translator;
using System.Reactive.Disposables;

namespace DeepL.ViewModels.Ocr
{
    public static class ScreenCaptureFactory
    {
        public static IScreenCaptureListener CreateListener(ITrackShortcutFactory trackShortcutFactory, IUserPreferencesHandling userPreferencesHandling, IDisplayScreenCaptureView displayScreenCaptureView, CompositeDisposable compositeDisposable) => new ScreenCaptureListener(trackShortcutFactory, userPreferencesHandling, displayScreenCaptureView, compositeDisposable);
        public static IScreenCaptureViewModel CreateViewModel(IEventPublisher eventPublisher, ITranslatorBridge translatorBridge, IDisplayMainWindow displayMainWindow, IUserPreferencesHandling userPreferencesHandling) => new ScreenCaptureViewModel(eventPublisher, translatorBridge, displayMainWindow, userPreferencesHandling);
    }
}
