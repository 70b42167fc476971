using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace DeepL.ViewModels.Ocr.Test
{
    public class PdfTextDetectionResultTest
    {
        [Fact]
        public void SuccessKeepsTheListsAndIsNotCancelled()
        {
            var texts = new List<string> { "page" };
            var languages = new List<CultureInfo> { CultureInfo.GetCultureInfo("de-DE") };

            var result = PdfTextDetectionResult.Success(texts, 1, languages, "a.pdf");

            Assert.True(result.IsSuccess);
            Assert.False(result.IsCancelled);
            Assert.Same(texts, result.Texts);
            Assert.Same(languages, result.UsedLanguages);
        }

        [Fact]
        public void FailedAndCancelledCarryEmptyListsAndDifferOnlyInIsCancelled()
        {
            var failed = PdfTextDetectionResult.Failed("a.pdf");
            var cancelled = PdfTextDetectionResult.Cancelled("a.pdf");

            Assert.Equal((false, false), (failed.IsSuccess, failed.IsCancelled));
            Assert.Equal((false, true), (cancelled.IsSuccess, cancelled.IsCancelled));
            foreach (var result in new[] { failed, cancelled })
            {
                Assert.Empty(result.Texts);
                Assert.Empty(result.UsedLanguages);
                Assert.Equal(0, result.PageCount);
            }
        }
    }
}
