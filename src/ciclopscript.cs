/*
 * Sets isright when entering a trigger named right and clears it on one tagged miss; btciclope
 * reads the flag when shooting.
 */
using UnityEngine;

public class ciclopscript : MonoBehaviour {

    public bool isright;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().tag == "miss")
        {
            isright = false;
        } 
        else if (col.GetComponent<BoxCollider2D>().name == "right")
        {
            isright = true;
        }
    }

}
