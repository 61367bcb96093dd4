using UnityEngine;

/// <summary>
/// Twenty-five presses within seven seconds win; the static count starts at 0 each round.
/// </summary>
public class gokucell : MonoBehaviour {

    private static int contador = 0;
    Animator meuAnimator;
    public GameObject animacao;
    private bool ganhou;

    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        contador = 0;
        // ganhou is always false in Start, so the timer always starts.
        if(!ganhou)
        {
            Invoke("perdeufeio", 7f);
        }
    }

    public void confereOrdem(int vai)
    {
        contador++;
        Debug.Log(contador);
        Debug.Log(ganhou);
        if(contador==25)
        {
            meuAnimator.SetTrigger("ganhou");
            Invoke("vitoria", 1.5f);
            ganhou = true;
            Debug.Log(ganhou);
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
            // Reset on loss, so the retry starts over.
            contador = 0;
        }
    }

    void cell()
    {
        GameQuizManager.instance.GoFail();
    }
}
