/*
 * Checks a four-digit answer, read from four Text fields, against the digits expected for the
 * current Lean Localization language. It calls GoSuccess on a match and GoFail otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interativa25DBZConfere : MonoBehaviour
{
    public Text numero1;
    public Text numero2;
    public Text numero3;
    public Text numero4;

    public void conferebt()
    {
        Debug.Log("level 1");
        // The expected first digit depends on the language: 8 under Portugues and 9 under English.
        // Under any other language neither branch runs and the press has no effect.
        if (Lean.Localization.LeanLocalization.CurrentLanguage == "Portugues")
        {
            if (numero1.text == "8" && numero2.text == "0" && numero3.text == "0" && numero4.text == "0")
            {
                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }
        else if (Lean.Localization.LeanLocalization.CurrentLanguage == "English")
        {
            Debug.Log("level 2 eng");
            if (numero1.text == "9" && numero2.text == "0" && numero3.text == "0" && numero4.text == "0")
            {
                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }

       
    }
}
