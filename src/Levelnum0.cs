/*
 * Holds the level-0 map as 24 text rows built in Start and hands it to the static Robot fields:
 * when Robot.state is 1, Update copies every row into Robot.worldmap and moves state to 2. Every
 * frame it also writes this level's current, previous and next numbers to Robot, so whichever
 * level component runs Update last in a frame sets them.
 */
using UnityEngine;
public class Levelnum0 : MonoBehaviour {
   /// <summary>
   /// Has no initializer, so it is 0 unless a value is saved in the Inspector.
   /// </summary>
   public int prevlevel;
   private static int actlevel = 0;
   /// <summary>
   /// Static actlevel is set before any instance initializer runs, so this gives 0 + 1 = 1.
   /// </summary>
   public int nextlevel = actlevel + 1;
   public string[] levelmap;  //Матрица с символьным представлением карты уровня
   public char mapplace;
// Use this for initialization
   void Start() {
      // This local int hides the char field of the same name and counts rows from 0 to 23, top row
      // first.
      int mapplace = 0;
      levelmap = new string[24];
      levelmap[mapplace] = "1x``````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "````````````````````````````````````````"; mapplace++;
      levelmap[mapplace] = "`````````````````````````````#```#``#```"; mapplace++;
      levelmap[mapplace] = "`````#``````#`#``````````````#```#``#```"; mapplace++;
      levelmap[mapplace] = "`````##`#```#`##`````#```````#``##``#```"; mapplace++;
      levelmap[mapplace] = "`````##`#```#`##`````#````#``#``##``#```"; mapplace++;
      levelmap[mapplace] = "`````####```#`###````#````#``#``##``#```"; mapplace++;
      levelmap[mapplace] = "````#####``##`###`#``#`#``#``#``##``#```"; mapplace++;
      levelmap[mapplace] = "````#####``##`###`#`##`#``#``#``###`##``"; mapplace++;
      levelmap[mapplace] = "````#####``######`#`##`#``##`#``###`###`"; mapplace++;
      levelmap[mapplace] = "````#####``########`##`#``####``###`###`"; mapplace++;
      levelmap[mapplace] = "````#####``########`##`##`####``###`###`"; mapplace++;
      levelmap[mapplace] = "````#####`#########`##`##`####``#######`"; mapplace++;
      levelmap[mapplace] = "````#####`############`##`####``#######`"; mapplace++;
      levelmap[mapplace] = "````#####`############`#######``#######`"; mapplace++;
      levelmap[mapplace] = "````###################################`"; mapplace++;
      levelmap[mapplace] = "3```###################################`"; mapplace++;
   }

   // Update is called once per frame
   void Update() {
      if (Robot.state == 1) {
         // The bound 24 must equal levelmap's row count, and Robot.worldmap must accept indexes 0
         // to 23, or the copy throws.
         for (int i = 0; i < 24; i++)
         { Robot.worldmap[i] = levelmap[i]; }
         Robot.state = 2;
      }
      Robot.lact = actlevel;  //Текущий номер уровня
      Robot.lprev = prevlevel;  //номер предыдущего уровня
      Robot.lnext = nextlevel;  //номер следующего уровня
   }
}
