/*
 * Fills a UI Text from the current translation or, when there is none, from FallbackText, passing
 * Args through string.Format whenever any are set. SetArg ignores negative indexes and grows the
 * array as needed to hold the given index. It requests a localization refresh only when the array
 * grew or the slot received a different reference.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Lean.Localization
{
	// This component allows you to set the Text value of a Text component using an argument
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(Text))]
	public class LeanLocalizedTextArgs : LeanLocalizedBehaviour
	{
		[Tooltip("If PhraseName couldn't be found, this text will be used")]
		public string FallbackText;

		[System.NonSerialized]
		public object[] Args;

		public void SetArg(object arg, int index)
		{
			if (index >= 0)
			{
				var update = false;

				if (Args == null)
				{
					Args   = new object[index + 1];
					update = true;
				}
				else if (index >= Args.Length)
				{
					System.Array.Resize(ref Args, index + 1);

					update = true;
				}

				// Comparing objects with != compares references, so passing the same boxed number
				// again still counts as a change.
				if (Args[index] != arg)
				{
					Args[index] = arg;

					update = true;
				}

				if (update == true)
				{
					UpdateLocalization();
				}
			}
		}

		public override void UpdateTranslation(LeanTranslation translation)
		{
			var text = GetComponent<Text>();

			if (translation != null)
			{
				if (Args != null)
				{
					text.text = string.Format(translation.Text, Args);
				}
				else
				{
					text.text = translation.Text;
				}
			}
			else
			{
				if (Args != null)
				{
					text.text = string.Format(FallbackText, Args);
				}
				else
				{
					text.text = FallbackText;
				}
			}
		}

		/// <summary>
		/// If no fallback was set, the Text's authored content becomes the fallback.
		/// </summary>
		protected virtual void Awake()
		{
			if (string.IsNullOrEmpty(FallbackText))
			{
				var text = GetComponent<Text>();

				FallbackText = text.text;
			}
		}
	}
}
