/*
 * Declares creating a tracker for one single ConsoleKey.
 */
using System;

namespace DeepL.ViewModels.Clipboard
{
    public interface ITrackShortcutFactory
    {
        ITrackShortcut CreateSingleKeyTrackShortcut(ConsoleKey key);
    }
}
