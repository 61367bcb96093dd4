/*
 * Entering a trigger whose object is tagged poder fails the current round.
 */
using UnityEngine;

public class HitPoderGohan : MonoBehaviour {

   
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "poder")
        {
            GameQuizManager.instance.GoFail();
        }              
    }
}
