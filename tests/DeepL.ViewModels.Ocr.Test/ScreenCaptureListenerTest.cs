using System;
using System.Reactive;
using System.Reactive.Disposables;
using Xunit;

namespace DeepL.ViewModels.Ocr.Test
{
    public class ScreenCaptureListenerTest
    {
        [Fact]
        public void EnabledAtStartTracksTheKeyShowsTheViewAndFollowsChanges()
        {
            var application = new FakeApplication();
            new ScreenCaptureListener(application, application, application, new CompositeDisposable());

            var first = Assert.Single(application.Trackers);
            Assert.Equal(ConsoleKey.F9, first.Key);
            first.Triggering.OnNext(Unit.Default);
            Assert.Equal(new[] { "shown" }, application.Log);

            application.ScreenCaptureKey = ConsoleKey.F10;
            application.ScreenCaptureChanges.OnNext(Unit.Default);
            Assert.True(first.IsDisposed);
            var second = application.Trackers[1];
            Assert.Equal(ConsoleKey.F10, second.Key);
            Assert.False(second.IsDisposed);

            application.IsScreenCaptureEnabled = false;
            application.ScreenCaptureChanges.OnNext(Unit.Default);
            Assert.True(second.IsDisposed);
            Assert.Equal(2, application.Trackers.Count);
        }

        [Fact]
        public void DisabledAtStartTracksNothing()
        {
            var application = new FakeApplication { IsScreenCaptureEnabled = false };
            new ScreenCaptureListener(application, application, application, new CompositeDisposable());

            Assert.Empty(application.Trackers);
        }
    }
}
