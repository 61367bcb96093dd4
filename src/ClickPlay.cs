/*
 * Press hides meuBotao and turns it back on tempoParaVoltarBt seconds later, so repeat presses are
 * blocked until then.
 */
using UnityEngine;

public class ClickPlay: MonoBehaviour
{
    public float tempoParaVoltarBt;
    public GameObject meuBotao;

    public void Press()
    {
       meuBotao.SetActive(false);
       Invoke("habilitaBotao", tempoParaVoltarBt);
    }

    private void habilitaBotao()
    {
        meuBotao.SetActive(true);
    }
}
