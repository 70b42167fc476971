/*
 * Keeps a single-key screen capture shortcut registered according to user preferences, and shows
 * the capture view whenever that shortcut fires. On each preference change, the SerialDisposable
 * tears down the previous shortcut. If capture is enabled, a new shortcut is then built for the
 * current key. Everything is released when the supplied CompositeDisposable is disposed.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Ocr.Display;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.ViewModels.Ocr
{
    internal class ScreenCaptureListener : IScreenCaptureListener
    {
        public ScreenCaptureListener(ITrackShortcutFactory trackShortcutFactory, IUserPreferencesHandling userPreferencesHandling, IDisplayScreenCaptureView displayScreenCaptureView, CompositeDisposable compositeDisposable)
        {
            var currentTracking = new SerialDisposable().DisposeLaterBy(compositeDisposable);

            // Prepending Unit.Default runs the setup once immediately with the current settings,
            // rather than waiting for the first change notification.
            userPreferencesHandling.ObserveScreenCaptureChanges.Prepend(Unit.Default).Subscribe(unit =>
            {
                if (userPreferencesHandling.IsScreenCaptureEnabled.Not())
                {
                    currentTracking.Disposable = Disposable.Empty;
                    return;
                }

                var shortcutSubscriptions = new CompositeDisposable();
                var trackShortcut = trackShortcutFactory.CreateSingleKeyTrackShortcut(userPreferencesHandling.ScreenCaptureKey).DisposeLaterBy(shortcutSubscriptions);
                currentTracking.Disposable = shortcutSubscriptions;

                trackShortcut.ObserveShortcutTriggering.Subscribe(_ => displayScreenCaptureView.Show()).DisposeLaterBy(shortcutSubscriptions);
            }).DisposeLaterBy(compositeDisposable);
        }
    }
}
