using UnityEngine;

namespace Lean.Localization
{
	/// <summary>This class stores data about a single <b>LeanLocalizedBehaviour</b> translation.</summary>
	[System.Serializable]
	public class LeanTranslation
	{
		public string       Language;
		public string       Text;
		public Object       Object;
	}
}
