using UnityEngine;

/// <summary>
/// After two seconds, sets recomecarButton active to escondeOuMostra.
/// </summary>
public class FailAfterSeconds : MonoBehaviour {

    public GameObject recomecarButton;
    public bool escondeOuMostra; //false se estiver mostrando

	// Use this for initialization
	void Start () {
        Invoke("coloca", 2f);
	}
	
    private void coloca()
    {
        recomecarButton.SetActive(escondeOuMostra);
    }

}
