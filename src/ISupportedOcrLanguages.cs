/*
 * Exposes the cultures available for text recognition.
 */
using System.Collections.Generic;
using System.Globalization;

namespace DeepL.ViewModels.Ocr
{
    public interface ISupportedOcrLanguages
    {
        IEnumerable<CultureInfo> SupportedLanguages { get; }
    }
}
