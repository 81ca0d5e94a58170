using System.Resources;

namespace EVDARIA.Meterbox.LanguageLibs
{
    public class GetLangString
    {
        /// <summary>
        /// LanguageLibs/LangStrings.resx, embedded under the project's root namespace.
        /// </summary>
        private static readonly ResourceManager resManager =
            new ResourceManager("EVDARIA.Meterbox.Libs.LanguageLibs.LangStrings", typeof(GetLangString).Assembly);

        /// <summary>
        /// The English text of key, or the key itself when the resource file has no such entry.
        /// </summary>
        public static string thisLangString(string key)
        {
            return resManager.GetString(key) ?? key;
        }
    }
}
