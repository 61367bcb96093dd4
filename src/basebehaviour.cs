/*
 * Forwards fail and success calls to the persistent quiz manager singleton.
 */
using UnityEngine;

public class basebehaviour : MonoBehaviour {

    public void GoFail()
    {
        GameQuizManager.instance.GoFail();
    }

    public void GoSuccess()
    {
        GameQuizManager.instance.GoSuccess();
    }

}
