namespace DeepL.ViewModels.Ocr
{
    /// <summary>
    /// Has no members: the listener does its work from its constructor.
    /// </summary>
    public interface IScreenCaptureListener
    {
    }
}
