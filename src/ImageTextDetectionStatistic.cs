/*
 * Holds one immutable record of a text detection: character count, image width and height,
 * confidence and OCR language, each set once by the constructor. StandInApplication.Publish
 * reflects over these getters to print it.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain
{
    public sealed class ImageTextDetectionStatistic
    {
        public int CharacterCount { get; }
        public int ImageWidth { get; }
        public int ImageHeight { get; }
        public float Confidence { get; }
        public CultureInfo OcrLanguage { get; }

        public ImageTextDetectionStatistic(int characterCount, int imageWidth, int imageHeight, float confidence, CultureInfo ocrLanguage)
        {
            this.CharacterCount = characterCount;
            this.ImageWidth = imageWidth;
            this.ImageHeight = imageHeight;
            this.Confidence = confidence;
            this.OcrLanguage = ocrLanguage;
        }
    }
}
