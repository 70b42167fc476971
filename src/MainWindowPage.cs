/*
 * Lists the pages the main window can show; Translator is the only one.
 */
namespace DeepL.ViewModels.MainWindow.Display
{
    public enum MainWindowPage
    {
        Translator
    }
}
