using UnityEngine;

public class Bnimal : MonoBehaviour
{
    public int xpos;
    public int ypos;
	public int isnake;
	SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.y);
		// Uses the same 0.08-unit grid as Animal, but has no type field.
		pos.x = 3.14f + (xpos*0.08f); pos.y = -1.22f + (ypos*-0.08f); pos.z = 1f; transform.position = pos;
   }
    // Update is called once per frame
    void Update()
    {
        sprite = GetComponent<SpriteRenderer>();
		// Shows only when the slot in actldsnake holds 2, the value Animal never gets from the
		// type below 2 rule.
		if (Robot.actldsnake[isnake] == 2) {sprite.sortingOrder = 100;}
		else{sprite.sortingOrder = -100;}
    }
}
