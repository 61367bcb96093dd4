/*
 * Each editaNumber call moves a counter, starting at 0, up or down by one and shows it in
 * textoParaEditar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interativa25DBZ : MonoBehaviour
{

    public Text textoParaEditar;
    private int numeroAtual;

    public void editaNumber(bool sobe)
    {
        if(sobe)
        {
            numeroAtual++;
        }
        else
        {
            numeroAtual--;
        }
        textoParaEditar.text = numeroAtual.ToString();
    }
}
