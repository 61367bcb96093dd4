/*
 * On each frame the pointer rests on the button, OnMouseOver shifts the shared x by velocidade,
 * right for btright and left for btleft. It then puts ironMan at that x and at y -55 in its
 * parent's space.
 */
using UnityEngine;

public class MoveIronManDireita : MonoBehaviour {

    public GameObject ironMan;
    public GameObject botao;
    public int velocidade;
    private static int novoX = 0;


    // Use this for initialization
    void Start () {
        novoX = 0;
    }
	
	void OnMouseOver () {
        if (botao.name == "btright")
        {
            novoX += velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
        }
        else if(botao.name == "btleft")
        {
            novoX -= velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
        }
       
	}
}
