/*
 * Operations a screen capture view needs: the chosen OCR languages, sending recognized text to the
 * translator, and publishing statistics about views and detections.
 */
using System.Globalization;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Ocr
{
    public interface IScreenCaptureViewModel
    {
        CultureInfo[] SeletedOcrLanguages { get; }
        void PublishViewOpenedStatistic();
        Task SendTextToTranslatorAsync(string text);
        void PublishImageTextDetectionStatistic(int characterCount, int imageWidth, int imageHeight, float confidence, CultureInfo ocrLanguage);
    }
}
