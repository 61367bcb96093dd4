using UnityEngine;

/// <summary>
/// Always succeeds ten seconds after starting.
/// </summary>
public class TimeEvent : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Invoke("funcaoAexecutar", 10f);
    }

    void funcaoAexecutar()
    {
        GameQuizManager.instance.GoSuccess();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
