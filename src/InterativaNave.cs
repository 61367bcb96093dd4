/*
 * Entering a trigger tagged Obstaculo fails the round, one named Esfera succeeds, and any other
 * trigger is ignored.
 */
using UnityEngine;

public class InterativaNave : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else if (col.GetComponent<PolygonCollider2D>().name == "Esfera")
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
