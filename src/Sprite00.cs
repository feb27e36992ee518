/*
 * Writes the sprite texture as spr.png to the persistent data folder at start, and provides a
 * static helper that saves any sprite's texture there as PNG under a given name.
 */
using UnityEngine;
using System.IO;

public class Sprite00 : MonoBehaviour
{

	public int eggx0;

	public static int spr00x = 0;
	public static int spr00y = 0;
	SpriteRenderer sprite = null;
	public string pathtst;
	public byte[] bytes;
	public Texture2D tex;

	void Start ()
	{
		sprite = GetComponent<SpriteRenderer>();

		// Converts the world position to cell coordinates using a 0.72 cell size.
		spr00x = Mathf.Abs((int)(0.5 + transform.position.x / 0.72));
		spr00y = Mathf.Abs((int)(-0.5 + transform.position.y / 0.72));


		pathtst =  Path.Combine(Application.persistentDataPath, "spr.png");
		tex = sprite.sprite.texture;
		bytes = tex.EncodeToPNG();
		File.WriteAllBytes(pathtst, bytes);

	}

	void Update ()
	{			
		eggx0=0;
	}

	public static void StoreCacheSprite(string url, SpriteRenderer sprite) {
		// A null renderer or empty name writes nothing.
		if (sprite == null || string.IsNullOrEmpty(url)) {
			return;
		}
		
		// The sprite's texture is written; the url is used as a file name under the persistent data
		// folder.
		byte[] bytes = sprite.sprite.texture.EncodeToPNG();
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, url), bytes);
	}


}
