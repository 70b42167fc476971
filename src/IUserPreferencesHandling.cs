/*
 * Exposes the read-only screen capture preferences (enabled flag, key and OCR languages), plus an
 * observable that signals a change without a payload.
 */
using System;
using System.Globalization;
using System.Reactive;

namespace DeepL.Models.OptionsHandling
{
    public interface IUserPreferencesHandling
    {
        IObservable<Unit> ObserveScreenCaptureChanges { get; }
        bool IsScreenCaptureEnabled { get; }
        ConsoleKey ScreenCaptureKey { get; }
        CultureInfo[] ScreenCaptureLanguages { get; }
    }
}
