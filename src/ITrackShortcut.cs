/*
 * Declares a disposable tracker that signals each shortcut trigger through an observable.
 */
using System;
using System.Reactive;

namespace DeepL.ViewModels.Clipboard
{
    public interface ITrackShortcut : IDisposable
    {
        IObservable<Unit> ObserveShortcutTriggering { get; }
    }
}
