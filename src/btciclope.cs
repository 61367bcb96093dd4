/*
 * shoot reads the isright flag from the ciclopscript on the given object. When the flag is set, it
 * fires dispara and advances the quiz one second later; otherwise it fails immediately.
 */
using UnityEngine;

public class btciclope : MonoBehaviour
{
    private Animator meuAnimator;
    public GameObject animacao;

    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
    }

    public void shoot(GameObject pretinn)
    {
        ciclopscript pretinho = pretinn.GetComponent<ciclopscript>();
        if (pretinho.isright)
        {
            meuAnimator.SetTrigger("dispara");
            Invoke("gosuccess", 1f);
        }
        else
        {
            GameQuizManager.instance.GoFail();
        }
    }

    private void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
    }
}
