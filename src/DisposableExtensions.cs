/*
 * Adds DisposeLaterBy, which adds a disposable to a CompositeDisposable and returns that same
 * instance, so creating and registering fit one expression.
 */
using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions
{
    public static class DisposableExtensions
    {
        public static T DisposeLaterBy<T>(this T disposable, CompositeDisposable compositeDisposable) where T : IDisposable
        {
            compositeDisposable.Add(disposable);
            return disposable;
        }
    }
}
