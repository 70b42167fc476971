/*
 * Immutable outcome of a PDF text detection: the extracted texts, page count, languages used and
 * source filename, plus success and cancellation flags. The Success, Failed and Cancelled
 * factories produce the three combinations of those flags.
 */
using System.Collections.Generic;
using System.Globalization;

namespace DeepL.ViewModels.Ocr
{
    public sealed class PdfTextDetectionResult
    {
        public IList<string> Texts { get; }
        public int PageCount { get; }
        public IList<CultureInfo> UsedLanguages { get; }
        public string Filename { get; }
        public bool IsSuccess { get; }
        public bool IsCancelled { get; }

        public PdfTextDetectionResult(IList<string> texts, int pageCount, IList<CultureInfo> usedLanguages, string filename, bool isSuccess, bool isCancelled)
        {
            this.Texts = texts;
            this.UsedLanguages = usedLanguages;
            this.Filename = filename;
            this.IsSuccess = isSuccess;
            this.PageCount = pageCount;
            this.IsCancelled = isCancelled;
        }

        public static PdfTextDetectionResult Success(IList<string> texts, int pageCount, IList<CultureInfo> usedLanguages, string filename) => new PdfTextDetectionResult(texts, pageCount, usedLanguages, filename, true, false);
        /// <summary>
        /// Failed and Cancelled differ only in IsCancelled, and both carry fresh empty lists and a
        /// zero page count, so callers can enumerate Texts and UsedLanguages without a null check.
        /// </summary>
        public static PdfTextDetectionResult Failed(string filename) => new PdfTextDetectionResult(new List<string>(), 0, new List<CultureInfo>(), filename, false, false);
        public static PdfTextDetectionResult Cancelled(string filename) => new PdfTextDetectionResult(new List<string>(), 0, new List<CultureInfo>(), filename, false, true);

    }
}
