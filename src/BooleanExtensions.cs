/*
 * Adds Not(), which returns the negation of a bool.
 */
namespace DeepL.Utilities.Extensions
{
    public static class BooleanExtensions
    {
        public static bool Not(this bool value) => !value;
    }
}
