/*
 * Holds an immutable record of which kind of view was opened.
 */
namespace DeepL.Models.Statistics.Domain
{
    public sealed class ViewOpenedStatistic
    {
        public ViewOpenedKind Kind { get; }

        public ViewOpenedStatistic(ViewOpenedKind kind)
        {
            this.Kind = kind;
        }
    }
}
