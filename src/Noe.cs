/*
 * Places the sprite once from xpos and ypos at 0.08-unit steps. For example, (5, 2) gives 3.54,
 * -1.38. Each frame it sorts the sprite to 100 while inoe equals Robot.actldstate, and to -100
 * otherwise.
 */
using UnityEngine;

public class Noe : MonoBehaviour {
	public int xpos;
	public int ypos;
	public int inoe;
	SpriteRenderer sprite;


	void Start () {
		Vector3 v3=new Vector3(transform.position.x,transform.position.y,transform.position.y);
		v3.x=3.14f+xpos*0.08f;
		v3.y=-1.22f+ypos*-0.08f;
		v3.z=1f;
		transform.position=v3;

}

	void Update () {
		sprite=GetComponent<SpriteRenderer>();
	if (inoe==Robot.actldstate){
			sprite.sortingOrder=100;
		}else{
			sprite.sortingOrder=-100;
		}
	}
}
