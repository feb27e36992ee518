/*
 * Walks a sprite across the grid once Robot.state exceeds 2 and Robot.gameover equals 1. Starting
 * at Robot's cell, it moves down one row per step until row 26. It then moves right one column per
 * step until column 43, cycling five sprites. At that point its sortingOrder becomes -10.
 */
using UnityEngine;

public class Alien : MonoBehaviour
{
    public int num = 1;
    public int xpos = 30;
    public int ypos = 30;
	public int relx;
	public int rely;
	public int framecount = 10;
	SpriteRenderer sprite;
	public Sprite[]tex;
	public Sprite spr0;
	public Sprite spr1;
	public Sprite spr2;
	public Sprite spr3;
	public Sprite spr4;
	public int sprnum;
    // Start is called before the first frame update
    void Start()
    {
		sprite = GetComponent<SpriteRenderer>();
		// Collects the five inspector sprites so Update can step through them by sprnum.
		tex = new Sprite[5];
		tex[0] = spr0;
		tex[1] = spr1;
		tex[2] = spr2;
		tex[3] = spr3;
		tex[4] = spr4;
		sprnum = 0;
		xpos = 18; ypos = -10; relx = 0; rely = 0;
		sprite.sortingOrder = 10;
 
   }
    // Update is called once per frame
    void Update()
    {
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.y);
        sprite = GetComponent<SpriteRenderer>();
        if ( Robot.state>2 && Robot.gameover==1){
		// Counts from 10 down to 0 and resets to 10 after passing -1, so each movement block runs
		// on one frame in eleven.
		framecount--; if (framecount<0){framecount = 10;}
		xpos = Robot.xpos; ypos = Robot.ypos;
			if (framecount==0 && (ypos+rely<26)){
			// Grid to world: column 10 gives x = 10*0.36+4.32 = 7.92, and the +14 offset shifts
			// rows downward.
			pos.x = (xpos+relx)*0.36f+4.32f; pos.z = -0.01f*xpos; pos.y = ((ypos+rely+14)*-0.36f)+0.08f; sprite.sortingOrder = 9999; 
			transform.position = pos; rely++; }
			if (framecount==0 && (ypos+rely>=26) && (xpos+relx<43)){
			pos.x = (xpos+relx)*0.36f+4.32f; pos.z = -0.01f*xpos; pos.y = ((ypos+rely+14)*-0.36f)+0.08f; sprite.sortingOrder = 9999; transform.position = pos; 
			GetComponent<SpriteRenderer>().sprite = tex[sprnum]; relx++; sprnum++; if (sprnum >= 5){sprnum = 0;}}
			if (xpos+relx>=43){sprite.sortingOrder = -10;}
		}
    }
}
