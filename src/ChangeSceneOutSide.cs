/*
 * Loads the Unity scene named by the argument, replacing the scenes currently loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneOutSide : MonoBehaviour {

    public void changeScene(string nomeScene)
    {
        SceneManager.LoadScene(nomeScene);
    }
}
