/*
 * Declares an empty interface that serves as the listener's return type.
 */
namespace DeepL.ViewModels.Ocr
{
    public interface IScreenCaptureListener
    {
    }
}
