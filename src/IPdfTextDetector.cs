/*
 * Contract for asynchronously extracting text from a PDF file with the given recognition
 * languages, reporting the outcome as a PdfTextDetectionResult.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Ocr
{
    public interface IPdfTextDetector
    {
        Task<PdfTextDetectionResult> DetectTextFromPdfAsync(string pdfFilename, IEnumerable<CultureInfo> detectionLanguages, CancellationToken token = default);
    }
}
