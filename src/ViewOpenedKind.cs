/*
 * Lists the kinds of opened view; Ocr is the only one.
 */
namespace DeepL.Models.Statistics.Domain
{
    public enum ViewOpenedKind
    {
        Ocr
    }
}
