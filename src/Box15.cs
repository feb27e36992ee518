/*
 * Moves box 15 on a 20-column grid at 0.72 units per cell, using Robot's static arrays once
 * Robot.state exceeds 2. It reads its start cell from xbox/ybox once, then each frame applies
 * pending deltas and writes num into Robot.map. Robot.actloop of 4 shows spr1.
 */
using UnityEngine;

public class Box15 : MonoBehaviour
{
    public int num = 15;
    public int xpos = 30;
    public int ypos = 30;
	SpriteRenderer sprite;
	public Sprite spr0;
	public Sprite spr1;
	// Start is called before the first frame update
	void Start()
	{
	}
	// Update is called once per frame
		void Update()
   {
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.y);
        sprite = GetComponent<SpriteRenderer>();
		if (Robot.actloop == 4){GetComponent<SpriteRenderer>().sprite = spr1;}
        // Overwriting xbox[num] with 30 makes this run once; ybox[num] stays below 30 and gates
        // the block below.
        if (Robot.state > 2 && (Robot.xbox[num]<30)){
            xpos = Robot.xbox[num]; ypos = Robot.ybox[num];
            pos.x = (xpos*0.72f)+4.32f;pos.z = -0.01f*xpos; pos.y = ypos*-0.72f; sprite.sortingOrder = (xpos+1)*(ypos+1)*10;
            transform.position = pos;
            Robot.xbox[num] = 30;
		}
		if (Robot.state > 2 && (Robot.ybox[num]<30)){
			if (Mathf.Abs(Robot.xboxdelta[num]) + Mathf.Abs(Robot.yboxdelta[num])>0){
				// Clears the old cell at row*20+column; column 3, row 2 gives 43.
				Robot.map[ypos*20+xpos] = 0;
				xpos += Robot.xboxdelta[num]; ypos+=Robot.yboxdelta[num];
				Robot.xboxdelta[num] = 0; Robot.yboxdelta[num] =0;
				if(Robot.actloop<4){GetComponent<SpriteRenderer>().sprite = spr0;} 
			}
			// Column 3, row 2 lands at x = 6.48, y = -1.44, with sortingOrder 4*3*10 = 120.
			pos.x = (xpos*0.72f)+4.32f;pos.z = -0.01f*xpos; pos.y = ypos*-0.72f; sprite.sortingOrder = (xpos+1)*(ypos+1)*10;
			transform.position = pos;
			Robot.map[ypos*20+xpos] = num ;
		}
     }
}
