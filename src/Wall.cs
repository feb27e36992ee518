/*
 * Snaps a wall sprite to a grid cell computed from its scene position. Each frame, once
 * Robot.state reaches 2, it either shows the wall shifted right and marks its cell -1 in Robot.map
 * (where worldmap has '#'), or pushes it to the back (where newmap is 1 and the cell is 0).
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    public int xpos;
    public int ypos;
    private SpriteRenderer sprite;

    // Start is called before the first frame update
    void Start()
    {
        Vector3 wallpos = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.y);
        if (transform.position.y > -10)
        {
            // Cells are 0.24 units apart. For example, y = -1.2 gives -0.5 - 5 = -5.5, which
            // truncates to -5, so ypos is 5.
            ypos = Mathf.Abs((int)(-0.5 + transform.position.y / 0.24));
            xpos = Mathf.Abs((int)(0.5 + transform.position.x / 0.24));
        }
        else 
        {
            ypos = Mathf.Abs((int)(-0.5 + (transform.position.y + 10f) / 0.24));
            // Positions at or below y = -10 are a second area, offset 10 units down and 20 columns
            // right.
            xpos = Mathf.Abs((int)(20.5 + transform.position.x / 0.24));
        } 
        wallpos.x = xpos * 0.36f;
        wallpos.y = (ypos + 18) * -0.36f;
        wallpos.z = -10;

        transform.position = wallpos;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 wallpos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.y);
        sprite = GetComponent<SpriteRenderer>();
        // Worldmap rows are offset by 4, and map stores those rows flattened at 40 cells per row.
        if (Robot.state >= 2 && Robot.newmap == 0 && Robot.worldmap[ypos+ 4][xpos] == '#')
        {
            wallpos.x = xpos * 0.36f + 4.32f;
            wallpos.z = -0.01f * xpos;
            wallpos.y = (ypos + 18) * -0.36f;
            sprite.sortingOrder = (xpos + 1) * (ypos + 1) * 10;
            transform.position = wallpos;
            Robot.map[(ypos+ 4) * 40 + xpos] = -1;
        }
        if (Robot.state >= 2 && Robot.newmap == 1 && Robot.map[(ypos+ 4) * 40 + xpos] == 0)
        {
            sprite.sortingOrder = -100;
        }
    }
}
