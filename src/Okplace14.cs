/*
 * Moves marker num onto the grid from Robot.okx and Robot.oky once Robot.state is above 2. It sets
 * Robot.okplaces[num] to 1 if Robot.map at that cell is 0, and to 0 otherwise.
 */
using UnityEngine;

public class Okplace14 : MonoBehaviour {
	public int num = 14;

	public int xpos = 30;
	public int ypos = 30;
	SpriteRenderer sprite;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 v3=new Vector3(transform.position.x,transform.position.y,transform.position.y);
		sprite=GetComponent<SpriteRenderer>();
	
		// An okx value of 30 or more, such as the default 30, leaves the marker in place and
		// okplaces untouched.
		if (Robot.state>2&&Robot.okx[num]<30){
		xpos=Robot.okx[num];
		ypos=Robot.oky[num];
			v3.x=xpos*0.72f+4.32f;
			v3.z=0f;
			v3.y=ypos*-0.72f;
		sprite.sortingOrder=ypos;
		transform.position=v3;
			if (Robot.map[ypos*20+xpos]==0){
				Robot.okplaces[num]=1;
			}else{
				Robot.okplaces[num]=0;
			}
		}
	}
}
