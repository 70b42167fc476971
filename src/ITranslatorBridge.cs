/*
 * Declares an asynchronous call that hands source text to the translator.
 */
using System.Threading.Tasks;

namespace DeepL.ViewModels.Translator
{
    public interface ITranslatorBridge
    {
        Task SetSourceTextAsync(string text);
    }
}
