/*
 * Each drop target checks the name of the BoxCollider2D object that enters it. A match with
 * itselfname marks the target once and raises the shared hit count. A mismatch fails the round.
 * The fifth counted match across all targets wins and resets the count.
 */
using UnityEngine;

public class InterativaDragRelacione : MonoBehaviour {

    public GameObject greencheck;
    public string itselfname;
    /// <summary>
    /// Static and shared by all targets; it is reset on the win.
    /// </summary>
    private static int contadorDeAcertos;
    private bool jausouesse;
   
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().name == itselfname)
        {
            if (jausouesse == false)
            {
                contadorDeAcertos++;
                greencheck.SetActive(true);
                jausouesse = true;
            }
            if (contadorDeAcertos == 5)
            {
                GameQuizManager.instance.GoSuccess();
                contadorDeAcertos = 0;
            }
        }
        else
        {
            GameQuizManager.instance.GoFail();
        }
    }
       
}
