/*
 * Loads the level-3 layout. Start writes 20 rows into levelmap, and Update pushes them into
 * Robot.worldmap in the first frame Robot.state reads 1, then sets it to 2. The level numbers 3, 2
 * and 4 are rewritten to Robot on every frame.
 */
using UnityEngine;
public class Levelnum03 : MonoBehaviour {
   /// <summary>
   /// Worked value: actlevel is 3 by the time this instance initializer runs, so prevlevel is 2 and
   /// nextlevel 4.
   /// </summary>
   public int prevlevel = actlevel - 1;
   private static int actlevel = 3;
   public int nextlevel = actlevel + 1;
   public string[] levelmap;  //Матрица с символьным представлением карты уровня
   public char mapplace;
                           // Use this for initialization
   void Start() {
      // Local counter over rows 0 to 19; it hides the public char field.
      int mapplace = 0;
      levelmap = new string[20];
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "`````````########```"; mapplace++;
      levelmap[mapplace] = "`````````#`````x#```"; mapplace++;
      levelmap[mapplace] = "`````````#`3#3`##```"; mapplace++;
      levelmap[mapplace] = "`````````#`3``3#````"; mapplace++;
      levelmap[mapplace] = "`````````##3`3`#````"; mapplace++;
      levelmap[mapplace] = "`#########`3`#`###``"; mapplace++;
      levelmap[mapplace] = "`#1111``##`3``3``#``"; mapplace++;
      levelmap[mapplace] = "`##111````3``3```#``"; mapplace++;
      levelmap[mapplace] = "`#1111``##########``"; mapplace++;
      levelmap[mapplace] = "`########```````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````"; mapplace++;
   }

   // Update is called once per frame
   void Update() {
      if (Robot.state == 1) {
         // The loop bound must stay equal to the row count; Robot.worldmap needs at least indexes
         // 0 to 19.
         for (int i = 0; i < 20; i++)
         { Robot.worldmap[i] = levelmap[i]; }
         Robot.state = 2;
      }
      Robot.lact = actlevel;  //Текущий номер уровня
      Robot.lprev = prevlevel;  //номер предыдущего уровня
      Robot.lnext = nextlevel;  //номер следующего уровня
   }
}
