using UnityEngine;

/// <summary>
/// Drag-to-turn of the camera parent: while the pointer is held, its horizontal movement turns this
/// object about y. Player switches it off while an arm slider is dragged.
/// </summary>
public class CameraController : MonoBehaviour {

    // Update is called once per frame
    void Update () {
        if (Input.GetMouseButton (0)) {
            Vector3 angles = transform.eulerAngles;
            transform.rotation = Quaternion.Euler (angles.x, angles.y + Input.GetAxis ("Mouse X"), angles.z);
        }
    }
}
