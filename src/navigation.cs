/*
 * Pins the object each frame to the static xpos and ypos at z 1, starting from 10.2, -6.2. Any
 * left mouse press sets xpos to 100, shifting it far to the right.
 */
using UnityEngine;

public class navigation : MonoBehaviour {

	public static float ypos;
	public static float xpos;

	void Start () {
		ypos=-6.2f;
		xpos=10.2f;
	}

	void Update () {
		var v3=new Vector3(transform.position.x,transform.position.y,transform.position.y);
		if (Input.GetMouseButtonDown(0)){
			xpos=100f;
		}
		v3.y=ypos;
		v3.x=xpos;
		v3.z=1f;
		transform.position=v3;
	}
}
