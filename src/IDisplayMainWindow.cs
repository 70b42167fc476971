/*
 * Declares showing the main window at a given page.
 */
namespace DeepL.ViewModels.MainWindow.Display
{
    public interface IDisplayMainWindow
    {
        void DisplayWindow(MainWindowPage page);
    }
}
