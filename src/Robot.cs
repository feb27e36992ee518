/*
 * Runs a grid puzzle actor from one Update per frame, with static fields that other scripts can
 * read or set. Start allocates the arrays, reads saved preferences and parses the animation loop
 * table. Update first advances an independent 60-slot counter array and copies it to static
 * fields. It then steps the current animation group, resets or scans the level according to state,
 * and turns mouse taps, swipes and arrow keys into button and vertical codes that act on release.
 * The state phases are 0 (clear, then 1), 2 (scan worldmap, then 3 when counts match), 3 (accept
 * moves) and 4 (play a move loop, then back to 3).
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Robot : MonoBehaviour
{
	/// <summary>
	/// Frame counter: starts at 0, is set to -300 after too many deaths, and a value of 0 at the
	/// top of Update resets all ld46 data.
	/// </summary>
	public int ld46cnt;
	public int ld46indx;
	public int ld46state;
	/// <summary>
	/// Sixty slots shifted toward higher indices every 40 frames once the counter reaches 300; new
	/// values only enter at slot 0.
	/// </summary>
	public int[] ld46snake;
	/// <summary>
	/// Per-frame snapshot of ld46snake, refreshed near the top of each Update.
	/// </summary>
	public static int[] actldsnake;
	public static int score;

	/// <summary>
	/// Scratch value: the counter modulo 40, forced to 1 for the first 300 frames so that no shift
	/// or check runs.
	/// </summary>
	public int ld46tmp = 59;
	public int shipspeed = 12;
	/// <summary>
	/// Undo capacity: 300 when the Undosteps preference is 300, else 299; Start sizes all five
	/// history arrays with it.
	/// </summary>
	public int lenhistory = 299;
	public static int actldstate = 0;
	public static int dead = 0;

	public static int gameover = 0;
	public int undershot = 0;
	public int frontshot = 0;
	public int xshot = 0;
	/// <summary>
	/// Row 23 is the bottom row of the 24-row grid and is the resting row for shots.
	/// </summary>
	public int yshot = 23;
	public int hits = 0;
	public static int newmap = 0;
	public int boomnum = 0;

	/// <summary>
	/// Index of the current five-field group within the selected loop string.
	/// </summary>
	public static int actloop = 0;
	int enablemovebut = 0;
	public int actlevel = 0;
	public static int hilev = 0;
	public static int maxhits = 0;
	public static int vibr = 0;
	public static int stepscount = 0;
	/// <summary>
	/// Phase shared with other scripts: 0 reset, 1 idle after reset, 2 scan worldmap, 3 accept
	/// input, 4 move animation playing.
	/// </summary>
	public static int state = 0;
	public static int framewait = 4;
	public static int lact = 0;
	public static int lprev = 0;
	public static int lnext = 0;
	public Scene scene;
	public string[] strloop;
	public string[] itemloop;
	public int idxloop;
	public int sprloop;
	public int frmloop;
	public int dxloop;
	public int dyloop;
	public int dzloop;
	public int cntloop;
	public int eggx0;
	public int eggx1;
	public int eggy0;
	public int eggy1;
	public int egg;

	public static int xpos = 0;
	public static int ypos = 0;
	public float vertical=0;
	public float vertical0=0;
	public float horizontal;
	float xpush;
	float xrelease;
	float timepush;
	float timerelease;
	float ypush;
	float yrelease;
	int i;
	int x;

	/// <summary>
	/// Screen height divided by 1440; scales the width and band height of the touch zones.
	/// </summary>
	public float aspect;

	public int lcompleted = 0;
	public int lnotcompl = 0;
	public int button=0;
	public int button0=0;

	public int xdelta;
	public int ydelta;
	public int numok;
	public int numbox;
	public int okcheck;
	public int okvalue;

	public int[] notok;

    public static string[] worldmap;

	/// <summary>
	/// 40 columns by 24 rows, cell (x,y) at y*40+x. Zero is free, positive values are box numbers
	/// used as indices into the box arrays, and shots clear cells holding -1.
	/// </summary>
	public static int[] map;
	/// <summary>
	/// Goal and box tables use indices 1 to 40; index 0 is left unused by the scan.
	/// </summary>
	public static int[] okplaces;
	public static int[] okx;
	public static int[] oky;
	public static int[] xboxdelta;
	public static int[] yboxdelta;
	public static int[] xbox;
	public static int[] ybox;

	SpriteRenderer sprite = null;

	/// <summary>
	/// Count of valid undo entries. Each entry stores the negated step, so adding it back reverses
	/// the move.
	/// </summary>
	public static int history = 0;
	public int[] xdeltahis;
	public int[] ydeltahis;
	public int[] xboxhis;
	public int[] yboxhis;
	public int[] boxnumhis;


	public Sprite[] tex;

	public Sprite spr0;
	public Sprite spr1;
	public Sprite spr2;
	public Sprite spr3;
	public Sprite spr4;
	public Sprite spr5;
	public Sprite spr6;
	public Sprite spr7;
	public Sprite spr8;
	public Sprite spr9;
	public Sprite spr10;
	public Sprite spr11;
	public Sprite spr12;
	public Sprite spr13;
	public Sprite spr14;
	public Sprite spr15;
	public Sprite spr16;
	public Sprite spr17;
	public Sprite spr18;
	public Sprite spr19;
	public Sprite spr20;
	public Sprite spr21;
	public Sprite spr22;
	public Sprite spr23;
	public Sprite spr24;
	public Sprite spr25;
	public Sprite spr26;
	public Sprite spr27;
	public Sprite spr28;
	public Sprite spr29;
	public Sprite spr30;
	public Sprite spr31;
	public Sprite spr32;
	public Sprite spr33;
	public Sprite spr34;
	public Sprite spr35;
	public Sprite spr36;
	public Sprite spr37;
	public Sprite spr38;
	public Sprite spr39;
	public Sprite spr40;


	/// <summary>
	/// Allocates all arrays before the first Update; Update indexes them without checking for null.
	/// </summary>
	void Start ()
	{					
		ld46cnt = 0;
		ld46state = 0;
		actldstate = 0;
		ld46snake = new int[60];
		actldsnake = new int[60];
		ld46tmp = 59;
		score = 0;
		dead = 0;

		shipspeed = 12;

		undershot=0;
		frontshot=0;
		xshot=0;
		yshot=23;
		hits=0;

		gameover=0;

		newmap=0;

		// Example: a 1080-pixel-high screen gives 0.75.
		aspect=Screen.currentResolution.height/1440f;



		hilev = PlayerPrefs.GetInt("Highlev");

		stepscount=0;

		if(PlayerPrefs.GetInt("Undosteps")!=300)
			lenhistory=299;
		else
			lenhistory=300; //undo 300 steps
	
		history=0;
		xdeltahis = new int[lenhistory];
		ydeltahis = new int[lenhistory];
		xboxhis = new int[lenhistory];
		yboxhis = new int[lenhistory];
		boxnumhis = new int[lenhistory];

		notok = new int[5];

		okplaces = new int[41];
		okx = new int[41];
		oky = new int[41];
		xbox = new int[41];
		ybox = new int[41];
		xboxdelta = new int[41];
		yboxdelta = new int[41];


		worldmap= new string[24];
		map = new int[960];

		// Each group has five numbers: sprite, frame count, dx, dy, dz. int.Parse accepts the
		// signed fields such as "+01" and "-00". A group with frame count 000 never advances, so a
		// loop stays on it.
		strloop= new string[40];
		//INC THE LOOP STRING STRLOOP aaa is loop indx bbb is loop length (count->frmloop)
		//cc is sprite start of the aaa/bbb loop sprite
		//dddd is the first order of magnitud of the loop x,yyyy 2nd oom
		//localized between start and end motive
		//000 000 -000 +000 +000 -> zzzzzzz zz zzz zzz zzz
		strloop [0] = "000 000 -00 +00 +00"; //this is the initial loop where jump to the other movements
		strloop [1] = "001 002 -00 +00 +00";
		strloop [2] = "002 012 -00 +00 +00 003 000 -00 +00 +00";
		strloop [3] = "003 002 -00 +00 +00";

		// up
		strloop [4] = "004 001 -00 -01 +00 005 001 -00 +00 +00 006 001 -00 +00 +00 000 000 -00 +00 +00";
		// right 
		strloop [5] = "007 001 +00 +00 +00 008 001 -00 +00 +00 009 001 -00 +00 +00 001 001 +01 +00 +00 001 000 +00 +00 +00";
		// down
		strloop [6] = "010 001 -00 +00 +00 011 001 -00 +00 +00 012 001 -00 +00 +00 002 001 -00 +01 +00 002 000 -00 +00 +00";
		// left
		strloop [7] = "013 001 -01 +00 +00 014 001 -00 +00 +00 015 001 -00 +00 +00 003 000 -00 +00 +00";
		// box up
		strloop [8] = "016 001 -00 -01 +00 020 001 -00 -01 +00 021 001 -00 -00 +00 022 001 +00 +00 +00 016 001 +00 +00 +00 000 001 -00 +01 +00 000 000 -00 +00 +00";
		// box right
		strloop [9] = "017 001 +00 +00 +01 023 001 -00 +00 +01 024 001 -00 +00 +01 025 001 -00 +00 +01 017 001 +01 +00 +00 001 000 +00 +00 +00";
		// box down
		strloop [10] ="018 001 -00 +00 +00 026 001 -00 +00 +00 027 001 -00 +00 +00 028 001 -00 +00 +00 018 001 -00 +01 +00 002 000 -00 +00 +00";
		// box left
		strloop [11] = "019 001 -01 +00 +00 029 001 -01 +00 +00 030 001 -00 +00 +00 031 001 -00 +00 +00 019 001 -00 +00 +00 003 001 +01 +00 +00 003 000 -00 +00 +00";
		//world map 24 strings of 40 characters 


		tex = new Sprite[40];
		tex [00] = spr0 ;
		tex [01] = spr1 ;
		tex [02] = spr2 ;
		tex [03] = spr3 ;
		tex [04] = spr4 ;
		tex [05] = spr5 ;
		tex [06] = spr6 ;
		tex [07] = spr7 ;
		tex [08] = spr8 ;
		tex [09] = spr9 ;
		tex [10] = spr10 ;
		tex [11] = spr11 ;
		tex [12] = spr12 ;
		tex [13] = spr13 ;
		tex [14] = spr14 ;
		tex [15] = spr15 ;
		tex [16] = spr16 ;
		tex [17] = spr17 ;
		tex [18] = spr18 ;
		tex [19] = spr19 ;
		tex [20] = spr20 ;
		tex [21] = spr21 ;
		tex [22] = spr22 ;
		tex [23] = spr23 ;
		tex [24] = spr24 ;
		tex [25] = spr25 ;
		tex [26] = spr26 ;
		tex [27] = spr27 ;
		tex [28] = spr28 ;
		tex [29] = spr29 ;
		tex [30] = spr30 ;
		tex [31] = spr31 ;
		 
		idxloop = 0; //first order start the motive

		itemloop = strloop [idxloop].Split (' ');
		sprloop = int.Parse (itemloop [0]);
		frmloop = int.Parse (itemloop [1]);
		dxloop = int.Parse (itemloop [2]);
		dyloop = int.Parse (itemloop [3]);
		dzloop = int.Parse (itemloop [4]);

		sprite = GetComponent<SpriteRenderer>();

		// Converts world x to a cell by dividing by the 0.36 cell size and truncating after adding
		// 0.5: x=1.08 gives 3.5, so cell 3.
		xpos = Mathf.Abs((int)(0.5 + transform.position.x / 0.36));
		ypos = Mathf.Abs((int)(-0.5 + transform.position.y / 0.36));



		boomnum=0;
		PlayerPrefs.SetInt("MusicStop",1);

	}





	void Update ()
	{			
		// True on the first frame and again when the -300 countdown climbs back to 0, so play
		// resumes with cleared data.
		if(ld46cnt == 0)
		{ //initial start first stuff
			ld46state = 0;
			actldstate = 0;
			ld46snake = new int [60];
			actldsnake = new int [60];
			ld46tmp = 59;
			score = 0;
			dead = 0;
		}
		// More than 20 deaths starts a 300-frame pause, and while the counter is negative
		// levnocompl.ypos is held at -5.
		if(dead > 20)
		{
			ld46cnt = -300;
			dead = 20;
		}
		ld46cnt++;
		if(ld46cnt < 0)
		{
			levnocompl.ypos=-5;

		}
		else					
		{
			levnocompl.ypos=2;

		}
		// A nonzero slot 22 adds one to score per frame; slots 22, 37, 44 and 51 are then cleared
		// every frame.
		if(ld46snake[22] > 0)
			score++;

		ld46snake[22] = 0;
		ld46snake[37] = 0;
		ld46snake[44] = 0;
		ld46snake[51] = 0;
		// Example: at count 320 the remainder is 0, so the array shifts. At 360 the remainder
		// modulo 120 is also 0, so slot 0 gets 0, 1 or 2 (the upper bound is exclusive).
		ld46tmp = ld46cnt %40;
		if(ld46cnt < 300)
			ld46tmp = 1;
		if(ld46cnt == 299)
			ld46state = 1;

		if(ld46tmp == 0)
		{
			for (i = 0; i < 59; i++) 
			{
				ld46snake[59 - i] = ld46snake[58 - i];
			}
			ld46snake[0] = 0;
			ld46tmp = ld46cnt %120;
			if(ld46tmp == 0)
				ld46snake[0] = Random.Range (0,3);
		}

		// Runs when the count modulo 40 is 35, five frames before a shift. A matching ld46state of
		// 1, 2 or 3 stops the copy from slot 4, 11 or 18 into 34, 41 or 48. A nonzero 35, 42 or 49
		// clears 5, 12 or 19 and adds a death.
		if(ld46tmp == 35)
		{
			if((ld46snake[4] > 0) && (ld46state != 1))
				ld46snake[34] = ld46snake[4];
			if(ld46snake[35] > 0)
			{
				ld46snake[5] = 0;
				dead++;
			}
			
			
			if((ld46snake[11] > 0)&& (ld46state != 2))
				ld46snake[41] = ld46snake[11];
			if(ld46snake[42] > 0)
			{
				ld46snake[12] = 0;
				dead++;
			}
			
			if((ld46snake[18] > 0)&& (ld46state != 3))
				ld46snake[48] = ld46snake[18];
			if(ld46snake[49] > 0)
			{
				ld46snake[19] = 0;
				dead++;
			}
		}
		actldstate = ld46state;
		for (i = 0; i < 60; i++) 
		{				
			actldsnake[i] = ld46snake[i];										
		}


		scene = SceneManager.GetActiveScene();

		// Build index 0 enables the jump to the saved highest level further down.
		actlevel = scene.buildIndex;



		// Re-split every frame because a move can change idxloop.
		itemloop = strloop [idxloop].Split (' ');



		// Reaching the last group ends a move animation and returns to input. Example: strloop[4]
		// has four groups, so actloop 3 gives 4>=4.
		if(actloop+1 >= itemloop.Length/5)
		{
			if(state == 4)
				state = 3;
		}

		if(actloop+1 > itemloop.Length/5)
		{
			actloop = 0;
		}

		sprloop = int.Parse (itemloop [actloop*5]);
		frmloop = int.Parse (itemloop [1+actloop*5]);

		// A vibration flag is cleared once the loop reaches its fifth group.
		if(actloop == 4 && vibr == 1)
			vibr = 0;

		// Offsets apply only on the first frame of a group, so each group moves at most one cell.
		if(cntloop==0)
		{		
			dxloop = int.Parse (itemloop [2+actloop*5]);
			dyloop = int.Parse (itemloop [3+actloop*5]);
			dzloop = int.Parse (itemloop [4+actloop*5]);
		}
		else
		{
			dxloop = 0;
			dyloop = 0;
		}

		// A group lasts frame count plus one frames. For frame count 2, cntloop goes 0, 1, 2, and
		// on the third frame actloop advances.
		if(cntloop++ >= frmloop)
		{
			cntloop = 0;
			if(frmloop > 0)
				actloop++;
		}		

		Vector3 pos = new Vector3 (transform.position.x, transform.position.y, transform.position.y);

		xpos+= dxloop;
		ypos+= dyloop;
		// Cell to world: xpos 3 and ypos 2 give x 5.4, y -5.76 and z -0.03, so cells further right
		// sit slightly nearer the camera.
		pos.x = xpos * 0.36f + 4.32f;
		pos.z = -0.01f * xpos;
		pos.y = (ypos+14) * -0.36f;
		// Box-push groups carry dz 1 and use xpos+2, so the actor draws above its usual order. At
		// xpos 3, ypos 2 this is 199 instead of 159.
		if(dzloop == 0)
		{
			sprite.sortingOrder = (xpos+1)*(ypos+2)*10 -1;
		}
		else
		{
			sprite.sortingOrder = (xpos+2)*(ypos+2)*10 -1;
		}

		transform.position = pos;
		

		
		int bx=0;

		// Fills the tables with default positions and clears the map, then sets state 1.
		if(state == 0)
		{
			for(i=0;i<41;i++)
			{
				okx[i] = 30;
			}
			for(i=0;i<41;i++)
			{
				xbox[i] = 50;
			}
			for(i=0;i<41;i++)
			{
				ybox[i] = 50;
			}
			for(i=0;i<800;i++)
			{
				map[i] = 0;

			}
			okplaces[1] = 1;
			state = 1;
			numok = 0;
			numbox = 0;
			lcompleted = 0;
			levcompleted.ypos = -15.14f;
		}
		// Scans worldmap: 'x' places the actor, '1' adds a goal, '3' adds a box, and '*' adds
		// both. okvalue sums the goal indices, so three goals give 1+2+3=6. State stays 2, and the
		// scan repeats each frame, until box and goal counts match.
		if(state == 2)
		{
			for(i=0;i<41;i++)
			{
				okx[i] = 30;
			}
			for(i=0;i<41;i++)
			{
				xbox[i] = 50;
			}
			for(i=0;i<41;i++)
			{
				ybox[i] = 50;
			}
			for(i=0;i<800;i++)
			{
				map[i] = 0;
				
			}
			okplaces[1] = 1;
			numok = 0;
			numbox = 0;
			lcompleted = 0;
			okvalue = 0;

			for(i=0;i<24;i++)
			{
				for(x=0;x<40;x++)
				{
					if(worldmap[i][x] == 'x')
					{
						xpos = x;
						ypos = i;	
						pos.x = xpos * 0.36f + 4.32f;					
						pos.z = -0.01f * xpos;
						pos.y = (ypos+14) * -0.36f;						
						transform.position = pos;
					}
					if(worldmap[i][x] == '1')
					{
						numok++;
						if(numok>40)
						{
							numok = 40;
						}
						else
						{
							okx[numok] = x;
							oky[numok] = i;
							okvalue+=numok;
						}
					}
					if(worldmap[i][x] == '*')
					{
						numok++;
						if(numok>40)
						{
							numok = 40;
						}
						else								
						{
							okx[numok] = x;
							oky[numok] = i;
							okvalue+=numok;
						}
					}
					if(worldmap[i][x] == '3')
					{
						numbox++;
						if(numbox>40)
						{
							numbox = 40;
						}
						
						xbox[numbox] = x;
						ybox[numbox] = i;								
					}
					if(worldmap[i][x] == '*')
					{
						numbox++;
						if(numbox>40)
						{
							numbox = 40;
						}
						
						xbox[numbox] = x;
						ybox[numbox] = i;								
					}
				}
			}
			//go go go go...
			if(numbox==numok)
				state = 3;

		}

		maxhits = PlayerPrefs.GetInt("Maxhits");
			
		shipspeed=12;

		shipspeed--;								
		if(shipspeed < 0)
		{
			shipspeed = 0;				
		}
		

		// Cycles the sprite through tex[1] to tex[5] while the game is over.
		if((shipspeed <= 0) && (gameover == 1))
		{
			boomnum++;
			if(boomnum>=5)
				boomnum=0;
			gameObject.GetComponent<SpriteRenderer> ().sprite = tex [boomnum+1];
			shipspeed = 12;
		}

		// Steps xpos one cell. A nonzero cell ends the game, saves hits if they beat Maxhits, and
		// steps back. Column 40 wraps to the next row, and row 24 also ends the game.
		if((shipspeed <= 0) && (gameover == 0))
		{
			//STARTS TO CHECK MAP
			
			xpos++;
				
			newmap = 1;
			if(map[ypos*40 + xpos] != 0)
			{
				lnotcompl=1;
				gameover=1;
				if(hits>maxhits)
				{				
					PlayerPrefs.SetInt("Maxhits", hits);
				}
				xpos--;
			}
			if(xpos == 40)
			{
				xpos = 0;
				ypos++;
				if(ypos == 24)
				{
					lnotcompl=1;
					gameover=1;
					if(hits>maxhits)
					{				
						PlayerPrefs.SetInt("Maxhits", hits);
					}
					ypos = 23;
				}
			}	
			
			//ENDS TO CHECK MAP ALL OK until here

			if(undershot > 0)
			{
				//Chequeo de disparo
				if(map[yshot*40 + xshot] == -1)
				{
					map[yshot*40 + xshot] = 0;
					hits ++;
					undershot --;
				}
				yshot++;										
				if(yshot > 23)
				{
					yshot = 23;
					xshot = 0;
					undershot = 0;
				}
				if(undershot < 0)
				{
					yshot = 23;
					xshot = 0;
					undershot = 0;
					xbox[1] = xshot;
					ybox[1] = yshot;
					yboxdelta[1] = 0;
				}
									
				// Box slot 1 mirrors the shot's position so the shot is drawn as that box.
				xbox[1] = xshot;
				ybox[1] = yshot;
				yboxdelta[1] = 0;


				//collision check
				if(map[yshot*40 + xshot] == -1)
				{								
					map[yshot*40 + xshot] = 0;								
					hits ++;
					undershot --;
				}

			}

			// With no shot active, the shot rests at column 0 of the bottom row.
			if((undershot <= 0) && (frontshot == 0))
			{
				yshot = 23;
				xshot = 0;
				undershot = 0;
				xbox[1] = xshot;
				ybox[1] = yshot;
				yboxdelta[1] = 0;
			}
			// The front shot moves two columns per tick, clearing cells on its way. Passing column
			// 38 ends it and costs 10 hits, never going below 0.
			if(frontshot > 0)
			{				
				map[yshot*40 + xshot] = 0;
				xshot += 2;

				if(xshot > 38)
				{
					yshot = 23;
					xshot = 1;
					frontshot = 0;
					hits-=10;
					if(hits<0)
						hits=0;
				}

				xbox[1] = xshot;
				ybox[1] = yshot;
				yboxdelta[1] = 0;


				//collision check
				if(map[yshot*40 + xshot] == -1)
				{
					map[yshot*40 + xshot] = 0;
				}
				if(map[yshot*40 + xshot+1] == -1)
				{
					map[yshot*40 + xshot+1] = 0;
				}
				map[yshot*40 + xshot-1] = 0; //for remove the botton shitttt
			}
				shipspeed = 12;

			
		}
		

		//MOVE!!!!!
		horizontal = Input.mousePosition.x;
		button = 0;
		vertical = 0;

		// Left strip (x below 500*aspect) sets vertical0 and right strip (above 1620*aspect) sets
		// button0, each 1 to 4 from the bottom in bands of 360*aspect. With aspect 0.75 the bands
		// are 270 px, so y=600 gives 3.
		vertical0 = (horizontal < (int)(500*aspect))?1+(int)(Input.mousePosition.y/ (int)(360*aspect)) : 0;
		button0 = (horizontal > (int)(1620*aspect))?1+(int)(Input.mousePosition.y/(int)(360*aspect)) : 0;

		// On press, records time and position and nudges the matching on-screen button by 0.05.
		if(Input.GetMouseButtonDown(0))
		{
			timepush = Time.time;
			xpush = Input.mousePosition.x;
			ypush = Input.mousePosition.y;

			if(vertical0==4)
			{
				buttonx.xpos += 0.05f;
				buttonx.ypos -= 0.05f;
			}
			if(vertical0==3)
			{
				buttondown.xpos += 0.05f;
			}
			if(vertical0==2)
			{
				buttonleft.xpos += 0.05f;
			}
			if(vertical0==1)
			{
				buttonundo.xpos += 0.05f;
				buttonundo.ypos -= 0.05f;
			}

			if(button0==1)
			{
				buttonlplus.xpos += 0.05f;
				buttonlplus.ypos -= 0.05f;
			}
			if(button0==2)
			{
				buttonright.xpos += 0.05f;
			}
			if(button0==3)
			{
				buttonup.xpos += 0.05f;
			}
			if(button0==4)
			{
				buttonlminus.xpos += 0.05f;
				buttonlminus.ypos-= 0.05f;
			}						
		}

		if(Input.GetMouseButtonUp(0))
		{

			// On release, the bottom right zone raises ld46state to at most 3 once it is nonzero,
			// and the bottom left zone lowers it but not below 1.
			if((button0 == 1) && (ld46state>0))
			{
				ld46state++;
			}
			if(ld46state > 3)
			{
				ld46state = 3;
			}
			if((vertical0 == 1) && (ld46state>1))
			{
				ld46state--;
			}			

			timerelease = Time.time;
			xrelease = Input.mousePosition.x;
			yrelease = Input.mousePosition.y;

		

			// A release within 15 px of the press and under 0.7 s, outside both strips, counts as
			// vertical0 3.
			if((Mathf.Abs(xrelease - xpush)<= 15f ) && (Mathf.Abs(yrelease - ypush)<=15f)  && (timerelease-timepush<0.7f))
			{


				if(vertical0==0 && button0==0)
				{	
					vertical0 =3;
				}
			}

			// While this is 0, zones 2 and 3 of both strips are ignored.
			if(enablemovebut == 0)
			{
				if((button0 == 2) || (button0 == 3))
				{
					button0 = 0;
				}

				if((vertical0 == 2) || (vertical0 == 3))
				{
					vertical0 = 0;
				}
			}

			button = button0;
			vertical = vertical0;


			// A drag beyond 15 px uses its larger axis: right gives button 2, left vertical 2, up
			// button 3, down vertical 3.
			if((Mathf.Abs(xrelease - xpush) > 15f ) || (Mathf.Abs(yrelease - ypush) > 15f) )
			{
				if(Mathf.Abs(xrelease - xpush) > Mathf.Abs(yrelease - ypush))
				{
					vertical = 0;
					button = 0;
					if((xrelease - xpush) > 0)
					{
						button = 2;
					}
					else
					{
						vertical = 2;
					}
				}
				else
				{
					vertical = 0;
					button = 0;
					if((yrelease - ypush) > 0)
					{
						button = 3;
					}
					else
					{
						vertical = 3;
					}

				}
			}


			if((Mathf.Abs(xrelease - xpush)<= 15f ) && (Mathf.Abs(yrelease - ypush)<=15f)  && (timerelease-timepush>0.7f))
			{
				if(PlayerPrefs.GetInt("MusicStop")==0)
				{		
					PlayerPrefs.SetInt("MusicStop",1); // disabled for the moment soundtrack..
				}
				else
					PlayerPrefs.SetInt("MusicStop",1); // disabled for the moment soundtrack...
			}
			//NO MOVE define direction...
			ydelta=0;
			xdelta=0;		

			// Button 2 becomes 4 and vertical 3 becomes button 1. Any result other than vertical
			// 4, button 1 or button 4 is cleared.
			if(button == 2)
			{
				button =4;  //-----> 
				ydelta=0;
				xdelta=0;
			}

			if(vertical == 3)
			{
				vertical = 0;
				button = 1;  // PUSH
				ydelta=0;
				xdelta=0;
			}
			if((vertical !=4) && (button != 1) && (button != 4))
			{							
				button  = 0;
				vertical = 0;
				ydelta=0;
				xdelta=0;

			}

			if(button == 2)
			{

				xdelta = 1;
				stepscount++;
			}

			if(vertical == 2)
			{

				xdelta = -1;
			 	stepscount++; 
			}

			if(vertical == 3)
			{

				ydelta = 1;				 
			 	stepscount++;
			}

			if(button == 3)
			{
				
				ydelta = -1;
			    stepscount++; 
			}
			
		}
		//MOVE!!!!!!
		if((actlevel == 0) && (state == 3) && (hilev > 0) && (hilev < 100))
		{

			if(hilev>55)
					hilev=55;

			state = 0;
			Application.LoadLevel(hilev);
		}


		// Arrow keys act like release codes: down gives button 1 and right gives button 4.
		if((Input.GetMouseButtonUp(0)) || (Input.GetKeyDown(KeyCode.RightArrow)) || (Input.GetKeyDown(KeyCode.DownArrow)))
		{


			if(Input.GetKeyDown(KeyCode.DownArrow))
			{
				button = 1;
			}
			if(Input.GetKeyDown(KeyCode.RightArrow))
			{
				button = 4;
			}
			//GAMEOVER!!!!
			if(gameover == 1)
			{			
				//restart again...
				gameover = 0;								
				state = 0;
				Application.LoadLevel(lnext);
			}
			//GAMEOVER!!!!

			//exitC
			if(vertical == 4)
			{			
				Application.Quit();
			}
			//exitD


			//nocompl
			if(lnotcompl == 0)
			{
				levnocompl.ypos = 2;
				
			}
			//nocompl



			if((state == 3) && (button == 1))
			{
				button = 0;
				if((undershot + frontshot) == 0)
				{	
					
					undershot = 4;		
					if(xpos>0)
					{
						xshot = xpos -1;
					}
					else
					{
						xshot = xpos ;
					}
					yshot = ypos;
				}
			}


			// The same button also undoes one entry. It pops the entry, adds the stored negated
			// deltas to the position, restores box bx's delta (bx is 0 for plain steps) and zeroes
			// the slot.
			if((state == 3)  && (button == 1) && (history > 0)) // UNDO...
			{
				print("Back step from history.");
			
				history--;
			
				bx = boxnumhis[history];
			
				xboxdelta[bx] = xboxhis[history];
				yboxdelta[bx] = yboxhis[history];
				
				xpos = xpos + xdeltahis[history];
				ypos = ypos + ydeltahis[history];
				pos.x = xpos * 0.36f + 4.32f;						
				pos.z = -0.01f * xpos;
				pos.y = (ypos+14) * -0.36f;
				
				transform.position = pos;
		
				ydelta = 0;
				xdelta = 0;
				
				boxnumhis[history] = 0;
				xboxhis[history] = 0;
				yboxhis[history] = 0;
				xdeltahis[history] = 0;
				ydeltahis[history] = 0;
				
			}
		
		
			// Moves into a free cell: loop 5, 7, 6 or 4 for right, left, down or up, then state 4.
			if((state == 3) && (button != 1) && (map[(ypos+ydelta)*40 + xpos+xdelta] == 0))
			{

				state = 4;
				if(xdelta==1)
				{
					idxloop = 5;
					actloop = 0;
				}
				if(xdelta==-1)
				{
					idxloop = 7;
					actloop = 0;
				}
				if(ydelta==1)
				{
					idxloop = 6;
					actloop = 0;
				}
				if(ydelta==-1)
				{
					idxloop = 4;
					actloop = 0;
				}
			
				// When the history is full, every entry shifts down one and the oldest is dropped.
				// With 299 slots, history goes 299, 298, then 299 again after the write.
				if(history == lenhistory)
				{
					for (i=1;i<lenhistory;i++)
					{
				
						xdeltahis[i-1] = xdeltahis[i];
						ydeltahis[i-1] = ydeltahis[i];
					
						xboxhis[i-1] = xboxhis[i];
						yboxhis[i-1] = yboxhis[i];
						boxnumhis[i-1] = boxnumhis[i];
					}
					history--;
				}

				xdeltahis[history] = (-1)*xdelta;
				ydeltahis[history] = (-1)*ydelta;
				
				xboxhis[history] = 0;
				yboxhis[history] = 0;
				boxnumhis[history] = 0;
				history++;
			}
			else if((state == 3) && (button != 1) && (map[(ypos+ydelta)*40 + xpos+xdelta] > 0) && (map[(ypos+2*ydelta)*40 + xpos+2*xdelta] == 0))
			{
							
				if(map[(ypos+3*ydelta)*40 + xpos+3*xdelta] != 0)
				{
					vibr = 1; //cannot push vib phone
				}
					
				state = 4;
				
				bx = map[(ypos+ydelta)*40 + xpos+xdelta];
				
				xboxdelta[bx] = xdelta;
				yboxdelta[bx] = ydelta;
				
				if(xdelta==1)
				{
					idxloop = 9;
					actloop = 0;
				}
				if(xdelta==-1)
				{
					idxloop = 11;
					actloop = 0;
				}
				if(ydelta==1)
				{
					idxloop = 10;
					actloop = 0;
				}
				if(ydelta==-1)
				{
					idxloop = 8;
					actloop = 0;
				}
				
			
				if(history == lenhistory)
				{
					for (i=1;i<lenhistory;i++)
					{
				
						xdeltahis[i-1] = xdeltahis[i];
						ydeltahis[i-1] = ydeltahis[i];
					
						xboxhis[i-1] = xboxhis[i];
						yboxhis[i-1] = yboxhis[i];
						boxnumhis[i-1] = boxnumhis[i];
					}
					history--;
				}
				
				xdeltahis[history] = (-1)*xdelta;
				ydeltahis[history] = (-1)*ydelta;
			
				// Push entries also store the box number and its negated delta, so undo can move
				// the box back.
				xboxhis[history] = (-1)*xdelta;
				yboxhis[history] = (-1)*ydelta;
				boxnumhis[history] = bx;
				history++;

			}

			// The completion banner has arrived: the next level is saved as the highest if it is
			// greater, then loaded.
			if(levcompleted.ypos >= -4.32)
			{		
				print("LEVEL COMPLETED going to next !!!");
				print(lnext);
				if(hilev<lnext)
				{
					hilev=lnext;
					PlayerPrefs.SetInt("Highlev", hilev);
				}
				state = 0;
				Application.LoadLevel(lnext);
			}

			if(levnocompl.ypos <= -2.32)
			{
				lnotcompl = 0;
				
			}

			// Button 4 starts a four-cell front shot from the actor's cell if no shot is active.
			if(button == 4)
			{
				button = 0;
				if((undershot + frontshot) == 0)
				{
					frontshot = 4;
				
					xshot = xpos;
					yshot = ypos;
				}
			}

			// Button 4 also loads the next level while lact is below hilev; otherwise it raises
			// the not-completed banner.
			if(button == 4)
			{
				if(lact < hilev)
				{
					print("going to next level!!!");
					print(lnext);
					state = 0;
					Application.LoadLevel(lnext);
				}
				else
				{
					lnotcompl = 1;
				}
			}
			if(vertical == 1)
			{
				
				print("Going to PREVIOUS level!!!");
				print(lprev);
				state = 0;
				Application.LoadLevel(lprev);

			}
	

		}
			
			// okcheck sums the map values on all goal cells and is compared with okvalue, the sum
			// 1 to numok.
			i=1;x=0;okcheck=0;
			while(i<=numok)
			{
				x = x + okplaces[i];
				okcheck = okcheck + map[oky[i]*40 + okx[i]];
				i++;
			}
			
			
			// Reads the first 20 history entries as 10 pairs. Pairs like +1 then -1 add 0 to eggx0
			// and 2 to eggx1, so ten back-and-forth steps on one axis give 0 and 20. This
			// completes the level and stores a 300-step undo preference for the next Start.
			eggx0=0;eggx1=0;eggy0=0;eggy1=0;
			for(i=0;i<10;i++)
			{
				eggx0 += Mathf.Abs(xdeltahis[i*2] + xdeltahis[i*2+1]);
				eggx1 += Mathf.Abs(xdeltahis[i*2]) + Mathf.Abs(xdeltahis[i*2+1]);
				
				eggy0 += Mathf.Abs(ydeltahis[i*2] + ydeltahis[i*2+1]);
				eggy1 += Mathf.Abs(ydeltahis[i*2]) + Mathf.Abs(ydeltahis[i*2+1]);
			}
			
			if((( eggx0==0 ) && (eggx1 == 20)) || (( eggy0==0) && (eggy1 == 20)))
			{
				egg = 1;
			}
			if(egg == 1)
			{
				lcompleted=1;
				PlayerPrefs.SetInt("Undosteps",300);
			}

			if((state==3) && (x==0) && (okcheck == okvalue))
				{					
					lcompleted=1;
				}

		
		// The banners slide 0.64 per frame. From -15.14, the completion banner needs 17 frames to
		// pass -4.32; from 2, the other needs 7 frames to reach -2.32.
		if((lcompleted == 1)  && (levcompleted.ypos < -4.32))
		{
			levcompleted.ypos+=0.64f;
		}
		if((lnotcompl == 1) && (levnocompl.ypos > -2.32))
		{
			levnocompl.ypos-=0.64f;			
		}
	}


}
