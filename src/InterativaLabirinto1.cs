/*
 * Entering a trigger whose BoxCollider2D object is tagged Obstaculo fails, and entering any other
 * such trigger succeeds.
 */
using UnityEngine;

public class InterativaLabirinto1 : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
