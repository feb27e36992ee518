/*
 * Starts at its own y with x set to 12. Each frame it then snaps to the public static xpos and
 * ypos at z 1, so assigning those statics moves it.
 */
using UnityEngine;

public class levnocompl : MonoBehaviour {

	public static float ypos;
	public static float xpos;

	void Start () {
		ypos=transform.position.y;
		xpos=12f;
	}

	void Update () {
		var v3=new Vector3(transform.position.x,transform.position.y,transform.position.y);
		v3.y=ypos;
		v3.x=xpos;
		v3.z=1f;
		transform.position=v3;
	}
}
