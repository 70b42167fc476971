/*
 * Checks the three PdfTextDetectionResult factories. The test expects Success to keep the given
 * text list and mark success. It expects Failed and Cancelled to report zero pages and empty texts
 * and languages, differing only in IsCancelled.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace DeepL.ViewModels.Ocr.Test
{
    public class PdfTextDetectionResultTest
    {
        [Fact]
        public void FactoriesSetSuccessAndCancelledApartAndOnlySuccessKeepsTexts()
        {
            var texts = new List<string> { "page" };
            var success = PdfTextDetectionResult.Success(texts, 1, new List<CultureInfo>(), "a.pdf");
            var failed = PdfTextDetectionResult.Failed("a.pdf");
            var cancelled = PdfTextDetectionResult.Cancelled("a.pdf");

            Assert.Equal((true, false), (success.IsSuccess, success.IsCancelled));
            // Assert.Same checks that it is the same list instance, not just equal contents.
            Assert.Same(texts, success.Texts);
            Assert.Equal((false, false, 0), (failed.IsSuccess, failed.IsCancelled, failed.PageCount));
            Assert.Equal((false, true, 0), (cancelled.IsSuccess, cancelled.IsCancelled, cancelled.PageCount));
            Assert.Empty(failed.Texts.Concat(cancelled.Texts));
            Assert.Empty(failed.UsedLanguages.Concat(cancelled.UsedLanguages));
        }
    }
}
