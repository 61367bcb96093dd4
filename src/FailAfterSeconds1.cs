using UnityEngine;

/// <summary>
/// Same behaviour as FailAfterSeconds: after two seconds sets recomecarButton active to
/// escondeOuMostra.
/// </summary>
public class FailAfterSeconds1 : MonoBehaviour {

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
