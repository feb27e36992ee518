using UnityEngine;
/// <summary>
/// It only publishes level numbers. It never touches Robot.state or Robot.worldmap.
/// </summary>
public class Levelnum1 : MonoBehaviour {
   public int actlevel = 1;
   /// <summary>
   /// This stays 0 unless it is set in the Inspector.
   /// </summary>
   public int prevlevel;
   public int nextlevel = 2;

   // Use this for initialization
   void Start() {
   }

   // Update is called once per frame
   void Update() {
      // These are set every frame while this object is active.
      Robot.lact = actlevel;  //Текущий номер уровня
      Robot.lprev = prevlevel;  //номер предыдущего уровня
      Robot.lnext = nextlevel;  //номер следующего уровня
   }
}
