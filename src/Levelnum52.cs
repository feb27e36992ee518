/*
 * Builds a 20-row character map and hands it to the shared static Robot fields. Start fills
 * levelmap row by row. Once Robot.state is 1, Update copies all 20 rows into Robot.worldmap and
 * moves state to 2. It then records this level's numbers on every frame.
 */
using UnityEngine;

public class Levelnum52 : MonoBehaviour {

	public string[] levelmap;
	public char mapplace;
	private static int actlevel = 52;
	public int nextlevel=actlevel+1;
	public int prevlevel=actlevel-1;



	void Start () {
		int i=0;
		levelmap = new string[20];
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "`````###########````"; i++;
		levelmap[i] = "`````#``1``#```#````"; i++;
		levelmap[i] = "`````#`#1````x`#````"; i++;
		levelmap[i] = "`#####`##11#`####```"; i++;
		levelmap[i] = "##``#`11###`````###`"; i++;
		levelmap[i] = "#`3`#111```3`#``3`#`"; i++;
		levelmap[i] = "#````11`##``##`##`#`"; i++;
		levelmap[i] = "####3##3#`3`#```#`#`"; i++;
		levelmap[i] = "``##`#````#3`33`#`#`"; i++;
		levelmap[i] = "``#``3`#`#``#`3##`#`"; i++;
		levelmap[i] = "``#```````````````#`"; i++;
		levelmap[i] = "``#``###########``#`"; i++;
		levelmap[i] = "``####`````````####`"; i++;
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "````````````````````"; i++;
		levelmap[i] = "````````````````````"; i++;
	}

	void Update () {
		if (Robot.state==1){
			for (int i=0;i<20;i++){
				Robot.worldmap[i]=levelmap[i];
			}
			Robot.state=2;
		}

		// These writes happen every frame, so Robot.lact, lprev and lnext stay at 52, 51 and 53
		// for as long as this component updates.
		Robot.lact=actlevel;
		Robot.lprev=prevlevel;
		Robot.lnext=nextlevel;

}
}
