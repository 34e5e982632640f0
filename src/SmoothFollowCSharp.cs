using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowCSharp : MonoBehaviour {

	// The target we are following
	public Transform target;
	public float rotationOffset;
	public float heightOffset;
	public float oldRotationOffset;
	public float oldHeightOffset;

	public float oldHeight;
	public float oldDistance;
	public float oldRotationDamping;
	public float oldHeightDamping;
	
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	private float cVel;

	private Vector3 velocity=Vector3.zero;

	float time=0.5f;


	// Place the script in the Camera-Control group in the component menu
	
	void Start(){
		// Inspector values are captured once here as the baseline that Reset restores.
		oldRotationOffset=rotationOffset;
		oldHeightOffset=heightOffset;
		oldHeight=height;
		oldDistance=distance;
		oldRotationDamping=rotationDamping;
		oldHeightDamping=heightDamping;


}

	public void Reset()
	{
		rotationOffset=oldRotationOffset;
		heightOffset=oldHeightOffset;
		height=oldHeight;
		distance=oldDistance;
		rotationDamping=oldRotationDamping;
		heightDamping=oldHeightDamping;

	}

	/// <summary>
	/// LateUpdate runs after every Update, so the target has already moved this frame before the
	/// camera follows it.
	/// </summary>
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;

		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y + rotationOffset;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		// Each frame the height closes heightDamping * deltaTime of the gap, so 2 * 0.016 covers
		// about 3%.
		float currentHeight = transform.position.y;
		
		// Yaw eases over a fixed 0.5 s smooth time, and cVel must keep its value between frames to
		// carry the angular velocity.
		currentRotationAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y, wantedRotationAngle, ref cVel, time);
		

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// With a yaw of 0 and distance 10, the camera sits at the target minus (0, 0, 10); the
		// next lines then overwrite the height.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight, transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
		
	}
}
