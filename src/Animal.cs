using UnityEngine;

public class Animal : MonoBehaviour
{
    public int xpos;
    public int ypos;
	public int isnake;
	public int type;
	SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.y);
		// Any type below 2 is forced to 1, so 0 and negatives act like type 1.
		if (type<2){type = 1;}
		// Each cell is 0.08 units. For example, cell (10,5) lands at (3.94, -1.62).
		pos.x = 3.14f + (xpos*0.08f); pos.y = -1.22f + (ypos*-0.08f); pos.z = 1f; transform.position = pos;
   }
    // Update is called once per frame
    void Update()
    {
        sprite = GetComponent<SpriteRenderer>();
		// The marker shows only while its slot in actldsnake equals its type; otherwise it is sent
		// behind.
		if (Robot.actldsnake[isnake] == type) {sprite.sortingOrder = 100;}
		else{sprite.sortingOrder = -100;}
    }
}
