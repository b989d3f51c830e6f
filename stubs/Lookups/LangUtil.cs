// Stand-in for the host framework's localised text lookup (LangUtil) and its constants class
// (BaseConst.Texts). The stand-in has no message catalogue, so every lookup gives the default
// (Korean) text the caller passes.
namespace Selneza.Asp.Pages.Common
{
    public static class LangUtil
    {
        public static string GetLangString(string language, string pageId, int messageNo, string defaultText)
        {
            return defaultText;
        }
    }

    public static class BaseConst
    {
        public static class Texts
        {
        }
    }
}
