using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.ViewModels.Ocr.Test")]
[assembly: InternalsVisibleTo("DeepL.ViewModels.Ocr.Test.Integration")]

namespace DeepL.ViewModels.Ocr
{
    internal class AssemblyInfo
    {
    }
}
