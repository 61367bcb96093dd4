/*
 * Clicking this object's collider advances the quiz to its next question.
 */
using UnityEngine;

public class CuboMove : MonoBehaviour {

    void OnMouseDown()
    {
        GameQuizManager.instance.GoSuccess();
    }
}
