using UnityEngine;

/// <summary>
/// Twenty-five presses within seven seconds win; the static count is shared and survives reloads.
/// </summary>
public class gokucell : MonoBehaviour {

    private static int contador = 0;
    Animator meuAnimator;
    public GameObject animacao;
    private bool perdeu;

    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        // perdeu is always false in Start, so the timer always starts.
        if(!perdeu)
        {
            Invoke("perdeufeio", 7f);
        }
    }

    public void confereOrdem(int vai)
    {
        contador++;
        Debug.Log(contador);
        Debug.Log(perdeu);
        if(contador==25)
        {
            meuAnimator.SetTrigger("ganhou");
            Invoke("vitoria", 1.5f);
            perdeu = true;
            Debug.Log(perdeu);
        }

    }

    void vitoria()
    {
        GameQuizManager.instance.GoSuccess();
    }

    void perdeufeio()
    {
        if(contador<25)
        {
            meuAnimator.SetTrigger("perdeu");
            Invoke("cell", 1.5f);
            // Reset on loss; a win never resets it, so a later round starts at 25 or more.
            contador = 0;
        }
    }

    void cell()
    {
        GameQuizManager.instance.GoFail();
    }
}
