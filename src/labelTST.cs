/*
 * Draws a label with the current level, the stored "Highlev" score out of 55 and the persistent
 * data path, in a font scaled to screen width.
 */
using UnityEngine;
public class labelTST : MonoBehaviour {
   public GUIStyle style;
   public string textik;
   public float aspect;
   // Use this for initialization
   void Start() {
      aspect = Screen.currentResolution.width / 2400f;
      style.normal.textColor = Color.black;
      style.fontSize = (int)(20f * aspect);  //Меняет размер текста

   }

   // Update is called once per frame
   void Update() {
   }

   void OnGUI() {
      // Level 7 prints as 7 / 10 = 0 followed by 7 % 10 = 7, giving "07".
      textik = "Level:\n   " + (Robot.lact/10).ToString() + (Robot.lact % 10).ToString();
      textik = textik + "\n\nScore\n" + PlayerPrefs.GetInt("Highlev").ToString() + "/55";
      textik = textik + "\n" + Application.persistentDataPath;

      GUI.Label(new Rect(10f, 10f, 400, 150), textik, style);
   }
}
