/*
 * Counts wrong answers in a static field that survives scene reloads. The first three each call
 * GoFail, and the fourth shows the tutorial instead and clears the count.
 */
using UnityEngine;

public class PegadinhaComTutorial : MonoBehaviour
{

    public GameObject tutorial;

    private static int contadorDeErros;

    public void GoFaileTutorial()
    {
        contadorDeErros++;
        if (contadorDeErros < 4)
        {
            GameQuizManager.instance.GoFail();
            return;
        }
        else if (contadorDeErros == 4)
        {
            mostraTutorial(tutorial);
            return;
        }

    }

    private void mostraTutorial(GameObject tutor)
    {
        contadorDeErros = 0; //para recomecar o contador de erros nessa fase
        tutor.SetActive(true);
    }
}
