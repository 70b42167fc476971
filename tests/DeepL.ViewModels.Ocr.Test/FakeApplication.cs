using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Translator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Ocr.Test
{
    /// <summary>
    /// Hand-written fake of the interfaces that the application hands in; it keeps what it is given
    /// and logs what it is asked.
    /// </summary>
    internal sealed class FakeApplication : IUserPreferencesHandling, ITrackShortcutFactory, IDisplayScreenCaptureView, IEventPublisher, ITranslatorBridge, IDisplayMainWindow
    {
        public Subject<Unit> ScreenCaptureChanges { get; } = new Subject<Unit>();
        public IObservable<Unit> ObserveScreenCaptureChanges => ScreenCaptureChanges;
        public bool IsScreenCaptureEnabled { get; set; } = true;
        public ConsoleKey ScreenCaptureKey { get; set; } = ConsoleKey.F9;
        public CultureInfo[] ScreenCaptureLanguages { get; set; }
        public List<FakeTrackShortcut> Trackers { get; } = new List<FakeTrackShortcut>();
        public List<object> Events { get; } = new List<object>();
        public List<string> Log { get; } = new List<string>();
        public Exception SetSourceTextError { get; set; }

        public ITrackShortcut CreateSingleKeyTrackShortcut(ConsoleKey key)
        {
            var tracker = new FakeTrackShortcut(key);
            Trackers.Add(tracker);
            return tracker;
        }

        public void Show() => Log.Add("shown");

        public void Publish<TEvent>(TEvent eventToPublish) => Events.Add(eventToPublish);

        public Task SetSourceTextAsync(string text)
        {
            Log.Add("source text " + text);
            return SetSourceTextError == null ? Task.CompletedTask : Task.FromException(SetSourceTextError);
        }

        public void DisplayWindow(MainWindowPage page) => Log.Add("display " + page);

        internal sealed class FakeTrackShortcut : ITrackShortcut
        {
            public ConsoleKey Key { get; }
            public bool IsDisposed { get; private set; }
            public Subject<Unit> Triggering { get; } = new Subject<Unit>();
            public IObservable<Unit> ObserveShortcutTriggering => Triggering;

            public FakeTrackShortcut(ConsoleKey key)
            {
                this.Key = key;
            }

            public void Dispose() => IsDisposed = true;
        }
    }
}
