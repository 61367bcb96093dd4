// Stand-in for the Lean Localization asset's LeanLocalizedBehaviour, which can't be had here: the base of a
// component that shows the current language's translation of PhraseName.
using UnityEngine;

namespace Lean.Localization
{
    public abstract class LeanLocalizedBehaviour : MonoBehaviour
    {
        public string PhraseName;

        public void UpdateLocalization()
        {
            UpdateTranslation(LeanLocalization.GetTranslation(PhraseName));
        }

        public abstract void UpdateTranslation(LeanTranslation translation);
    }
}
