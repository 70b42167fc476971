/*
 * Declares a parameterless call that shows the screen capture view.
 */
namespace DeepL.ViewModels.Ocr.Display
{
    public interface IDisplayScreenCaptureView
    {
        void Show();
    }
}
