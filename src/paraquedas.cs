/*
 * Gives the player eight seconds to click. A click fires salvou and parado on the two animators
 * and schedules gosuccess two seconds later. Doing nothing in time lets gofail run instead. Both
 * outcomes destroy this object after reporting to the quiz manager.
 */
using UnityEngine;

public class paraquedas : MonoBehaviour
{

    Animator meuAnimator;
    Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;

    // Use this for initialization
    void Start ()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        Invoke("gofail", 8f);
    }
	
	public void OnMouseDown()
    {
        Debug.Log("kk");
        meuAnimator.SetTrigger("salvou");
        meuAnimator1.SetTrigger("parado");
        // A click in time cancels the 8 second fail timer.
        CancelInvoke("gofail");
        Invoke("gosuccess", 2f);
    }

    private void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
        Destroy(this.gameObject);
    }

    private void gofail()
    {
        GameQuizManager.instance.GoFail();
        Destroy(this.gameObject);
    }
}
