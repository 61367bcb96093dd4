/*
 * Entering a trigger fails the maze when its object is tagged Obstaculo or named Animacao, and
 * succeeds for any other trigger.
 */
using UnityEngine;

public class InterativaLabirintoComAnimacao : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo" || col.GetComponent<PolygonCollider2D>().name == "Animacao")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
