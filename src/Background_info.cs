using UnityEngine;

public class Background_info : MonoBehaviour
{
	public Sprite spr0;
	public Sprite spr1;
	public Sprite spr2;
	SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
		GetComponent<SpriteRenderer>().sprite = spr0;
    }
    // Update is called once per frame
    void Update()
    {
        sprite = GetComponent<SpriteRenderer>();
		// Both checks run every frame and the later one wins. Above 18 spr2 shows, from 4 to 18
		// spr1, and otherwise the Start sprite stays.
		if (Robot.history > 3){GetComponent<SpriteRenderer>().sprite = spr1;}
		if (Robot.history > 18){GetComponent<SpriteRenderer>().sprite = spr2;}
    }
}
