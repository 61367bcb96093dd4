/*
 * Checks a four-symbol code entered one slot at a time, with the shared static contador holding
 * the next slot to fill. Each insereTecla method acts only when contador equals its slot index. It
 * writes the key into its Text, advances the slot, and fails at once when the key differs from
 * that slot's palavraChave. The last method calls GoSuccess on a match, and both success and every
 * failure put contador back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterativaMaleta : MonoBehaviour {
    
    public Text meuTexto;
    public Text meuTexto1;
    public Text meuTexto2;
    public Text meuTexto3;
    public string palavraChave;
    public string palavraChave1;
    public string palavraChave2;
    public string palavraChave3;
    private static int contador = 0;



    public void insereTecla(string tecla)
    {
        // Presses out of turn are ignored; for example, a press meant for slot 2 while contador is
        // 0 changes nothing.
        if (contador == 0)
        {
            contador = 1;
            meuTexto.text = tecla;
            if (meuTexto.text != palavraChave)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
        }
    }
    public void insereTecla1(string tecla1)
    {
        if (contador == 1)
        {
        contador = 2;
        meuTexto1.text = tecla1;
            if (meuTexto1.text != palavraChave1)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
        }
    }
    public void insereTecla2(string tecla2)
    {
        if (contador == 2)
        {
        contador = 3;
        meuTexto2.text = tecla2;
            if (meuTexto2.text != palavraChave2)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
        }
    }
    public void insereTecla3(string tecla3)
    {
        if(contador == 3)
        { 
            meuTexto3.text = tecla3;
            if (meuTexto3.text != palavraChave3)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
            else if (meuTexto3.text == palavraChave3)
            {
                GameQuizManager.instance.GoSuccess();
                contador = 0;
            }
        }
    }



}
