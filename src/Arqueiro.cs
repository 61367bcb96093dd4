/*
 * Counts presses in a timed round. Start clears the shared count and schedules perdeufeio for
 * seven seconds later, which calls GoFail only if fewer than 25 presses arrived.
 */
using UnityEngine;

public class Arqueiro : MonoBehaviour {

    /// <summary>
    /// Static; reset when a round starts and on a failure, so a replay starts over.
    /// </summary>
    private static int contador = 0;
    Animator meuAnimator;
    public GameObject animacao;
    private bool ganhou;

    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        contador = 0;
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
        // Equality triggers the win once, and later presses push the count past 25, which still
        // keeps perdeufeio from failing.
        if(contador==25)
        {
            meuAnimator.SetTrigger("goFlash");
            Invoke("vitoria", 8f);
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
            contador = 0;
            GameQuizManager.instance.GoFail();
        }
    }


}
