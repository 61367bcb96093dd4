/*
 * Spawns a copy of go every half second at this object's x, choosing y -3 or y -1 with even odds
 * from Random.value.
 */
using UnityEngine;

public class Teste : MonoBehaviour {

    public GameObject go;
    private float time;

    // Use this for initialization
    void Start () 
    {
        time = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        time += Time.deltaTime;

        if (time > 0.5f)
        {
            // Resetting to zero rather than subtracting 0.5 lets any overshoot past half a second
            // be dropped.
            time = 0.0f;

            float rand = Random.value;
            GameObject newGO;
            if (rand > 0.5f)
            {
                newGO = Instantiate(go, new Vector3(this.transform.position.x, -3, 0), Quaternion.identity);
            }
            else
            {
                newGO = Instantiate(go, new Vector3(this.transform.position.x, -1, 0), Quaternion.identity);
            }
            // Once parented, the spawned copies follow this object's later movement.
            newGO.transform.parent = this.transform;
        }
	}
}
