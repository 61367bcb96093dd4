/*
 * Counts clicks toward putting out a fire within 25 seconds. Every click fires apaga on the first
 * animator, and clicks 10, 20 and 30 fire successive triggers on the second. After the thirtieth
 * click, gosuccess runs one second later, advancing the quiz, clearing the shared count and
 * destroying this object. A timeout runs gofail, which also clears the count.
 */
using UnityEngine;

public class apagafogo : MonoBehaviour
{
    private static int contador = 0;
    Animator meuAnimator;
    Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;
    // Use this for initialization
    void Start ()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        // The thirtieth click cancels the fail timer.
        Invoke("gofail", 25f);
    }

    public void OnMouseDown()
    {
        contador++;
        Debug.Log("kk");
        meuAnimator.SetTrigger("apaga");
        if (contador == 10)
        {
            meuAnimator1.SetTrigger("dispara");
        }
        if (contador == 20)
        {
            meuAnimator1.SetTrigger("dispara1");
        }
        if (contador == 30)
        {
            meuAnimator1.SetTrigger("dispara2");
            CancelInvoke("gofail");
            Invoke("gosuccess", 1f);
        }
    }

    private void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
        contador = 0;
        Destroy(this.gameObject);
    }
    private void gofail()
    {
        GameQuizManager.instance.GoFail();
        contador = 0;
    }

}
