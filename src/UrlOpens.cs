/*
 * Hands the given link to Application.OpenURL, which opens it outside the game.
 */
using UnityEngine;

public class UrlOpens : MonoBehaviour {


    public void abrirURL(string urlLink)
    {
        Application.OpenURL(urlLink);
    }
}
