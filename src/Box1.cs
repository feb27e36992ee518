/*
 * Keeps box 1 on a 40-column grid at 0.36 units per cell, driven by Robot's static arrays once
 * Robot.state exceeds 2. It takes its start cell from xbox/ybox, then each frame applies any
 * pending xboxdelta/yboxdelta step and repositions itself. Robot.actloop of 3 and Robot.gameover
 * of 1 choose its sprite.
 */
using UnityEngine;

public class Box1 : MonoBehaviour
{
    public int num = 1;
    public int xpos = 30;
    public int ypos = 30;
	public int framecount = 10;
	SpriteRenderer sprite;
	public Sprite spr0;
	public Sprite spr1;
	public Sprite spr2;
	public Sprite spr3;
	public Sprite[]tex;
	public int sprnum;
    // Start is called before the first frame update
    void Start()
    {
		framecount = 10;
		sprnum = 0;
		tex = new Sprite[4];
		tex[0] = spr0;
		tex[1] = spr1;
		tex[2] = spr2;
		tex[3] = spr3;
        }
    // Update is called once per frame
    void Update()
    {
		if (Robot.actloop == 3){GetComponent<SpriteRenderer>().sprite = spr1;}
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.y);
        sprite = GetComponent<SpriteRenderer>();
		// Setting xbox[num] to 50 makes this placement run once. If ybox[num] is below 50, the
		// next block redraws it in the same frame with the +14 row offset.
		if (Robot.state>2 && (Robot.xbox[num]<50)){
			xpos = Robot.xbox[num]; ypos = Robot.ybox[num];
			pos.x = (xpos*0.36f)+4.32f;pos.z = -0.01f*xpos; pos.y = ypos*-0.36f; sprite.sortingOrder = (xpos+1)*(ypos+1)*10;transform.position = pos;
			Robot.xbox[num] = 50;
		}
		if (Robot.state>2 && (Robot.ybox[num]<50)){
			if (Mathf.Abs(Robot.xboxdelta[num]) + Mathf.Abs(Robot.yboxdelta[num])>0){
				// The old cell is cleared before the move; the index is row*40+column.
				Robot.map[ypos*40+xpos] = 0;
				xpos += Robot.xboxdelta[num]; ypos+=Robot.yboxdelta[num];
				Robot.xboxdelta[num] = 0; Robot.yboxdelta[num] =0;
				if(Robot.actloop<4){GetComponent<SpriteRenderer>().sprite = spr0;} 
				}
			pos.x = (xpos*0.36f)+4.32f;pos.z = -0.01f*xpos; pos.y = (ypos+14)*-0.36f; sprite.sortingOrder = (xpos+1)*(ypos+1)*10;
			if (xpos<2 && ypos == 23){sprite.sortingOrder = -10;}
			transform.position = pos;
			// Index 920 is row 23, column 0 on the 40-wide layout.
			Robot.map[920] = num ;
		}
		if (Robot.gameover==1){GetComponent<SpriteRenderer>().sprite = spr0;}
	}	
}
