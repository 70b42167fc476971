/*
 * Runs a console loop that drives the screen capture listener and view model through
 * StandInApplication, one object that fills every host role and prints what it is asked. Each
 * input line is one command. Enable, disable and key change a preference and then push a change
 * notification. Press feeds a key into the shared key stream, and the other commands call the view
 * model directly. The listener is created first because the subjects only deliver values emitted
 * after it exists.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Translator;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

var application = new StandInApplication(Console.Out);
ScreenCaptureFactory.CreateListener(application, application, application, new CompositeDisposable());
var viewModel = ScreenCaptureFactory.CreateViewModel(application, application, application, application);

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splitting on single spaces means two spaces in a row give an empty word, and an empty line
    // reaches the unknown-command branch. Commands with arguments read words[1] onward without
    // checking the count.
    var words = line.Split(' ');
    switch (words[0])
    {
        case "enable":
        case "disable":
            // The value is set before the notification goes out, so the listener sees the new
            // preference when it reacts.
            application.IsScreenCaptureEnabled = words[0] == "enable";
            application.ScreenCaptureChanges.OnNext(Unit.Default);
            break;
        case "key":
            // Parsed by enum name, so "key F10" selects ConsoleKey.F10; a name outside ConsoleKey
            // throws.
            application.ScreenCaptureKey = Enum.Parse<ConsoleKey>(words[1]);
            application.ScreenCaptureChanges.OnNext(Unit.Default);
            break;
        case "press":
            // Only trackers made for this key, and not yet disposed, pass the press on.
            application.KeyPresses.OnNext(Enum.Parse<ConsoleKey>(words[1]));
            break;
        case "languages":
            // No change is pushed here, because the view model returns the current array when it
            // is asked.
            application.ScreenCaptureLanguages = words.Skip(1).Select(CultureInfo.GetCultureInfo).ToArray();
            break;
        case "selected":
            Console.WriteLine(string.Join<CultureInfo>(" ", viewModel.SeletedOcrLanguages));
            break;
        case "opened":
            viewModel.PublishViewOpenedStatistic();
            break;
        case "detected":
            // For example "detected 12 800 600 0.9 de-DE". Only the confidence uses the invariant
            // culture, so it always takes a dot.
            viewModel.PublishImageTextDetectionStatistic(int.Parse(words[1]), int.Parse(words[2]), int.Parse(words[3]), float.Parse(words[4], CultureInfo.InvariantCulture), CultureInfo.GetCultureInfo(words[5]));
            break;
        case "send":
            // The text is everything after "send ", so inner spaces survive: "send Hallo Welt"
            // passes "Hallo Welt".
            await viewModel.SendTextToTranslatorAsync(line.Substring(5));
            break;
        default:
            Console.WriteLine($"unknown command: {line}");
            break;
    }
}

/// <summary>
/// Stands in for the application (preferences, keyboard, capture view, main window, statistics,
/// translator): it keeps the preferences and prints what it is asked.
/// </summary>
public sealed class StandInApplication : IUserPreferencesHandling, ITrackShortcutFactory, IDisplayScreenCaptureView, IEventPublisher, ITranslatorBridge, IDisplayMainWindow
{
    private readonly TextWriter output;
    public Subject<Unit> ScreenCaptureChanges { get; } = new Subject<Unit>();
    /// <summary>
    /// One key stream is shared by all trackers, and each one filters it for its own key.
    /// </summary>
    public Subject<ConsoleKey> KeyPresses { get; } = new Subject<ConsoleKey>();
    public IObservable<Unit> ObserveScreenCaptureChanges => ScreenCaptureChanges;
    public bool IsScreenCaptureEnabled { get; set; } = true;
    /// <summary>
    /// The defaults (enabled, F9, en-US) are what the tests' expected output assumes.
    /// </summary>
    public ConsoleKey ScreenCaptureKey { get; set; } = ConsoleKey.F9;
    public CultureInfo[] ScreenCaptureLanguages { get; set; } = { CultureInfo.GetCultureInfo("en-US") };

    public StandInApplication(TextWriter output)
    {
        this.output = output;
    }

    /// <summary>
    /// Each call makes a new tracker over KeyPresses, which prints its tracking line at once.
    /// </summary>
    public ITrackShortcut CreateSingleKeyTrackShortcut(ConsoleKey key) => new TrackShortcut(output, key, KeyPresses);

    public void Show() => output.WriteLine("screen capture view shown");

    /// <summary>
    /// Prints the name of the type argument, then one "Name value" pair per public property,
    /// formatted with the invariant culture, e.g. "ViewOpenedStatistic: Kind Ocr".
    /// </summary>
    public void Publish<TEvent>(TEvent eventToPublish) => output.WriteLine($"{typeof(TEvent).Name}: "
        + string.Join(", ", typeof(TEvent).GetProperties().Select(property => property.Name + " " + Convert.ToString(property.GetValue(eventToPublish), CultureInfo.InvariantCulture))));

    /// <summary>
    /// With a disposed writer this fails with ObjectDisposedException, which the failure test
    /// relies on.
    /// </summary>
    public async Task SetSourceTextAsync(string text) => await output.WriteLineAsync($"translator source text: {text}");

    public void DisplayWindow(MainWindowPage page) => output.WriteLine($"main window shows {page}");

    private sealed class TrackShortcut : ITrackShortcut
    {
        private readonly TextWriter output;
        private readonly ConsoleKey key;
        /// <summary>
        /// Dispose leaves existing subscriptions in place, so this flag is what stops further
        /// triggers.
        /// </summary>
        private bool isDisposed;
        public IObservable<Unit> ObserveShortcutTriggering { get; }

        public TrackShortcut(TextWriter output, ConsoleKey key, IObservable<ConsoleKey> keyPresses)
        {
            this.output = output;
            this.key = key;
            // The predicate reads isDisposed on every press, so disposal also affects subscribers
            // that already exist.
            this.ObserveShortcutTriggering = keyPresses.Where(pressed => pressed == key && !isDisposed).Select(_ => Unit.Default);
            output.WriteLine($"tracking {key}");
        }

        public void Dispose()
        {
            isDisposed = true;
            output.WriteLine($"stopped tracking {key}");
        }
    }
}
