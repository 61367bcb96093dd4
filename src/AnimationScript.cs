using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Looks up a legacy Animation on yourGameObject when woken.
/// </summary>
public class AnimationScript : MonoBehaviour
{
    // AWAKE IS THE FIRST INVOKE //
    #region Awake, setup and parameters

	Animation yourAnimation; //if you use legacy animation.

    public GameObject yourGameObject;

     private void Awake ()
    {
        Debug.Log("trying");
        // Throws if yourGameObject is not assigned in the inspector.
        yourAnimation = yourGameObject.GetComponent<Animation>();

    }
    #endregion Awake, setup and parameters

}
