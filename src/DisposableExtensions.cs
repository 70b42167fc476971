using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions
{
    public static class DisposableExtensions
    {
        /// <summary>
        /// Adds the disposable to the composite, which disposes it with itself, and returns it.
        /// </summary>
        public static T DisposeLaterBy<T>(this T disposable, CompositeDisposable compositeDisposable) where T : IDisposable
        {
            compositeDisposable.Add(disposable);
            return disposable;
        }
    }
}
