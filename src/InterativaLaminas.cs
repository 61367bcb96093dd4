using UnityEngine;

/// <summary>
/// Each blade must be clicked before tempoParaFail runs out; four clicks win.
/// </summary>
public class InterativaLaminas : MonoBehaviour
{

    public float tempoParaFail;
    /// <summary>
    /// Starts at 1, so the fourth click makes it 5.
    /// </summary>
    private static int contador = 1;
    private bool killOrDont = true;

    void Start()
    {
        Invoke("waitToDie", tempoParaFail);
    }

    void waitToDie()
    {
        if (killOrDont) //se estiver true: quer dizer que o clique não aconteceu nesse gameobject e pode matar a fase
        {
            contador = 1;
            GameQuizManager.instance.GoFail();
        }
    }

    void OnMouseDown()
    {
        contador++;
        Debug.Log(contador);
        killOrDont = false;
        // Destroying cancels this object's pending timer, so a clicked blade never triggers fail.
        Destroy(this.gameObject);
        if (contador == 5)
        {
            contador = 1;
            GameQuizManager.instance.GoSuccess();
        }
    }
}
