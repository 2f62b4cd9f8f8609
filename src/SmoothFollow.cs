using UnityEngine;

/**
 * 	Attach this script as a parent to the camera. The camera will smoothly lerp to the position
 * 	and orientation of the target.
 *
 * 	The component will also act nicely if you attach it to a camera in scene.
 * 	In that case, you should also assign a target. (Otherwise it will do nothing.)
 */
 
public class SmoothFollow : MonoBehaviour 
{
	// The target we are following

	public Transform target,target1,target2;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
		
	[AddComponentMenu("Camera-Control/Smooth Follow")]
	void LateUpdate ()
	{
		// A target must be assigned to start following. It is then replaced by target1 or target2,
		// so the chosen one must also be non-null.
		if (!target)
			return;

		// CameraTarget 0 picks target1; any other value picks target2.
		if (PlayerPrefs.GetInt ("CameraTarget") == 0) {
			target = target1;			
		} else {
			target = target2;		
		}		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	
		// Frame-rate independent damping. With rotationDamping 3 at 60 fps, t = 0.05, so about 5%
		// of the remaining gap closes each frame. LerpAngle takes the short way across 0/360.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);	
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);		
		transform.position = target.position;
		// Sits distance units behind the target along its smoothed yaw only. Pitch and roll are
		// ignored.
		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3 (transform.position.x,currentHeight,transform.position.z);
		transform.LookAt (target);
	}
}
