/*
 * Survival round: Start schedules a success ten seconds later, and touching a trigger tagged
 * Obstaculo calls GoFail.
 */
using UnityEngine;

public class InterativaRunningNaru : MonoBehaviour {

    void Start()
    {
        Invoke("vitoria", 10f);
    }

    
    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }

    }

    void vitoria()
    {
        GameQuizManager.instance.GoSuccess();
    }
}
