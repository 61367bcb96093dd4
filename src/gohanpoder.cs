/*
 * Survival round: success arrives six seconds after Start, and touching a trigger tagged naves
 * calls GoFail.
 */
using UnityEngine;

public class gohanpoder : MonoBehaviour {

    void Start()
    {
        Invoke("tempovitoria", 6f);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "naves")
        {
            GameQuizManager.instance.GoFail();
        }
    }

    void tempovitoria()
    {
        GameQuizManager.instance.GoSuccess();
    }
}
