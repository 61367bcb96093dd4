/*
 * Forwards a scene name to the quiz manager, which loads that scene.
 */
using UnityEngine;

public class baseChangeScene : MonoBehaviour {

    public void changeScene(string sceneName)
    {
        GameQuizManager.instance.GoOtherScene(sceneName);
    }
}
