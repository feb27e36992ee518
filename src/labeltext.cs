/*
 * Plays the first clip once in Start, which needs an AudioSource on the same object. It then draws
 * a title line with Robot.score and a second line with Robot.dead, in a font sized from the screen
 * width.
 */
using UnityEngine;
public class labeltext : MonoBehaviour {
   public GUIStyle style;
   public string textik;
   public float aspect;
   public float levelratio;  //Соотношение сторон игровой зоны
   public AudioClip music;
   public AudioClip music2;
   public AudioClip music3;
   public AudioClip music4;
   public AudioClip music5;
   public AudioClip music6;
   public AudioClip music7;
   public int musicnum;
   public int musicstop;
   // Use this for initialization
   void Start() {
      //Запуск музыки
      GetComponent<AudioSource>().PlayOneShot(music);
      aspect = Screen.currentResolution.width / 2400f;
      // The float cast avoids integer division. At 1920 / 1080 the ratio is 1.78, above 1.55, so
      // the wider title is used; at 1024 / 768 it is 1.33.
      levelratio = ((float)Screen.currentResolution.width) / Screen.currentResolution.height;
      style.normal.textColor = Color.Lerp(Color.black, Color.blue, 0.8f);
      // At 1920 width, aspect is 0.8, which gives font size 48.
      style.fontSize = (int)(60f * aspect);
      musicnum = 0;
   }

   // Update is called once per frame
   void Update() {
   }

   void OnGUI() {
      if (levelratio > 1.55f) { textik = "\n\n---------- KIA - MANIA      SCORE:"; }
      else { textik = "\n\n--------- KIA - MANIA     SCORE:"; }
      textik = textik + Robot.score.ToString();
      if (levelratio > 1.55f) { textik = textik + "\n ----------------    LD#46 by Jaltador          DEADS:"; }
      else { textik = textik + "\n ----------------    LD#46 by Jaltador          DEADS:"; }
      textik = textik + Robot.dead.ToString();
      GUI.Label(new Rect(10f, 10f, 400, 150), textik, style);
   }
}
