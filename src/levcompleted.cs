using UnityEngine;
/// <summary>
/// Keeps the object at a fixed x with a y that other scripts can change through the statics.
/// </summary>
public class levcompleted : MonoBehaviour {
   public static float ypos; //координата 
   public static float xpos; //координата

   void Start() {
      // Starts from the y the object was placed at in the scene, so the object does not jump on
      // the first frame.
      ypos = transform.position.y;  //запоминаем начальную координату этого объекта
      xpos = 6.9f;
   }

   // Update is called once per frame
   void Update() {
      Vector3 position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
      position.y = ypos;
      position.x = xpos;
      // Depth is always forced to 1.
      position.z = 1;
      transform.position = position;
   }
}
