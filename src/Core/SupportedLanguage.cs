/*
 * Maps the six supported languages to cultures and back. A culture matches a language by its
 * two-letter code, and any culture without a match falls back to English.
 */
using System.Globalization;

namespace Jalnovik.IxlaLix.Core;

public enum SupportedLanguage
{
    Arabic,
    Chinese,
    English,
    French,
    Russian,
    Spanish
}

public static class SupportedLanguageHelper
{
    public static readonly IReadOnlyDictionary<SupportedLanguage, CultureInfo> LanguageMap = new Dictionary<SupportedLanguage, CultureInfo>
    {
        {SupportedLanguage.Arabic, new CultureInfo("ar")},
        {SupportedLanguage.Chinese, new CultureInfo("zh-Hans")},
        {SupportedLanguage.English, new CultureInfo("en-US")},
        {SupportedLanguage.French, new CultureInfo("fr")},
        {SupportedLanguage.Russian, new CultureInfo("ru")},
        {SupportedLanguage.Spanish, new CultureInfo("es")}
    };

    /// <summary>
    /// The supported language of the culture's language; English for any other culture.
    /// </summary>
    public static SupportedLanguage ToSupportedLanguage(this CultureInfo culture)
    {
        // Matching on the two-letter code lets regional cultures resolve: "ar-EG" gives "ar" and
        // returns Arabic, while "de-DE" gives "de", matches none of the six and reaches the
        // English fallback.
        foreach (var (language, languageCulture) in LanguageMap)
        {
            if (languageCulture.TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
            {
                return language;
            }
        }
        return SupportedLanguage.English;
    }

    /// <summary>
    /// Indexing throws KeyNotFoundException for a value outside the six enum members, such as an
    /// integer cast to the enum.
    /// </summary>
    public static CultureInfo ToCultureInfo(this SupportedLanguage language) => LanguageMap[language];
}
