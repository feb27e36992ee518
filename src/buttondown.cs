/*
 * Each frame places the object at the shared static xpos and ypos with z at 1; Start and every
 * left-button release set them to (3.38, -4.54).
 */
using UnityEngine;
public class buttondown : MonoBehaviour {
   public static float ypos;
   public static float xpos;

   void Start() {
      ypos = -4.54f;
      xpos = 3.38f;
   }

   // Update is called once per frame
   void Update() {
      Vector3 position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
      if (Input.GetMouseButtonUp(0)) {
         ypos = -4.54f;
         xpos = 3.38f;
      }
      position.y = ypos;
      position.x = xpos;
      position.z = 1;
      transform.position = position;
   }
}
