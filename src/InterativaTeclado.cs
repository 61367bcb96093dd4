/*
 * Builds an answer by appending each pressed key to meuTexto. confere then compares the whole text
 * with palavraChave under Portugues or with palavraChaveEnglish under English, succeeding only on
 * an exact match.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterativaTeclado : MonoBehaviour
{

    public Text meuTexto;
    public string palavraChave;
    public string palavraChaveEnglish;
    public void insereTecla(string tecla)
    {
        // Keys only append and nothing here clears the text, so one wrong key rules out an exact
        // match.
        meuTexto.text += tecla;
    }

    public void confere()
    {
        if (Lean.Localization.LeanLocalization.CurrentLanguage == "Portugues")
        {
            if (meuTexto.text == palavraChave)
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
            if (meuTexto.text == palavraChaveEnglish)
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
