/*
 * Static engine switches, both false by default, plus a readonly key string.
 */
namespace SEngine
{
    public class FlagSettings
    {
        internal static bool AddHyphensToParagraphs = false;
        public static bool IgnoreKeysForSave = false;
        internal static readonly string ForcedKey = "0";
    }
}
