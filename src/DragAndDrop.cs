/*
 * OnDrag moves the object under the pointer, ten units in front of the main camera.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour {

    public void OnDrag()
    {
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
    }
}
