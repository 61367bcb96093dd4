/*
 * Entering a trigger tagged arcomiss fails the shot, one named certo succeeds, and other
 * BoxCollider2D triggers are ignored.
 */
using UnityEngine;

public class arcoScript : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().tag == "arcomiss")
        {
            GameQuizManager.instance.GoFail();
        }
        else if (col.GetComponent<BoxCollider2D>().name == "certo")
        {
            GameQuizManager.instance.GoSuccess();
        }
    }

}
