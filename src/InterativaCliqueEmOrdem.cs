/*
 * Checks that items are clicked in order. All items share the static contagem, and each click
 * compares the running count with the ordem that item was given. A correct click before the last
 * one destroys the clicked item and changes the pergunta prompt in the current language. A
 * mismatch fails the round. Both winning and failing reset the shared count to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterativaCliqueEmOrdem : MonoBehaviour {


    public Text pergunta;
    private static int contagem = 0;
    public int numItens = 4;

    public void confereOrdem (int ordem)
    {
        // With numItens at 4, clicks on items 1, 2 and 3 each pass the first test. The fourth
        // click makes contagem 4 and wins through the second branch without checking ordem.
        contagem++;
        if (contagem == ordem && contagem < numItens)
        {
            Destroy(this.gameObject);
            switch (contagem)
            {
                case 1:
                    if (Lean.Localization.LeanLocalization.CurrentLanguage == "Portugues")
                    {
                        pergunta.text = "E o Farfetch'd?";
                    }
                    else if (Lean.Localization.LeanLocalization.CurrentLanguage == "English")
                    {
                        pergunta.text = "What about Farfetch'd?";
                    }
                    break;
                case 2:
                    if (Lean.Localization.LeanLocalization.CurrentLanguage == "Portugues")
                    {
                        pergunta.text = "E o Kangaskhan?";
                    }
                    else if (Lean.Localization.LeanLocalization.CurrentLanguage == "English")
                    {
                        pergunta.text = "What about Kangaskhan?";
                    }
                    break;
                case 3:
                    if (Lean.Localization.LeanLocalization.CurrentLanguage == "Portugues")
                    {
                        pergunta.text = "Tauros?";
                    }
                    else if (Lean.Localization.LeanLocalization.CurrentLanguage == "English")
                    {
                        pergunta.text = "Tauros?";
                    }
                    break;
            }
            
        }
        else if (contagem == numItens)
        {
            contagem = 0;
            GameQuizManager.instance.GoSuccess();
        }
        else
        {
            contagem = 0;
            GameQuizManager.instance.GoFail();
        }
    }

} 
