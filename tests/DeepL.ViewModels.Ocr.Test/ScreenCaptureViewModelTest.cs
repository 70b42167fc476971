using DeepL.Models.Statistics.Domain;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xunit;

namespace DeepL.ViewModels.Ocr.Test
{
    public class ScreenCaptureViewModelTest
    {
        private readonly FakeApplication application = new FakeApplication();
        private readonly ScreenCaptureViewModel viewModel;

        public ScreenCaptureViewModelTest()
        {
            this.viewModel = new ScreenCaptureViewModel(application, application, application, application);
        }

        [Fact]
        public async Task SendTextToTranslatorSetsTheTextBeforeDisplayingTheTranslator()
        {
            await viewModel.SendTextToTranslatorAsync("Hallo");

            Assert.Equal(new[] { "source text Hallo", "display Translator" }, application.Log);
        }

        [Fact]
        public async Task SendTextToTranslatorDisplaysNothingWhenSettingTheTextThrows()
        {
            application.SetSourceTextError = new InvalidOperationException();

            await Assert.ThrowsAsync<InvalidOperationException>(() => viewModel.SendTextToTranslatorAsync("Hallo"));
            Assert.Equal(new[] { "source text Hallo" }, application.Log);
        }

        [Fact]
        public void StatisticsArePublishedWithTheGivenValues()
        {
            var german = CultureInfo.GetCultureInfo("de-DE");

            viewModel.PublishViewOpenedStatistic();
            viewModel.PublishImageTextDetectionStatistic(12, 800, 600, 0.9f, german);

            Assert.Equal(ViewOpenedKind.Ocr, Assert.IsType<ViewOpenedStatistic>(application.Events[0]).Kind);
            var detection = Assert.IsType<ImageTextDetectionStatistic>(application.Events[1]);
            Assert.Equal((12, 800, 600, 0.9f, german), (detection.CharacterCount, detection.ImageWidth, detection.ImageHeight, detection.Confidence, detection.OcrLanguage));
        }

        [Fact]
        public void SelectedOcrLanguagesFollowTheChangedPreference()
        {
            var changed = new[] { CultureInfo.GetCultureInfo("fr-FR") };
            application.ScreenCaptureLanguages = changed;

            Assert.Same(changed, viewModel.SeletedOcrLanguages);
        }
    }
}
