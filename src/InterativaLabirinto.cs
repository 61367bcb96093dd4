/*
 * Entering a trigger tagged Obstaculo fails the maze, and entering any other trigger with a
 * PolygonCollider2D counts as success.
 */
using UnityEngine;

public class InterativaLabirinto : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
