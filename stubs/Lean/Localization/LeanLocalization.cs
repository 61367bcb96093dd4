// Stand-in for the Lean Localization asset's LeanLocalization, which can't be had here: the current language and a
// plain store of phrases, each a name with its translation per language.
using System.Collections.Generic;

namespace Lean.Localization
{
    public class LeanLocalization
    {
        public static string CurrentLanguage;
        public static Dictionary<string, List<LeanTranslation>> Phrases = new Dictionary<string, List<LeanTranslation>>();

        public static LeanTranslation GetTranslation(string phraseName)
        {
            List<LeanTranslation> translations;
            if (phraseName == null || !Phrases.TryGetValue(phraseName, out translations)) return null;
            return translations.Find(t => t.Language == CurrentLanguage);
        }
    }
}
