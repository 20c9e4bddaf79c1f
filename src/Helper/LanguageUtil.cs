namespace velveTo.Helper
{
    /// <summary>
    /// The UI's own language is Chinese and no other language ships, so a text translates to itself.
    /// </summary>
    public static class LanguageUtil
    {
        public static void init()
        {
        }

        public static string translate(string text)
        {
            return text;
        }
    }
}
