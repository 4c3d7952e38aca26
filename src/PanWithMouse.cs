/*
 * Tilts the object toward the mouse: the cursor's offset from screen centre is eased into a yaw
 * and pitch, which are applied on top of the starting local rotation.
 */
using UnityEngine;

public class PanWithMouse : MonoBehaviour
{
	public Vector2 degrees = new Vector2(5f, 3f);
	public float range = 1f;
	
	private Transform mTrans;
	private Quaternion mStart;
	private Vector2 mRot = Vector2.zero;
	
	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}
	
	void Update ()
	{
		float dt = Time.deltaTime;

		Vector3 mp = Input.mousePosition;
		float halfWidth  = Screen.width  * 0.5f;
		float halfHeight = Screen.height * 0.5f;
		if (range < 0.1f) range = 0.1f;
		// With range 0.5, a cursor a quarter-width right of centre gives 0.5 / 0.5 = 1, which is
		// the full yaw in degrees.x.
		float x = Mathf.Clamp((mp.x - halfWidth)  / halfWidth  / range, -1f, 1f);
		float y = Mathf.Clamp((mp.y - halfHeight) / halfHeight / range, -1f, 1f);
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), dt * 5f);
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * degrees.y, mRot.x * degrees.x, 0f);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0f);
		print (transform.eulerAngles);

	}
}
