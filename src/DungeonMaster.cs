/*
 * Central game controller that starts, restarts and ends runs, keeps the run clock, drives music
 * and beat timing, applies color modes and hue rotation, routes button input and plays sound
 * effects. OnEnable stores the instance in the static dm field and hands the wave manager and
 * pixel references to the static wave classes, so wave code can reach them afterwards. Each frame
 * Update rebuilds the hue matrix when needed, advances the on-screen timer and the 50-second phase
 * steps, fires music beats to enemies or the menu, and finally runs the collision pass. Run time
 * lives in three shared fields: timeNum marks the start of the current clock segment, timeSaved
 * holds time banked from earlier segments, and lerpScale is the rate the clock runs at while
 * frozen for a boss. Starting, restarting and returning to the menu clear the bullet, enemy and
 * effect pools before setting up the next state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Steamworks;
using UnityEngine.Audio;

/// <summary>
/// Other code, and several methods here, reach this object through the static dm field set in
/// OnEnable rather than through a direct reference.
/// </summary>
public class DungeonMaster : MonoBehaviour
{
	
	public static DungeonMaster dm; //singlton bb
	/// <summary>
	/// Steam-backed store for tutorial flags, high scores, totals, unlock counts and achievements.
	/// </summary>
	public SteamAchivStuff steam;
	
	/// <summary>
	/// Set to 9 in OnEnable; bossWave places its ripples just outside this bound and yBound.
	/// </summary>
	public static float xBound; //largest possible area of play, x-axis
	public static float yBound; //largest possible area of play, y-axis
	
	/// <summary>
	/// Set to 0.015625 (1/64), so every sprite-sheet offset below is a whole number of these steps,
	/// plus half a step to land on a texel's center.
	/// </summary>
	public static float TexUnit; //central coordinates (uv) of a single pixel on a sprite sheet
	/// <summary>
	/// One texel step right and one up; bcf is bOffset moved 15 steps right, and bce is one step
	/// above bcf.
	/// </summary>
	public Vector2 tux,tuy; //vectors for directional movement along a spritesheet
	
	/// <summary>
	/// edit skips the menu and starts play at once; muteShit and muteM force music to -80 dB in
	/// switchMusic; demo limits a session to 300 s in startGame.
	/// </summary>
	public bool muteShit, edit, debug, recData, demo, muteM, invuln;
	/// <summary>
	/// True between a game start and endGame; while false, getGameTime and the timer text show
	/// timeNum as the final time.
	/// </summary>
	private bool playing; //playing, self explanatory
	public bool ignoreInput;
	public bool milk;
	public bool menuing;
	public bool firstRun;
	/// <summary>
	/// Each flag lets its first-time overlay show once per session; the overlay methods clear them.
	/// </summary>
	public bool firstCoop = true, firstPassiveC = true, firstPassiveNC = true, firstCoopPassive = true;
	public bool coop, solo, endless;
	
	public bool trailerVer;
	
	public bool allTheColors;
	
	/// <summary>
	/// Overlay roots faded in by FadeOverlay for co-op, passive and co-op passive first runs.
	/// </summary>
	public GameObject fCO, fPO, fCPO;
	
	/// <summary>
	/// Index of the active color mode; setColorMode wraps it by ColorModes.maxColor.
	/// </summary>
	public int colorMode;
	/// <summary>
	/// Two modes share each pair of rows: mode m reads column 32*(m%2), its trail colors from row
	/// 2*(m/2) and its background from the row above.
	/// </summary>
	public Texture2D colorTex;
	public Material trailMat, trailMat2; //material for player pixel trail leaves
	public Material pMat;
	public Color trailCol; //Trail color, not top trail color
	public Color trailCol2; 
	public Color bgc, mainUI, subUI; //Defines the Hex colors of the current color mode.
	
	public FastBloom bloom;
	/// <summary>
	/// UV offsets into the sprite sheet; getBullCol returns bcf for friendly bullets and bce for
	/// enemy ones.
	/// </summary>
	public Vector2 bOffset, bcf, bce, pOffset;
	
	public bool renderEffects;
	
	public Material mat; //gotta change the damn darkness when the nebula fades.
	public Material bgMat;
	public Camera mainCam, guiCam;
	public BulletGod bgod; //contains all bullets, player & enemy
	public SpawnGod sgod; //contains pixel spawns
	public EnemyGod egod;
	public EffectsPool ePool; //Temporary effect god
	public MaterialManager matM; //Manages texture offset on a material to rotate through sprite sheet
	public WaveMaster wm;
	public ScreenShake shake;
	public DataCapture dat;
	public InputHandler ih;
	/// <summary>
	/// Awake hands this same list to ih.p, and clearPlayers empties it with Clear instead of
	/// replacing it, so the input handler always sees the current players.
	/// </summary>
	public List<PlayerMovement> players;
	public PlayerTrail[] playerTrails;
	public int gameLevel; //dictates drift/giz appear, more numbers = farther out in space
	/// <summary>
	/// 0 is the tutorial slot, 1 to 7 are scored difficulties with high scores, and 8 is the
	/// colosseum; score tables are indexed with difficulty - 1.
	/// </summary>
	public int difficulty;
	public int diffMod;
	
	public menuScript menu;
	
	/// <summary>
	/// Counts down by deltaTime in Update while above 0.
	/// </summary>
	public float rotationLag;
	
	//gameplay stats
	
	//unlock Stuff
	public List<List<int>> unlockItems = new List<List<int>>(); //[diff int][unlock int], unlock int is used to a list of prefabs/unlocked stuff in main menu
	public bool unlocksPresent;
	
	//these reset every time a game is played
	private int pixelsCollected;
	private int pixelsDestroyed;
	private int largestShip;
	private int curSS;
	/// <summary>
	/// Incremented by each start method; cleared only by resetGameCount.
	/// </summary>
	private int gameCount;
	
	//these have the possibility to never reset
	private int killWeapon;
	private int totalDeaths;
	private int bossesKilled;
	private int playersResed;
	
	private Vector2 deathPos;
	/// <summary>
	/// Set by toMenu during a run and consumed once by getEscPress.
	/// </summary>
	private bool escPress;
	
	public AudioSource sound;
	public AudioSource bulletSound;
	public AudioSource music;
	public AudioSource mu2;
	public AudioSource ambientLoop;
	public AudioClip[] sfx;
	public AudioClip[] bossSounds;
	public AudioClip[] ambs;
	/// <summary>
	/// Music mixer level in dB that fades and restarts return to; set by switchMusic or read from
	/// the mixer before a fade.
	/// </summary>
	private float tempVol;
	
	//for all sounds
	private bool lfired; //laser sound
	private bool lcfired; //laser charge sound
	
	public AudioMixer masterMixer; //Reverbs and effects
	public AudioMixerSnapshot normalAudio; //Playing, game
	public AudioMixerSnapshot muteAudio; //main menu changing stuff, demo mode
	public AudioMixerSnapshot noMusicAudio;
	
	//music
	public float bpm; //speed of current track, typically 120 or 160
	public float modBeat; //1...4 for music
	public float cosBeat, sinBeat;
	/// <summary>
	/// switchMusic sets this to clip frequency / (bpm / 60); at 44100 Hz and 120 bpm that is 22050
	/// samples, half a second.
	/// </summary>
	public float samplesPerBeat; //~ 0.125 second mark
	private bool introMusic;
	private float samplesInSong;
	public float next; //when the next beat occurs
	/// <summary>
	/// True right after a track starts or the beat counter wraps; it lets the opening beats fire
	/// while next is still 0.
	/// </summary>
	private bool musicLooping;
	private int beatCount; //count current beat
	/// <summary>
	/// Counts wraps of the beat counter at the clip's end; playMusic and restartGame pick a new
	/// random track once it reaches 2.
	/// </summary>
	private int loopCount;
	public float[] bpms;
	public AudioClip[] musicTracks;
	public AudioClip[] musicIntros;
	/// <summary>
	/// Only slots 4 to 8 are filled in OnEnable; the other slots stay null.
	/// </summary>
	public float[][] startTimes;
	private int curMusic;
	/// <summary>
	/// Playback position saved by stopMusic and restored by playMusic.
	/// </summary>
	private float mTime;
	private float timePlay;
	private float timeDemo;
	
	//timing, flair, other things
	public float timeNum;
	/// <summary>
	/// Time banked from earlier segments; freezeTime, ScaleDownTime and unfreezeTime fold elapsed
	/// time into it.
	/// </summary>
	private float timeSaved;
	/// <summary>
	/// Set at the 97-second mark of each 100-second block so that block fires only one early phase
	/// step.
	/// </summary>
	private bool phase100;
	public bool frozenTime;
	/// <summary>
	/// Last 50-second phase number reported to wm.phaseUp.
	/// </summary>
	private int oldPhase;
	
	//UI
	public TextMesh timer;
	public TextMesh waveDisplay;
	public TextMesh FPS;
	
	/// <summary>
	/// FPS readout state: frame times are summed and averaged over half-second windows in Update.
	/// </summary>
	private float acum = 0.0f;
	private float timeLeft;
	private float avTime;
	private int frames = 0;
	
	public Transform timeUntil;
	
	public GameObject splash;
	public TextMesh bossName;
	public string[] bosses;
	public GameObject tutText;
	
	//int for what wave is happening.
	public int curWave; //Wave num. Possible for FUN!
	
	/// <summary>
	/// Degrees, wrapped by Pixel.fixAng; setting hueAngleChanged makes the next Update rebuild
	/// hueShift and repaint colors once.
	/// </summary>
	public float hueAngle;
	private bool hueAngleChanged;
	private Matrix4x4 hueShift;
	private float rt3; //square root of 1/3
	
	public int milkMode; //set true for milkyMilk Mode
	public Color bg1;
	public Color bg2;
	
	private float darkness;
	
	//testing variables
	public int dispY, upordown, demoPhaseCounter;
	public Transform dispContainer;
	public int num;
	public float tfDt;
	
	/// <summary>
	/// When true the clock shows timeSaved without advancing; set only through StopTimer.
	/// </summary>
	public bool timeStopped;
	
	public bool inColosseum;
	public int colWave;
	public bool colosseumWin;
	
	public bool flashCol;
	public int difToFlash;
	
	public bool inRush;
	public bool bossKilledYet;
	
	public int addToPhase; //Used to keep track of concurrent encounters, updated through leftUpObjExit with the size of the object
	
	public bool isPaused; //ma pause
	public bool highScoreYet;
	/// <summary>
	/// Loaded in startGame from Steam for difficulties 1 to 7; in rush mode it is compared with
	/// bosses cleared instead of seconds.
	/// </summary>
	public float highScore;
	public GameObject nhsObj;
	
	/// <summary>
	/// When above 0, Update grants an achievement once 50 seconds have passed since this time.
	/// </summary>
	public float over50StartTime;
	
	/// <summary>
	/// Builds the four unlock lists, shares the player list with the input handler, then applies
	/// saved volumes (default 1) and saved resolution (default the current one).
	/// </summary>
	void Awake(){
		for(int i = 0; i < 4; i++){
			unlockItems.Add(new List<int>());
		}
		players = new List<PlayerMovement>();
		ih.p = players;
		
		mVol = PlayerPrefs.GetFloat("musicVolume", 1);
		sfxVol = PlayerPrefs.GetFloat("sfxVolume", 1);
		
		// Fullscreen is saved as an int; 1, the default, means fullscreen.
		Screen.SetResolution(PlayerPrefs.GetInt("screenWidth", Screen.currentResolution.width),
		                     PlayerPrefs.GetInt("screenHeight", Screen.currentResolution.height),
		                     PlayerPrefs.GetInt("fullscreen", 1)==1);

		music.volume = mVol;
		mu2.volume = mVol;
		sound.volume = sfxVol;
		bulletSound.volume = sfxVol;
		
		if(debug){
			for(int i = 0; i < Screen.resolutions.Length; i++){
				Debug.Log("Res "+(i+1)+"/"+Screen.resolutions.Length + ": "+Screen.resolutions[i]);
			}
		}
		
		SetBlackBars();
		
		// Edit mode never records data and hides the intro.
		if(edit){
			recData=false;
			menu.pgIntro.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Moves each direct child of the BlackBars object that has a MeshRenderer onto the BlackBars
	/// sorting layer.
	/// </summary>
	void SetBlackBars(){
		Transform bars = GameObject.Find("BlackBars").transform;
		foreach(Transform c in bars){
			if(c.GetComponent<MeshRenderer>())
			c.GetComponent<MeshRenderer>().sortingLayerName = "BlackBars";
		}
	}
	
	/// <summary>
	/// Order matters here: TexUnit, the offsets, the static wave references and hueShift must exist
	/// before the menu or an edit-mode game starts at the end.
	/// </summary>
	void OnEnable(){ //i guess this kind of functions as a start
		// Saves the physics step so FadeTime can scale it and ResetTimeScale can restore it.
		tfDt = Time.fixedDeltaTime;
		
		addToPhase = 0;
		
		// Normalizes tutorial flags 1 and 2: a stored 0 stays 0 and any other value is rewritten
		// as 1.
		for(int i = 1; i < 3; i++){
			if(steam.getTuts(i) == 0){
				steam.setTuts(i, 0);
			}else{
				steam.setTuts(i, 1);
			}
		}
		
		SetOrtho();
		
		// dm is assigned before wm.setDM runs on the next line.
		dm = this;
		wm.setDM();
		
		xBound = 9f;
		yBound = 5f;
		
		TexUnit = 0.015625f;
		//uv calcs for texture offsets
		tux = Vector2.right*TexUnit;
		tuy = Vector2.up*TexUnit;
		// Starts at 15.5 steps across (about 0.242); baseColorMode then recomputes it for mode 0
		// as 16.5 steps (about 0.258).
		bOffset = new Vector2(TexUnit*0.5f+TexUnit*15f, TexUnit*0.5f);
		pOffset = new Vector2(TexUnit*0.5f, TexUnit*0.5f);
		
		// Mode 0 has to be painted here because setColorMode(0) below returns early while
		// colorMode is already 0.
		baseColorMode();
		
		//parse waves into static for the wave classes
		A_Waves.pix = wm.pix;
		A_Waves.wm = wm;
		A_Waves.lonePix = wm.pix.lonePix;
		B_Waves.pix = wm.pix;
		B_Waves.wm = wm;
		B_Waves.lonePix = wm.pix.lonePix;
		E_Waves.pix = wm.pix;
		E_Waves.wm = wm;
		E_Waves.lonePix = wm.pix.lonePix;
		D_Waves.pix = wm.pix;
		D_Waves.wm = wm;
		D_Waves.lonePix = wm.pix.lonePix;
		L_Waves.pix = wm.pix;
		L_Waves.wm = wm;
		L_Waves.lonePix = wm.pix.lonePix;
		Za_Waves.pix = wm.pix;
		Za_Waves.wm = wm;
		Za_Waves.lonePix = wm.pix.lonePix;
		H_Waves.pix = wm.pix;
		H_Waves.wm = wm;
		H_Waves.lonePix = wm.pix.lonePix;
		
		G_Waves.pix = wm.pix;
		G_Waves.wm = wm;
		G_Waves.lonePix = wm.pix.lonePix;
		G_Waves.dm = this;
		T_Waves.pix = wm.pix;
		T_Waves.wm = wm;
		T_Waves.lonePix = wm.pix.lonePix;
		
		
		// hueShift starts as an all-zero matrix; Update fills it on the next frame because
		// baseColorMode set hueAngleChanged.
		rt3 = Mathf.Sqrt(1.0f/3.0f);
		hueShift = new Matrix4x4();
		
		
		gameLevel = 1;
		
		//if edit is enabled, don't start with the menu, just let the person at all the waves and go wild
		if(!edit){
			menu.begin();
		}else{
			timeNum = Time.time;
			lerpScale = 1;
			playing = true;
			switchMusic(0);
		}
		Cursor.visible = false;
		
		if(!debug){
			waveDisplay.gameObject.SetActive(false);
			timeUntil.gameObject.SetActive(false);
		}
		setColorMode(0);
		
		// Both coroutines wait one frame before touching the mixer; MuteAudio then forces music
		// and effects down to -80 dB.
		StartCoroutine(enableAudio());
		if(muteM)
			StartCoroutine(MuteAudio());
		
		startTimes = new float[9][];
		//segment markers--starts when you pass the red bar, in seconds
		startTimes[4] = new float[9]{-1, 0, 19, 37, 57.5f, 76, 94.5f, 113, 131}; //Audio5
		startTimes[5] = new float[8]{0, 21.5f, 43, 65, 87.5f, 109, 131, 185}; //Audio7
		startTimes[6] = new float[9]{-1, 0, 16, 48, 67, 86.5f, 105.5f, 132, 151}; //Audio8
		startTimes[7] = new float[12]{-1, 8, 24, 40, 72, 88, 104, 120, 136, 168, 192, 208}; //Audio9
		startTimes[8] = new float[12]{-1, 0, 13, 26.5f, 56.5f, 83, 96.5f, 123, 150, 163, 193, 220};
	}
	
	/// <summary>
	/// Keeps a 16:9 view at least 5 units tall: at 16:9 the size is 5, at 4:3 it becomes
	/// 16/9*5/1.333 ≈ 6.67, and wider screens stay at 5.
	/// </summary>
	public void SetOrtho(){
		Debug.Log("ORTHO'D!");
		mainCam.orthographicSize = Mathf.Max(16.0f/9.0f*5.0f/(((float)Screen.width)/((float)Screen.height)), 5f);
		guiCam.orthographicSize = mainCam.orthographicSize;
	}
	
	/// <summary>
	/// Invoke calls SetOrtho by name, so renaming that method breaks this delay.
	/// </summary>
	public void SetDelayedOrtho(float t = 0.5f){
		Invoke("SetOrtho", t);
	}
	
	public void ResetTimeScale(){
		Time.timeScale = 1.0f;
		Time.fixedDeltaTime = tfDt;
	}
	
	/// <summary>
	/// ambs index picks the ambient loop; the clip loops only if the AudioSource is set to loop.
	/// </summary>
	public void startAmbiance(int i){
		ambientLoop.clip = ambs[i];
		ambientLoop.Play();
	}
	
	public void stopAmbiance(){
		ambientLoop.Stop();
	}
	
	IEnumerator MuteAudio(){
		yield return null;
		setMusicVolume(-80f);
		setSfxVolume(-80f);
	}
	
	/// <summary>
	/// Moves the mixer to the normal snapshot over half a second after the first frame.
	/// </summary>
	IEnumerator enableAudio(){
		yield return null;
		normalAudio.TransitionTo(.5f);
	}
	
	public int getGameCount(){
		return gameCount;
	}
	
	public void resetGameCount(){
		gameCount = 0;
	}
	
	/// <summary>
	/// Only the first joystick slot is checked; an empty name there counts as no controller.
	/// </summary>
	public bool ControllerConnected(){
		string[] s = Input.GetJoystickNames();
		if(s.Length > 0){
			if(s[0].Equals(string.Empty))
				return false;
			else
				return true;
		}
		else
			return false;
	}
	
	/// <summary>
	/// Ends any running game (as a death), shows a first-run overlay if one applies, clears pools,
	/// makes players and picks a tutorial, colosseum or normal start; playS controls the reset
	/// sound and music.
	/// </summary>
	public void startGame(bool playS){//prefs are set properly at this point in the menu, just go with them
		if(playing){
			endGame();
		}
		if(demo && menuing)
			timeDemo = Time.time;
		
		// Example: co-op passive with no controller shows fCPO; solo passive with a controller
		// shows the controller variant of fPO.
		if(coop && solo && firstCoopPassive && !ControllerConnected()){
			CoopPassiveOverlay();
		}else if(coop && !solo && firstCoop && !ControllerConnected()){
			CoopOverlay();
		}else if(solo && firstPassiveC && ControllerConnected()){
			PassiveOverlay(true);
		}else if(solo && !coop && firstPassiveNC && !ControllerConnected()){
			PassiveOverlay(false);
		}
		
		if(menuing)
			loopCount = 0;
		
		isPaused = false;
		music.UnPause(); mu2.UnPause();
		music.volume = mVol; mu2.volume = mVol;
		
		gameCount++;
		
		dat.tickCounter = 0;
		
		G_Waves.isCoward = false;
		
		G_Waves.isMimic = false;
		
		menuing = false;
		hueAngle = 0;
		hueAngleChanged = true;
		
		upordown = Random.Range(0,2);
		
		bgod.clear(false);
		egod.clear();
		sgod.clear();
		
		
		Cursor.visible = false;
		
		// Moves timeDemo forward by the time since menu.timeInEnd, so that span does not count
		// toward the 300-second demo limit.
		if(demo)
			timeDemo+= Time.time - menu.timeInEnd;
		
		// After 300 s of demo play, the thanks splash runs and no game starts.
		if(demo && Time.time-timeDemo >= 300f){
			menu.leaveGameOver();
			StartCoroutine(thanksForPlaying());
		}else{
			ePool.dissolve();
			if(playS)
				resetSound();
			if(music.mute)
				if(!edit)
					music.mute = false;
			setColorMode(0);
			playing = true;
			makePlayers();
			wm.clear(true);
			
			highScoreYet = false;
			// Score slot c+s is 0 single, 1 co-op, 2 passive, 3 co-op passive; rush reads row 7,
			// other difficulties row difficulty - 1.
			if(difficulty > 0 && difficulty < 8){
			var c = dm.coop ? 1 : 0;
			var s = dm.solo ? 2 : 0;
			if(inRush){
				highScore = dm.steam.getHighScore(7, c+s);
			}else{
				highScore = dm.steam.getHighScore(difficulty-1, c+s);
			}
			}
			
			
			
			// Tutorial waves are 168 and 169. The first runs with the clock frozen and hidden; the
			// second is forced after 5 deaths or on difficulty 2 until completed. A restart replays the
			// tutorial just played: the tutorial waves set difficulty 0, so a forced one is seen by that.
			if((steam.getTuts(1) == 0 && difficulty == 1) || ((menu.tutFromMenu || difficulty == 0) && wm.getLW() == 168) ){
				wm.launchWave(168);
				timer.GetComponent<Renderer>().enabled = false;
				frozenTime = true;
			}
			else if((steam.getTuts(2) == 0 && (totalDeaths >= 5 || difficulty == 2)) || ((menu.tutFromMenu || difficulty == 0) && wm.getLW() == 169)){
				wm.launchWave(169);
				timer.GetComponent<Renderer>().enabled = (false);
				frozenTime = false;
			}
			else if(inColosseum){
				timer.GetComponent<Renderer>().enabled = true;
				StopTimer(true, 0.0f);
				wm.launchWave(colWave);
				unfreezeTime();
				bossScale = 1.0f;
			}
			else{
				// Rush runs start with no bosses cleared.
				if(inRush){
					wm.bossesCleared = 0;
					bossKilledYet = false;
					wm.running = true;
				}
				timer.GetComponent<Renderer>().enabled = (true);
				// Waves begin half a second later through Invoke by name on the wave manager.
				wm.Invoke("begin", 0.5f);
				StopTimer(false,0.0f);
				diffMod = 0; 
				timeNum = Time.time;
				lerpScale = 1;
				frozenTime = false;
			}
			oldPhase = 0;
			gameLevel = 1;
			timeSaved = 0.0f; 
			phase100 = false; 
			
			ePool.clear();
			ePool.spawnCloud(1,true);
			
			menu.leaveGameOver();
			if(menu.tutComplete.activeInHierarchy)
				menu.tutComplete.SetActive(false);
			
			// This final check decides timer visibility, overriding the branches above: hidden in
			// edit mode or for a tutorial launched from the menu.
			if(!edit && !menu.tutFromMenu){
				timer.GetComponent<Renderer>().enabled = (true);
			}else{
				timer.GetComponent<Renderer>().enabled = (false);
			}
			if(demo){
				demoPhaseCounter = 0;
			}
			
			// Restores the music level remembered in tempVol, which a boss-kill fade may have left
			// at -80.
			setMusicVolume(tempVol);
			if(playS)
				playMusic();
		}
	}
	
	public void CoopPassiveOverlay(){
		firstCoopPassive = false;
		StartCoroutine(FadeOverlay(fCPO));
	}
	
	public void CoopOverlay(){
		firstCoop = false;
		StartCoroutine(FadeOverlay(fCO));
	}
	
	/// <summary>
	/// true (used when a controller is connected) shows only child 2; false shows children 0 and 1.
	/// </summary>
	public void PassiveOverlay(bool cont){
		if(cont){
			firstPassiveC = false;
			fPO.transform.GetChild(0).gameObject.SetActive(false);
			fPO.transform.GetChild(1).gameObject.SetActive(false);
			fPO.transform.GetChild(2).gameObject.SetActive(true);
		}else{
			firstPassiveNC = false;
			fPO.transform.GetChild(0).gameObject.SetActive(true);
			fPO.transform.GetChild(1).gameObject.SetActive(true);
			fPO.transform.GetChild(2).gameObject.SetActive(false);
		}
		StartCoroutine(FadeOverlay(fPO));
	}
	
	/// <summary>
	/// Fades the overlay's children up and back down over 7 s of unscaled time, so it still runs
	/// while the game is paused.
	/// </summary>
	public IEnumerator FadeOverlay(GameObject go){
		//these conditions are a function of the players current version
		float maxA = 0.25f;
		float fadeTime = 1.5f;
		float stayFor = 4f;
		//derived
		float slope = maxA/fadeTime;
		Vector2 peak = new Vector2(stayFor*0.5f+fadeTime, (stayFor*0.5f+fadeTime)*slope);
		
		var start = Time.unscaledTime;
		go.SetActive(true);
		SetAllAlpha(go, 0);
		while(Time.unscaledTime - start < stayFor+fadeTime*2f){
			var x = Time.unscaledTime - start;
			// peak is (3.5, 0.583); the 0.25 cap holds while |x - 3.5| ≤ 1.33, from about 2.17 s
			// to 4.83 s.
			var val = Mathf.Min((-0.25f*Mathf.Abs(x-peak.x) + peak.y) , maxA);
			SetAllAlpha(go, val);
			yield return null;
		}
		SetAllAlpha(go, 0);
	}
	
	/// <summary>
	/// Each direct child must carry a SpriteRenderer or, failing that, a TextMesh; only alpha
	/// changes.
	/// </summary>
	public void SetAllAlpha(GameObject go, float a){
		foreach(Transform t in go.transform){
			if(t.GetComponent<SpriteRenderer>()){
				var c = t.GetComponent<SpriteRenderer>().color;
				c.a = a;
				t.GetComponent<SpriteRenderer>().color = c;
			}else{
				var c = t.GetComponent<TextMesh>().color;
				c.a = a;
				t.GetComponent<TextMesh>().color = c;
			}
		}
	}
	
	/// <summary>
	/// Tutorial start from the menu: first picks wave 168 or 169, the clock stays frozen and
	/// hidden, and tutFromMenu is set so a restart replays the same tutorial.
	/// </summary>
	public void startTutGame(bool first){
		if(demo && menuing)
			timeDemo = Time.time;
		
		gameCount++;
		
		G_Waves.isCoward = false;
		
		G_Waves.isMimic = false;
		
		menuing = false;
		hueAngle = 0;
		hueAngleChanged = true;
		
		upordown = Random.Range(0,2);
		
		bgod.clear(false);
		egod.clear();
		
		Cursor.visible = false;
		
		ePool.dissolve();
		if(music.mute)
			if(!edit)
				music.mute = false;
		setColorMode(0);
		playing = true;
		makePlayers();
		wm.clear(true);
		
		menu.tutFromMenu = true;
		if(first)
			wm.launchWave(168);
		else
			wm.launchWave(169);
		frozenTime = true;
		oldPhase = 0;
		gameLevel = 1;
		timeSaved = 0.0f; 
		phase100 = false;
		
		// The effect pool is cleared only when it reports being filled.
		if(ePool.isFilled()){
			ePool.clear();
		}
		
		ePool.spawnCloud(1,true);
		
		menu.leaveGameOver();
		timer.GetComponent<Renderer>().enabled = (false);
		
		if(demo){
			demoPhaseCounter = 0;
		}
		
		playMusic();
	}
	
	/// <summary>
	/// Colosseum start on one chosen wave; the clock is held at 0 and unfrozen, with bossScale 1.
	/// </summary>
	public void startColGame(int wave){
		if(demo && menuing)
			timeDemo = Time.time;
		
		gameCount++;
		colWave = wave;
		StopTimer(true, 0);
		unfreezeTime();
		bossScale = 1.0f;
		inColosseum = true;
		G_Waves.isCoward = false;
		
		G_Waves.isMimic = false;
		
		menuing = false;
		hueAngle = 0;
		hueAngleChanged = true;
		
		upordown = Random.Range(0,2);
		
		bgod.clear(false);
		egod.clear();
		
		Cursor.visible = false;
		
		ePool.dissolve();
		if(music.mute)
			if(!edit)
				music.mute = false;
		setColorMode(0);
		playing = true;
		makePlayers();
		wm.clear(true);

		wm.launchWave(wave);
		oldPhase = 0;
		gameLevel = 1;
		timeSaved = 0.0f; 
		phase100 = false;
		
		if(ePool.isFilled())
			ePool.clear();
		ePool.spawnCloud(1,true);
		
		menu.leaveGameOver();
		timer.GetComponent<Renderer>().enabled = (true);
		
		if(demo){
			demoPhaseCounter = 0;
		}
		
		playMusic();
		
		
	}
	
	/// <summary>
	/// Records the boss by its index in waveNumOfBosses, freezes the clock at the elapsed time, and
	/// ends the game 3 s later without the death slowdown.
	/// </summary>
	public void WinColosseum(){
		colosseumWin = true;
		dm.steam.setBossKilledInCol( menu.waveNumOfBosses.IndexOf(colWave),1 );
		StopTimer(true, Time.time-timeNum);
		
		Invoke("StopAllPlayers", 3f);
	}
	
	public void WinRush(){
		StopTimer(true, Time.time-timeNum);
		
		Invoke("StopAllPlayers", 3f);
	}
	
	/// <summary>
	/// The count is read once before the loop; null entries are skipped.
	/// </summary>
	public void StopAllPlayers(){
		for(int i = numOfPlayers(), j = 0; j < i; j++){
			if(players[j]){
				players[j].stopMoving();
				players[j].trail.hide();
				players[j].saveStats();
			}
		}
		endGame(false);
	}
	
	/// <summary>
	/// List 0 records the difficulty of each unlock: if list 2 holds 2 entries and list 0 also
	/// holds 2, the difficulty goes into list 0 first, then the id into list 2.
	/// </summary>
	public void addUnlock(int type, int id){
		if(unlockItems[type].Count >= unlockItems[0].Count){
			unlockItems[0].Add(dm.difficulty); //add the difficulty as basic unlock
		}
		unlockItems[type].Add(id);
		
		// newDiff is later read by toMenu to jump to that difficulty.
		if(type == 1) //switch the puzzle piece being displayed
			menu.newDiff = id;
		
		if(recData)
			dat.recordUnlock(players[0]);
	}
	
	public int getUnlockCount(int type){
		return unlockItems[type].Count;
	}
	
	/// <summary>
	/// Turns timeNum from a start stamp into the final time, plays the death slowdown when died,
	/// shows the game-over or tutorial screen, pools surviving players and resets wave state.
	/// </summary>
	public void endGame(bool died = true){
		playing = false;
		over50StartTime = 0;
		
		//if the game was not frozen, count time
		if(!timeStopped){
			if(!frozenTime){
				// Example: segment began at 10, now 70, 5 s banked gives 65.
				timeNum = Time.time - timeNum + timeSaved; 
			}else{
				// While frozen, the current segment counts at lerpScale: 60 s at 0.01 adds 0.6 s
				// to timeSaved.
				timeNum = Time.time - timeNum; 
				timeNum *= lerpScale;
				timeNum += timeSaved;
			}
		}else{ //else save time
			timeNum = timeSaved; 
		}
		
		if(died)
			deathSlow();
		
		stopAmbiance();
		
		
		if(!edit){
			if(!menu.fromGame)
				stopMusic();
			
			// A tutorial wave whose PlayerPrefs flag is finished shows tutCompleted, unless the
			// wave manager is still in the tutorial.
			if((PlayerPrefs.GetInt("FinishedFirstTut", 0) == 1 && curWave == 168) ||
			   (PlayerPrefs.GetInt("FinishedSecondTut", 0) == 1 && curWave == 169) ) {
				if(!wm.tutting){
					menu.tutCompleted();
				}else{
					menu.gameOverEnter();
				}
			}
			else
				menu.gameOverEnter();
		}
		
		//Pooling mechanic
		if(players.Count > 0 && !inColosseum && !inRush)
			for(int i = players.Count -1; i >= 0; i--)
				if(!players[i].e.p.fated)
					players[i].e.getPoold();
		
		// Reads timeNum, so it must run after the conversion to a final time above.
		calcTotalStuff();

		// Players are cleared after the pooling pass, which walks this list.
		clearPlayers();
		addToPhase = 0;
		wm.lastBoss = 0;
		steam.setRotate(0);
		
		if(wm.tutting)
			wm.clear(true);
		else
			wm.clear(false);
		// Saved so startGame can see, through wm.getLW(), which tutorial was just played.
		wm.lastWave = curWave;
		curWave = 0;
	}
	
	/// <summary>
	/// Row difficulty - 1; slot 0 is every run, 1 to 4 are single, co-op, passive and co-op passive
	/// by time, and 5 and 6 are pixels collected and destroyed.
	/// </summary>
	public void calcTotalStuff(){
		steam.setTotal(timeNum, getPCollected(), getPDestroyed());
		
		steam.setTotalScores(dm.difficulty - 1, 0, timeNum);
		if(!coop && !solo)
			steam.setTotalScores(dm.difficulty - 1, 1, timeNum);
		else if(coop && !solo)
			steam.setTotalScores(dm.difficulty - 1, 2, timeNum);
		else if(!coop && solo)
			steam.setTotalScores(dm.difficulty - 1, 3, timeNum);
		else if(coop && solo)
			steam.setTotalScores(dm.difficulty - 1, 4, timeNum);
		
		steam.setTotalScores(dm.difficulty - 1, 5, getPCollected());
		steam.setTotalScores(dm.difficulty - 1, 6, getPDestroyed());
		
	}
	
	public void fakePhaseAdder(int i){
		addToPhase += i;
	}
	
	public void softEndGame(){
	}
	
	/// <summary>
	/// Restart without the menu: clears everything, resets the pixel counters and largest ship to
	/// 1, rebuilds players, restarts the clock and music, and begins waves half a second later
	/// unless in edit mode.
	/// </summary>
	public void restartGame(){
		ResetTimeScale();
		playing = false;
		wm.clear(true);
		curWave = 0;

		
		clearPlayers();
		bgod.clear(false); 
		egod.clear();
		sgod.clear();
		ePool.clear();
		ePool.spawnCloud(1,true);
		
		pixelsCollected = 0;
		pixelsDestroyed = 0;
		
		largestShip = 1;
		setColorMode(0);
		playing = true;
		
		makePlayers();
		timeNum = Time.time;
		lerpScale = 1;
		frozenTime = false;
		
		timeSaved = 0.0f; 
		phase100 = false;
		
		gameLevel = 1;
		
		if(!edit)
			wm.Invoke("begin", 0.5f);
		
		oldPhase = 0;
		ePool.dissolve();
		resetSound();
		stopAmbiance();
		
		hueAngle = 0;
		hueAngleChanged = true;
		
		upordown = Random.Range(0,2);
		
		
		menu.leaveGameOver();
		setMusicVolume(tempVol);
		stopMusic();
		playMusic();
		
		// playMusic already rerolls at 2 loops and resets loopCount, so this only fires when
		// playMusic returned early for muted music.
		if(loopCount >= 2){
			randMusic();
		}
		
		if(demo){
			demoPhaseCounter = 0;
		}
	}
	
	/// <summary>
	/// Ramps timeScale by rate per frame, keeping the physics step in proportion: stopping from 1
	/// at 0.1 settles at 0.05 in about 10 frames, speeding up at 0.03 reaches 1 in about 32.
	/// </summary>
	public IEnumerator FadeTime(bool isStopping, float rate = 0.03f) {
		if(isStopping){
			slowDown();
			while(Time.timeScale > 0.05f){
				Time.timeScale = Time.timeScale - rate > 0f ? Time.timeScale - rate : 0.05f;
				Time.fixedDeltaTime = tfDt * Time.timeScale;
				yield return null;
			}
			Time.timeScale = 0.05f;
		}else{
			speedUp();
			while(Time.timeScale < 1.0f){
				Time.timeScale += rate;
				Time.fixedDeltaTime = tfDt * Time.timeScale;
				yield return null;
			}
			ResetTimeScale();
		}
	}
	
	public int getLoopCount(){
		return loopCount;
	}
	
	/// <summary>
	/// Same three cases as endGame's conversion, but live; once not playing, timeNum already holds
	/// the final time.
	/// </summary>
	public float getGameTime(){
		if(playing){
			float rMe = 0;
			if(!timeStopped){
				if(!frozenTime){
					rMe = Time.time - timeNum + timeSaved; 
				}else{
					rMe = Time.time - timeNum; 
					rMe *= lerpScale;
					rMe += timeSaved;
				}
			}else{
				rMe = timeSaved; 
			}
			return rMe;
		}else{
			return timeNum;
		}
	}
	
	/// <summary>
	/// Waits on unscaled time, so it finishes even at timeScale 0.
	/// </summary>
	public IEnumerator WaitForRealSeconds(float t){
		float start = Time.unscaledTime;
		while(Time.unscaledTime - start < t){
			yield return null;
		}
	}
	
	/// <summary>
	/// Waits on scaled time, so slow motion stretches it.
	/// </summary>
	public IEnumerator WaitForMySeconds(float t){
		float start = Time.time;
		while(Time.time - start < t){
			yield return null;
		}
	}
	
	/// <summary>
	/// Runs only at normal speed: slows time and fades music out, waits the given real seconds,
	/// then restores time and fades music back, swapping tracks when timeForNewSong says so.
	/// </summary>
	public IEnumerator SlomoBossKill(float stopForSeconds = 2){
		if(Time.timeScale != 1.0f)
			yield break;
		dm.StartCoroutine(FadeTime(true, 0.1f));
		masterMixer.GetFloat("musicVol", out tempVol);
		StartCoroutine(fadeMusic(tempVol, -80f, 0.5f));
		
		yield return dm.StartCoroutine(WaitForRealSeconds(stopForSeconds));
		
		dm.StartCoroutine(FadeTime(false, 0.03f));
		musicStartAfterBoss(timeForNewSong());
	}
	
	/// <summary>
	/// Alternates by rounded hundreds of seconds: 40 s rounds to 0 (new song), 60 s to 1 (keep),
	/// 160 s to 2 (new song); never during the tutorial.
	/// </summary>
	public bool timeForNewSong(){
		if(wm.tutting)
			return false;
		float time;
		if(!timeStopped){
			if(!frozenTime){
				time = Time.time - timeNum + timeSaved; 
			}else{
				time = Time.time - timeNum; 
				time *= lerpScale;
				time += timeSaved;
			}
		}else{
			time = timeSaved; 
		}
		return Mathf.RoundToInt(time/100.0f)%2 == 0;
	}
	
	public void musicStartAfterBoss(bool newSong){
		if(newSong)
			randMusic();
		StartCoroutine(fadeMusic(-80, tempVol, 0.5f));
	}
	
	/// <summary>
	/// Fades out faster than a boss kill, then always switches to a random track.
	/// </summary>
	public IEnumerator newMusicPls(){
		masterMixer.GetFloat("musicVol", out tempVol);
		StartCoroutine(fadeMusic(tempVol, -80f, 0.2f));
		yield return new WaitForSeconds(.1f);
		musicStartAfterBoss(true);
	}
	
	/// <summary>
	/// Linear dB fade per second: -8 to -80 over 0.5 s moves 144 dB/s; it stops early if the track
	/// changes while fading.
	/// </summary>
	IEnumerator fadeMusic(float fromV, float toV, float time){
		int m = curMusic;
		float dV = (toV-fromV)/time;
		bool lessThan = fromV<toV;
		setMusicVolume(fromV);
		float vol = fromV;
		yield return null;
		
		while(vol != toV){
			if(curMusic != m)
				break;
			
			vol += dV*Time.deltaTime;
			if(lessThan && vol >= toV){
				vol = toV;
			}
			else if(!lessThan && vol <= toV){
				vol = toV;
			}
			setMusicVolume(vol);
			yield return null;
		}
	}
	
	/// <summary>
	/// Skipped unless time runs at normal speed; the coroutine runs on the menu object, so it keeps
	/// going on that object's coroutine list.
	/// </summary>
	public void deathSlow(){
		if(Time.timeScale != 1.0f)
			return;
		menu.StartCoroutine(pauseThenFadeIn());
	}
	
	/// <summary>
	/// With t = 0.5: flash, freeze for about 0.53 s of real time, flash, wait about 0.17 s more,
	/// flash, then return time to normal.
	/// </summary>
	public IEnumerator pauseThenFadeIn(float t = 0.5f){
		WhiteFlash(0.4f);
		Time.timeScale = 0;
		yield return menu.StartCoroutine(WaitForRealSeconds(t*2/3 + 0.2f)); //pause for 2/3rds time, as well as a little bit extra
		WhiteFlash(0.25f);
		yield return menu.StartCoroutine(WaitForRealSeconds(t/3));
		WhiteFlash(0.25f);
		Time.timeScale = 0.1f;
		while(Time.timeScale < 1.0f){
			Time.timeScale *= 1.01f;
		}
		ResetTimeScale();
	}
	
	
	
	public void WhiteFlash(float a){
		menu.StartCoroutine(WhiteFlashCo(a));
	}
	
	/// <summary>
	/// Caches the white material on first use, then holds the flash for 0.1 s of real time.
	/// </summary>
	public IEnumerator WhiteFlashCo(float a){
		if(!menu.whiteForFade){
			menu.whiteForFade = menu.white.GetComponent<Renderer>().material;
		}
		menu.whiteForFade.SetColor("_Color", new Color(1,1,1,a));
		yield return menu.StartCoroutine(WaitForRealSeconds(0.1f));
		menu.whiteForFade.SetColor("_Color", new Color(1,1,1,0));
	}
	
	public void clearBoard(){//the MURDER of BOARD
		egod.clearBoard();
		bgod.clear(false);
	}
	
	private void clearPlayers(){
		players.Clear();
	}
	
	/// <summary>
	/// Blocks input for 10 scaled seconds while the demo splash shows, then returns to the menu.
	/// </summary>
	private IEnumerator thanksForPlaying(){
		ignoreInput = true;
		menu.splash2.SetActive(true);
		yield return new WaitForSeconds(10);
		menu.splash2.SetActive(false);
		ignoreInput = false;
		ignoreInput = false;
		toMenu();
	}
	
	/// <summary>
	/// Returns true once per escape request made during a run.
	/// </summary>
	public bool getEscPress(){
		if(escPress){
			escPress = false;
			return true;
		}else{
			return false;
		}
	}
	
	/// <summary>
	/// Three cases: in the menu it backs out to the main screen; during a run it flags escape and
	/// detaches every player's pixels; after a run it tears down play and reopens the right menu.
	/// </summary>
	public void toMenu(){
		if(menu.goingToGame)
			return;
		if(menu.fromGame)
			menu.leaveCredits();
		else{
			menu.HidePause();
			
			if(isPaused){
				isPaused = false;
				music.UnPause(); mu2.UnPause();
				music.volume = mVol; mu2.volume = mVol;
			}
			
			menu.tutDone = false;
			dat.uploadData();
			if(menuing){ //revert back to main menu
				if(menu.menuID != 0)
					menu.returnToMain();
				if(difficulty == 0)
					menu.ResetSel();
			}else if(playing && !menu.ending){
				escPress = true;
				
				if(players.Count > 0){
					for(int i = 0; i < players.Count; i++){
						foreach(Pixel p in players[i].e.p.getPalsOf(0,0)){
							if(p)
								p.detach(true);
						}
						players[i].e.p.detach(true);
					}
				}
			}else if(!menu.ending){ //revert back to main menu, mute shit, reset bIDisplays, and stuff
				//Time scale is unaffected here for now
				playing = false;
				wm.clear(true);
				curWave = 0;
				clearPlayers();
				bgod.clear(false);
				egod.clear();
				ePool.clear();
				ePool.dissolve();
				timer.GetComponent<Renderer>().enabled = (false);
				menu.leaveGameOver();
				if(menu.tutComplete.activeInHierarchy)
					menu.tutComplete.SetActive(false);
				
				if(demo){
					demoPhaseCounter = 0;
				}
				menuing = true;
				
				// newDiff of -1 means no pending difficulty; any other value jumps to the play
				// menu at that difficulty and clears it.
				if(menu.newDiff == -1){
					menu.toMainMenu();
					// Leaving a colosseum run reopens the colosseum menu at difficulty 8.
					if(dm.inColosseum){
						dm.difficulty = 8;
						menu.launchPlayMenu();
						menu.launchColosseum();
						if(menu.passiveIcon)
							menu.RemovePassiveIcon();
					}
				}else{
					dm.difficulty = menu.newDiff;
					menu.newDiff = -1;
					menu.toMainMenu();
					menu.launchPlayMenu();
					menu.showPM();
				}
				dm.inColosseum = false;
				dm.inRush = false;
			}
		}
	}
	/// <summary>
	/// Toggles between timeScale 0 and 1 only; it does nothing during slow motion or while the
	/// clock is stopped.
	/// </summary>
	public void Pause(){
		if((Time.timeScale > 0 && Time.timeScale < 1) || timeStopped)
			return;
		if(Time.timeScale == 1){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
		
		isPaused = Time.timeScale == 0 ? true : false;
		if(isPaused){
			dm.menu.ShowPause();
			menuSound();
			// StopAllCoroutines here stops every coroutine running on the menu object, including
			// any earlier MusicPause fade.
			menu.StopAllCoroutines();//interrupt any music fading
			menu.StartCoroutine(MusicPause(true));
		}else{
			dm.menu.HidePause();
			menuBackSound();
			menu.StopAllCoroutines();//interrupt any music fading
			menu.StartCoroutine(MusicPause(false));
		}
	}
	
	/// <summary>
	/// Ten steps of mVol/10 every 0.025 real seconds, about a quarter second; the sources pause
	/// only after reaching 0.
	/// </summary>
	public IEnumerator MusicPause(bool isPausing){
		if(!isPausing){
			music.UnPause(); mu2.UnPause();
		}
		float tempVol = isPausing ? mVol : 0;
		float volDir = isPausing ? -1 : 1;
		float volStep = (mVol/(10f));
		
		while((isPausing && tempVol > 0) || (!isPausing && tempVol < mVol)){
			tempVol += volDir * volStep;
			music.volume = tempVol; mu2.volume = tempVol;
			yield return StartCoroutine(WaitForRealSeconds(0.025f));
		}
		music.volume = isPausing ? 0 : mVol; 
		mu2.volume = isPausing ? 0 : mVol;
		if(isPausing){
			music.Pause(); mu2.Pause();
		}
	}
	
	/// <summary>
	/// Same teardown as leaving a finished run, then shows the demo splash.
	/// </summary>
	public void showSplash(){
		playing = false;
		wm.clear(true);
		curWave = 0;
		clearPlayers();
		bgod.clear(false);
		egod.clear();
		ePool.clear();
		ePool.dissolve();
		timer.GetComponent<Renderer>().enabled = (false);
		menu.leaveGameOver();
		menuing = true;
		menu.toMainMenu();
		menu.demoSplash();
	}
	
	/// <summary>
	/// Mixer parameter in dB; -80 is used throughout as silent.
	/// </summary>
	public void setMusicVolume(float vol){
		masterMixer.SetFloat("musicVol", vol);
	}
	
	public void setSfxVolume(float vol){
		masterMixer.SetFloat("sfxVol", vol);
	}
	
	/// <summary>
	/// Stops both sources, loads track i, sets its mixer level, resets beat tracking to beatCount
	/// -1 and next 0, and schedules any intro before the main clip.
	/// </summary>
	public void switchMusic(int i){
		curMusic = i;
		timePlay = Time.time;
		music.Stop();
		mu2.Stop();
		music.clip = (musicTracks[i]);
		
		// Per-track levels in dB; tempVol remembers the level that fades come back to.
		if(muteShit || muteM){
			setMusicVolume(-80);
			tempVol = -80;
		}
		else if(i == 0){
			setMusicVolume(-8f);
			tempVol = -8f;
		}
		else if(i == 5){
			setMusicVolume(-5f);
			tempVol = -5f;
		}
		else if(i == 6){
			setMusicVolume(0);
			tempVol = 0;
		}
		else if(i == 7){
			setMusicVolume(2);
			tempVol = -4f;
		}
		else if(i == 8){
			setMusicVolume(-.5f);
			tempVol = -.5f;
		}
		else if(i == 9){
			setMusicVolume(-4f);
			tempVol = -4f;
		}
		else{
			setMusicVolume(-10);
			tempVol = -10;
		}
		bpm = bpms[i];
		samplesPerBeat = (music.clip.frequency/(bpm/60));
		samplesInSong = music.clip.samples; //total num of samples in the clip
		beatCount = -1;
		next = 0.0f;
		musicLooping = true;
		// The intro plays on mu2; both its end and the main clip's start are scheduled at the
		// intro's length plus a per-track wait.
		if(musicIntros[i]!=null){
			introMusic = true;
			mu2.clip = (musicIntros[i]);
			mu2.Play();
			var specialWait = 0f;
			
			if(i == 0){
				specialWait = 0.97f;
			}else if(i == 6){
				specialWait = 0.2f;
			}else if(i == 8){
				specialWait = 0.325f;
			}else if(i == 9){
				specialWait = 0.9f;
			}
			
			mu2.SetScheduledEndTime(AudioSettings.dspTime + specialWait + musicIntros[i].samples/musicIntros[i].frequency);
			music.time = 0.0f;
			music.PlayScheduled(AudioSettings.dspTime + specialWait + musicIntros[i].samples/musicIntros[i].frequency);
			StartCoroutine(playIn(i));
		}else{
			music.Play();
			introMusic = false;
		}
	}
	
	/// <summary>
	/// Waits for the intro to finish, then starts beat counting on the main clip; it gives up if
	/// another track is chosen first.
	/// </summary>
	IEnumerator playIn(int i){
		while(mu2.isPlaying && curMusic == i)
			yield return null;
		
		if(curMusic != i)
			yield break;
		
		introMusic = false;
		beatCount = 0;
		next = samplesPerBeat*0.95f;
	}
	
	/// <summary>
	/// StopAllCoroutines stops every coroutine on this object, including playIn and any music fade.
	/// </summary>
	private void stopMusic(){
		mTime = music.time;
		music.Stop();
		mu2.Stop();
		if(introMusic){
			StopAllCoroutines();
			introMusic = false;
		}
	}
	
	/// <summary>
	/// Resumes from the saved position and realigns beats: at sample 50000 with 22050 per beat,
	/// beatCount is 2 and next is 66150 - 1102.5 = 65047.5.
	/// </summary>
	private void playMusic(){
		if(muteM || music.mute)
			return;
		
		if(loopCount >= 2){
			randMusic();
		}else{
			// An intro still running restarts the whole track so the intro and main clip stay in
			// sync.
			if(introMusic){ //just started, start the cycle over
			switchMusic(curMusic);
			return;
			}
			else
				music.time = mTime;
			music.Play();
			beatCount = Mathf.FloorToInt(music.timeSamples/samplesPerBeat);
			next = samplesPerBeat*(beatCount+1) - (samplesPerBeat*5/100);
		}
	}
	
	/// <summary>
	/// Picks a weighted random track by bucket: difficulty - 1, or in rush the current boss's
	/// difficulty - 1, floored at 0.
	/// </summary>
	public void randMusic(){
		int r = 0;
		float frand = Random.value;
		int isBoss = 0;
		if(inRush){
			if(menu.waveNumOfBosses.IndexOf(curWave) < 0)
				isBoss = 0;
			else
				isBoss = menu.diffOfBosses[menu.waveNumOfBosses.IndexOf(curWave)]-1;
		}else{
			isBoss = difficulty - 1;
		}
		if(isBoss < 0)
			isBoss = 0;
		// Example for bucket 0: frand 0.3 picks 5, 0.6 picks 6, 0.8 picks 9, 0.9 picks 8; a bucket
		// above 5 leaves r at 0.
		switch(isBoss){
		case 0:
			if(frand <= 0.5f){
				r = 5;
			}else if(frand < 0.75f){
				r = 6;
			}else if(frand < 0.875f){
				r = 9;
			}else{
				r = 8;
			}
			break;
		case 1:
			if(frand <= 0.5f){
				r = 6;
			}else if(frand < 0.75f){
				r = 5;
			}else if(frand < 0.875f){
				r = 9;
			}else{
				r = 8;
			}
			break;
		case 2:
			if(frand <= 0.5f){
				r = 8;
			}else if(frand < 0.6f){
				r = 5;
			}else if(frand < 0.8f){
				r = 6;
			}else{
				r = 9;
			}
			break;
		case 3:
			if(frand <= 0.50f){
				r = 9;
			}else if(frand < 0.75f){
				r = 7;
			}else if(frand < 0.875f){
				r = 8;
			}else{
				r = 6;
			}
			break;
		case 4: 
			if(frand <= 0.5f){
				r = 7;
			}else if(frand < 0.6f){
				r = 6;
			}else if(frand < 0.8f){
				r = 8;
			}else{
				r = 9;
			}
			break;
		case 5:
			if(curMusic == 0) //if credits are on, use the crysis track
				r = 4;
			else if(frand <= 0.166f){
				r = 5;
			}else if(frand < 0.3333f){
				r = 6;
			}else if(frand < 0.5f){
				r = 9;
			}else if(frand < 0.6666f){
				r = 4;
			}else if(frand < 0.8333f){
				r = 7;
			}else{
				r = 8;
			}
			break;
		}
		loopCount = 0;
		// Tutorial and difficulty 0 always use track 4.
		if(wm.tutting || difficulty <= 0)
			r = 4;
		// A pick equal to the current track is rerolled.
		if(!wm.tutting && r == curMusic && difficulty > 0)
			randMusic();
		else{
			if(trailerVer)
				r = 0;
			switchMusic(r);
		}
	}
	
	
	//Other shit
	
	public bool isPlaying(){
		return playing;
	}
	
	/// <summary>
	/// Random player: with two players the index is 0 below value 0.5 and 1 above; null when none
	/// exist.
	/// </summary>
	public PlayerMovement getPlayer(){
		if(players.Count > 0)
			return players[Mathf.RoundToInt(Random.value*(players.Count-1))];
		return null;
	}
	
	public PlayerMovement getPlayer(int i){
		if(i >= 0 && i < players.Count)
			return players[i];
		return null;
	}
	
	public int numOfPlayers(){
		return players.Count;
	}
	
	/// <summary>
	/// With two players, reports whether the other one can still move; false when playing alone.
	/// </summary>
	public bool otherPlayerIsAlive(int i){
		if(players.Count < 2)
			return false;
		if(i == 0)
			return !players[1].cantMove;
		else
			return !players[0].cantMove;
	}
	
	public bool playerExists(){
		return players.Count > 0;
	}
	
	/// <summary>
	/// These setters and getters are plain field access; pixelsCollected and pixelsDestroyed feed
	/// calcTotalStuff.
	/// </summary>
	public void setPC(int p){
		pixelsCollected = p;
	}
	
	public void setPD(int p){
		pixelsDestroyed = p;
	}
	
	public void setLS(int p){
		largestShip = p;
	}
	
	public void setCSS(int p){
		curSS = p;
	}
	
	public void setDeathPos(Vector2 p){
		deathPos = p;
	}
	
	public void incTotalDeaths(){
		totalDeaths++;
	}
	
	public void setKillWeap(int w){
		killWeapon = w;
	}
	
	public int getPCollected(){
		return pixelsCollected;
	}
	
	public int getPDestroyed(){
		return pixelsDestroyed;
	}
	
	public int getLargestShip(){
		return largestShip;
	}
	
	public int getCSS(){
		return curSS;
	}
	
	public int getKillWeap(){
		return killWeapon;
	}
	
	public Vector2 getDeathPos(){
		return deathPos;
	}
	
	/// <summary>
	/// Returns "-1" when Steam isn't initialized, otherwise the 64-bit user ID as a decimal string.
	/// </summary>
	public string getPlayerID(){
		if(!SteamManager.Initialized)
			return "-1";
		CSteamID sID = SteamUser.GetSteamID();
		return sID.m_SteamID.ToString();
	}
	
	/*
	Dev Stuff Below 
	*/
	
	public void summonWave(){
		// Launches the wave number typed into num, then zeroes num; switchCol and playSound use
		// num the same way.
		wm.launchWave(num);
		num = 0;
	}
	
	public void toggleTimer(){
		timer.GetComponent<Renderer>().enabled = (!timer.GetComponent<Renderer>().enabled);
	}
	/// <summary>
	/// Hue steps wrap through Pixel.fixAng; the flag makes Update repaint.
	/// </summary>
	public void plusHue(){
		hueAngle = Pixel.fixAng(hueAngle + 1);
		hueAngleChanged = true;
	}
	public void minusHue(){
		hueAngle = Pixel.fixAng(hueAngle - 1);
		hueAngleChanged = true;
	}
	
	public void plusHue(int i){
		hueAngle = Pixel.fixAng(hueAngle + i);
		hueAngleChanged = true;
	}
	
	public void minusHue(int i){
		hueAngle = Pixel.fixAng(hueAngle - i);
		hueAngleChanged = true;
	}
	
	public float getHue(){
		return hueAngle;
	}
	
	/// <summary>
	/// Hue goes back to 0, and mode 0 is applied unless already active.
	/// </summary>
	public void resetCol(){
		hueAngle = 0;
		hueAngleChanged = true;
		if(colorMode != 0)
			setColorMode(0);
	}
	
	public int getColorMode(){
		return colorMode;
	}
	
	/// <summary>
	/// Steps to the next mode; setColorMode wraps past the last one to 0.
	/// </summary>
	public void toggleColors(){
		setColorMode(colorMode+1, false);
	}
	
	/// <summary>
	/// Swaps between modes 30 and 36 and ignores every other mode.
	/// </summary>
	public void switchMimicColors(){
		if(colorMode == 30)
			setColorMode(36);
		else if(colorMode == 36)
			setColorMode(30);
	}
	
	public void switchCol(){
		setColorMode(num, false);
		num = 0;
	}
	
	/// <summary>
	/// Rush always uses mode 35, waves 813, 829 and 6 use mode 34, and other runs ask ColorModes
	/// for a mode from difficulty and current phase (wm.state + addToPhase).
	/// </summary>
	public void toAppropriateColor(){
		if(inColosseum || edit)
			return;
		
		hueAngle = 0;
		hueAngleChanged = true;
		if(inRush){
			setColorMode(35);
		}else if(curWave == 813 || curWave == 829 || curWave == 6){
			setColorMode(34, true);
		}else{
		setColorMode(ColorModes.getColorMode(difficulty, (wm.state+addToPhase)), false);
		}
	}
	
	/// <summary>
	/// Paints mode 0 directly without the early return in setColorMode; also turns the Stars,
	/// Nebula and Effects layers back on.
	/// </summary>
	public void baseColorMode(){
		hueAngle = 0;
		hueAngleChanged = true;
		colorMode = 0;
		matM.setColorMode(0);
		ePool.starNum = 4;
		ePool.hideNeb = false; ePool.hideStars = false;
		renderEffects = true;
		ePool.gh.grid.enabled = true;
		// For mode 0: x = (0.5 + 16)/64 ≈ 0.258, y = 0.5/64 ≈ 0.0078.
		bOffset.x = TexUnit*0.5f+TexUnit*32*(colorMode%2)+TexUnit*16;
		bOffset.y = TexUnit*0.5f+2*TexUnit*(colorMode/2);
		bcf = bOffset + tux*15;
		bce = bcf + tuy;
		pOffset.x = TexUnit*0.5f+TexUnit*32*(colorMode%2);
		pOffset.y = bOffset.y;
		bgc = colorTex.GetPixel(32*(colorMode%2), 1+2*(colorMode /2));
		trailCol = colorTex.GetPixel(32*(colorMode%2), (2*(colorMode/2)));
		trailCol2 = colorTex.GetPixel(3+32*(colorMode%2), (2*(colorMode/2)));
		
		playerTrails[0].trail.time = 0.2f;
		playerTrails[1].trail.time = 0.2f;
		
		mainUI = colorTex.GetPixel(15 + 32*(colorMode%2), 1+2*(colorMode /2));
		subUI = colorTex.GetPixel(15 + 32*(colorMode%2), (2*(colorMode/2)));
		
		Vector2 bloomy = ColorModes.getBloom(0);
		bloom.threshhold = bloomy.x; bloom.intensity = bloomy.y;
		
		setUICols(mainUI, subUI);
		mainCam.backgroundColor = bgc;
		
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Stars");
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Nebula");
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Effects");
		
		trailMat.SetColor("_TintColor", trailCol);
		trailMat2.SetColor("_TintColor", trailCol2);
		pMat.SetColor("_Color", trailCol);
	}
	
	/// <summary>
	/// Outside the colosseum a repeat of the current mode is ignored; inside, only the hue reset
	/// takes effect, since setColorMode(i) then returns early.
	/// </summary>
	public void setColorMode(int i, bool keepHue){
		if(colorMode == i && !dm.inColosseum)
			return;
		if(!keepHue){
			hueAngle = 0;
			hueAngleChanged = true;
		}
		setColorMode(i);
	}
	
	public void setColorMode(int i){ //uses dm
		// Example with maxColor 40: mode 41 becomes 1.
		if(i >= ColorModes.maxColor)
			i = i%ColorModes.maxColor;
		if(colorMode == i)
			return;
		colorMode = i; 
		hueAngle = ColorModes.validHue(0, hueAngle, i);
		hueAngleChanged = true;
		if(debug)
			ih.db.text = i.ToString();
		ePool.starNum = 4;
		ePool.hideNeb = false;
		ePool.hideStars = false;
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Stars");
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Nebula");
		mainCam.cullingMask |= 1 << LayerMask.NameToLayer("Effects");
		
		renderEffects = true;
		ePool.gh.grid.enabled = true;
		pOffset.x = TexUnit*0.5f+TexUnit*32*(colorMode%2);
		pOffset.y = bOffset.y;
		bgc = colorTex.GetPixel(32*(colorMode%2), 1+2*(colorMode /2));
		trailCol = colorTex.GetPixel(32*(colorMode%2), (2*(colorMode/2)));
		trailCol2 = colorTex.GetPixel(3+32*(colorMode%2), (2*(colorMode/2)));
		
		playerTrails[0].trail.time = 0.2f;
		playerTrails[1].trail.time = 0.2f;
		pMat.SetColor("_Color", rotateCol(trailCol));
		
		mainUI = colorTex.GetPixel(15 + 32*(colorMode%2), 1+2*(colorMode /2));
		subUI = colorTex.GetPixel(15 + 32*(colorMode%2), (2*(colorMode/2)));
		
		Vector2 bloomy = ColorModes.getBloom(i);
		bloom.threshhold = bloomy.x; bloom.intensity = bloomy.y;
		
		// Some modes override the defaults set above: shorter trails, no grid or effects, more
		// stars, hidden stars or a different trail color.
		switch(i){
		case 11: //aurora
			trailCol = colorTex.GetPixel(15, 0);
			break;
		case 10: //sun
			ePool.starNum = 8;
			break;
		case 12: //funicular
			renderEffects = false;
			playerTrails[0].trail.time = 0.1f;
			playerTrails[1].trail.time = 0.1f;
			ePool.gh.grid.enabled = false;
			break;
		case 13: //chuck
			renderEffects = false;
			playerTrails[0].trail.time = 0.1f;
			playerTrails[1].trail.time = 0.1f;
			ePool.gh.grid.enabled = false;
			break;
		case 14: //column
			renderEffects = false;
			playerTrails[0].trail.time = 0.1f;
			playerTrails[1].trail.time = 0.1f;
			ePool.gh.grid.enabled = false;
			break;
		case 17: //river // "blizzard"?
			ePool.hideStars = true;
			break;
		}
		
		// Colors use the current hueShift now; the next Update repaints them again with a rebuilt
		// matrix because hueAngleChanged is set.
		if(hueAngle != 0){
			setUICols(rotateCol(mainUI), rotateCol(subUI));
			mainCam.backgroundColor = rotateCol(bgc);
			trailMat.SetColor("_TintColor", rotateCol(trailCol));
			trailMat2.SetColor("_TintColor", rotateCol(trailCol2));
			pMat.SetColor("_Color", rotateCol(trailCol));
		}else{
			setUICols(mainUI, subUI);
			mainCam.backgroundColor = bgc;
			trailMat.SetColor("_TintColor", trailCol);
			trailMat2.SetColor("_TintColor", trailCol2);
			pMat.SetColor("_Color", trailCol);
		}
		
		matM.setColorMode(colorMode);
		egod.recol = true;
		// Mid-run changes after phase 0 dissolve effects and play a cue.
		if(playing && (wm.state+addToPhase) != 0){
			ePool.dissolve();
			milkySound();
		}
	}
	
	public void setUICols(Color a, Color b){
		timer.color = a;
		menu.setCols(a,b);
	}
	
	public Vector2 getBullCol(bool friendly){
		return friendly ? bcf : bce;
	}
	
	public Vector2 getGridCol(bool friendly){
		return matM.getUV(13, friendly);
	}
	
	/// <summary>
	/// Resets the shader darkness on both materials when this object is destroyed.
	/// </summary>
	void OnDestroy(){
		mat.SetFloat("_darkness",0f);
		bgMat.SetFloat("_darkness",0f);
	}
	
	/// <summary>
	/// Freezes the clock after t scaled seconds.
	/// </summary>
	public void freezeTimeIn(float t){
		StartCoroutine(freezeTI(t));
	}
	
	public IEnumerator freezeTI(float t){
		yield return StartCoroutine(WaitForMySeconds(t));
		freezeTime();
	}
	
	/// <summary>
	/// Lowest clock rate a freeze ramps down to; SetBossScale sets it to 1/bLife.
	/// </summary>
	public float bossScale = 0.01f;
	private float lerpScale = 1f;
	
	/// <summary>
	/// Banks elapsed time, starts a new segment and begins slowing the clock over freezeIn seconds
	/// of banked time.
	/// </summary>
	public void freezeTime(float freezeIn = 1f){
		timeSaved = Time.time - timeNum + timeSaved;
		timeNum = Time.time;
		frozenTime = true;
		
		StartCoroutine(ScaleDownTime(freezeIn));
		slowDown();
	}
	
	/// <summary>
	/// lerpScale works out to ((endTime - timeSaved)/freezeIn)*(1 - bossScale), updated every 0.1
	/// s: 0.99 at the start for bossScale 0.01, falling until it reaches bossScale.
	/// </summary>
	public IEnumerator ScaleDownTime(float freezeIn){
		yield return StartCoroutine(WaitForMySeconds(0.1f));
		float endTime = timeSaved + freezeIn;
		while(timeSaved < endTime && lerpScale > bossScale){
			lerpScale = (1.0f-(1.0f-((endTime-timeSaved)/freezeIn)*(1.0f-bossScale)));
			timeSaved = (Time.time - timeNum)*lerpScale + timeSaved;
			timeNum = Time.time;
			yield return new WaitForSeconds(0.1f);
		}
		lerpScale = bossScale;
	}
	
	/// <summary>
	/// Banks the slowed segment, then runs the clock at full rate again.
	/// </summary>
	public void unfreezeTime(){
		speedUp();
		timeSaved = (Time.time-timeNum)*lerpScale + timeSaved;
		timeNum = Time.time ;
		lerpScale = 1;
		frozenTime = false;
	}
	
	/// <summary>
	/// Replaces the banked time with val and starts a new segment; stopping holds the display at
	/// val.
	/// </summary>
	public void StopTimer(bool stopping, float val = 0){
		timeSaved = val;
		timeNum = Time.time;
		timeStopped = stopping;
	}
	
	/// <summary>
	/// Spawns one player, or two at x = ±0.4 in co-op, only when the list is short; players[0] and
	/// [1] are read right after, so the spawn call has to add to players.
	/// </summary>
	public void makePlayers(){
		if(coop){ //including passive
			if(players.Count < 2){ //only make them if they aren't there already
				wm.pix.lonePix.spawn(-2, new Vector3(0.4f, 0, 0), Vector2.zero);
				wm.pix.lonePix.spawn(-2, new Vector3(-0.4f, 0, 0), Vector2.zero);
				timeNum = Time.time;
				playing = true;
				if(solo){
					players[0].e.p.noCollection = true;
					players[1].e.p.noCollection = true;
				}
				if(!edit)
					timer.GetComponent<Renderer>().enabled = (true);
			}
		}else{ //solo or passive
			if(players.Count < 1){
				wm.pix.lonePix.spawn(-2, Vector3.zero, Vector2.zero);
				timeNum = Time.time;
				playing = true;
				if(!edit)
					timer.GetComponent<Renderer>().enabled = (true);
				if(solo)
					players[0].e.p.noCollection = true;
				if(endless)
					players[0].setHealth(3);
			}
		}
	}
	
	/// <summary>
	/// The bar's x scale is time/2 and Update shrinks it by 0.5 per second, so it empties after
	/// time seconds.
	/// </summary>
	public void setTimeUntil(float time){
		timeUntil.localScale = new Vector3(time*0.5f, 1, 1);
	}
	
	/// <summary>
	/// After five calls, each further call moves the display container up 2 units.
	/// </summary>
	public void display(){
		if(players.Count > 0){
			players[0].e.p.display();
			dispY++;
			if(dispY > 5){
				dispContainer.position += Vector3.up*2;
			}
		}
	}
	
	/// <summary>
	/// new Matrix4x4 starts zeroed and Update fills only the 3x3 block, so the product's alpha
	/// would be 0; the original alpha is put back.
	/// </summary>
	Color rotateCol(Color c){
		float a = c.a; 	
		c = hueShift*c; 
		c.a = a;
		return c;
	}
	
	/// <summary>
	/// Pauses on focus loss only during a run, outside edit mode, and when not already paused.
	/// </summary>
	void OnApplicationFocus( bool isFocused ){
		if (!playing)
			return;
		if(edit)
			return; //don't pause in edit
		
		if(dm.isPaused)
			return; //don't unpause but don't pause
		
		if(!isFocused)
			dm.Pause();
	}
	
	/// <summary>
	/// Linear 0 to 1 AudioSource volumes, loaded in Awake and stepped by 0.05 in buttonPress.
	/// </summary>
	public float mVol = 1; //one source of truth
	public float sfxVol = 1;
	
	
	/// <summary>
	/// Per-frame order: beat phase, hue repaint, debug readout, run clock and phases, beat events,
	/// then collisions.
	/// </summary>
	private void Update(){
		//Beat sorting
		if(introMusic){
			// Beats elapsed in whichever source is sounding; the intro counts on mu2.
			modBeat = ((float)mu2.timeSamples)/samplesPerBeat;
		}else{
			modBeat = ((float)music.timeSamples)/samplesPerBeat;
		}
		// 1 on each whole beat, 0 halfway between; sinBeat is its complement, not a sine.
		cosBeat = 0.5f*Mathf.Cos(modBeat*2f*Mathf.PI) + 0.5f; //scales it from 0-1
		matM.setBulletX(cosBeat);
		sinBeat = 1 - cosBeat;
		
		//Color stuff
		if(hueAngleChanged){
			// Rotation about the gray axis; at 0 degrees cos is 1 and sin 0, so the matrix is the
			// identity.
			var cosAngle = Mathf.Cos(hueAngle*Mathf.PI/180);
			var sinAngle = Mathf.Sin(hueAngle*Mathf.PI/180);
			// Calculate the rotation matrix, using simplified expressions derived in Foley, van Dam, Hughes (the symmetry
			// of axis cancels most terms. I recompute the matrix so that it transforms RGB colors.
			hueShift[0,0] = cosAngle + (1.0f - cosAngle) / 3.0f;
			hueShift[0,1] = 1.0f/3.0f * (1.0f - cosAngle) - rt3 * sinAngle;
			hueShift[0,2] = 1.0f/3.0f * (1.0f - cosAngle) + rt3 * sinAngle;
			
			hueShift[1,0] = 1.0f/3.0f * (1.0f - cosAngle) + rt3 * sinAngle;
			hueShift[1,1] = cosAngle + 1.0f/3.0f*(1.0f - cosAngle);
			hueShift[1,2] = 1.0f/3.0f * (1.0f - cosAngle) - rt3 * sinAngle;
			
			hueShift[2,0] = 1.0f/3.0f * (1.0f - cosAngle) - rt3 * sinAngle;
			hueShift[2,1] = 1.0f/3.0f * (1.0f - cosAngle) + rt3 * sinAngle;
			hueShift[2,2] = cosAngle + 1.0f/3.0f * (1.0f - cosAngle);
			
			mat.SetMatrix("_hueShift", hueShift);
			
			bgMat.SetMatrix("_hueShift", hueShift);
			
			
			matM.setHue(hueShift);
			
			setUICols(rotateCol(mainUI), rotateCol(subUI));
			mainCam.backgroundColor = rotateCol(bgc);
			
			pMat.SetColor("_Color", rotateCol(trailCol));
			trailMat.SetColor("_TintColor", rotateCol(trailCol));
			trailMat2.SetColor("_TintColor", rotateCol(trailCol2));
			hueAngleChanged = false;
		}	
		
		//HUD stuff
		if(debug){
			if(timeUntil.localScale.x > 0){
				Vector3 n = timeUntil.localScale;
				n.x -= Time.deltaTime*0.5f;
				timeUntil.localScale = n;
			}
			timeLeft -= Time.deltaTime;
			acum += Time.deltaTime;
			++frames;
			if( timeLeft <= 0.0 )
			{
				avTime = acum / frames;
				FPS.text = (1000.0f * avTime).ToString ("#0.0") + " ms  " + (1.0f / avTime).ToString ("#0.0") + "fps\n" + bgod.numActive().ToString("0000")+"\n"+ePool.activeBGCount().ToString() + " " + ePool.activeFGCount().ToString();
				timeLeft = 0.5f;
				acum = 0.0f;
				frames = 0;
			}
		}
		if(playing){ //ingame
			//testing distance and data capture
			if(recData && dat.deepCollect && !coop && !edit){
				dat.tickCounter += Time.deltaTime;
				if(dat.tickCounter >= dat.tickLen){
					dat.recordTick(players[0]);
					dat.tickCounter -= dat.tickLen;
				}
				if(dat.recHeatMaps && playerExists())
					dat.recordHeat(players[0].transform.position);
			}
			
			// Grants the achievement every frame once the condition holds.
			if(over50StartTime > 0 && Time.time-over50StartTime >= 50){
				dm.steam.achieve(99);
			}
			
			float temp;
			if(!timeStopped){
				if(!frozenTime){
					temp = Time.time - timeNum + timeSaved; 
				}else{
					temp = Time.time - timeNum; 
					temp *= lerpScale;
					temp += timeSaved;
				}
				// perc runs 0 at full rate to 1 at bossScale: timer color moves from mainUI to
				// subUI and its scale from 1 to 1.25.
				if(frozenTime || timer.transform.localScale != Vector3.one){
					var perc = (1-lerpScale)/(1-(bossScale != 1? bossScale : 0f));
					var newCol = Color.Lerp(timer.color, new Color(
							perc*subUI.r + (1-perc)*mainUI.r,
							perc*subUI.g + (1-perc)*mainUI.g,
							perc*subUI.b + (1-perc)*mainUI.b
						), Time.deltaTime*10f);
					timer.color = newCol;
					timer.transform.localScale = Vector3.Lerp(timer.transform.localScale, Vector3.one*(perc*0.25f + 1f), Time.deltaTime*10f);
				}
			}else{
				temp = timeSaved; 
			}
			timer.text = (temp.ToString("#0.00"));
			// Rush compares bosses cleared; other difficulties 1 to 6 compare seconds; both need a
			// stored score above 0 and fire once per run.
			if(inRush){
				if(wm.bossesCleared > highScore && highScore > 0 && !highScoreYet){
					StartCoroutine(NewHighScore());
				}
			}else if(!edit && difficulty > 0 && difficulty < 7 && !inColosseum && temp > highScore && highScore > 0 && !highScoreYet){
				StartCoroutine(NewHighScore());
			}
			
			// Example: at 50 s the phase becomes 1 and phaseUp(true) fires; at 97 s phaseUp(false)
			// fires early and oldPhase jumps to 2, so 100 s adds nothing; 150 s fires again.
			float t2 = temp%100f;
			temp = Mathf.FloorToInt(temp/50f);
			
			if(temp > oldPhase){
				oldPhase = (int)temp;
				wm.phaseUp(true);
				phase100 = false;
			}else if(t2 >= 97f && phase100 == false){
				phase100 = true;
				oldPhase = (int)temp + 1;
				wm.phaseUp(false);
			}
		}else{ //in the menu, not playing
			timer.text = (timeNum.ToString("#0.00"));
		}
		
		//wave reaction
		float musicDisp; //how many samples into the current file we are at
		if(introMusic){
			musicDisp = (float)mu2.timeSamples;
		}else{
			musicDisp = (float)music.timeSamples;
		}
		// A beat fires when the position passes next, as long as the clip hasn't just wrapped, or
		// during the first four beats after a wrap.
		if(musicDisp >= next && (!musicLooping || musicDisp < samplesPerBeat*20) || 
		   (musicLooping && musicDisp < samplesPerBeat*4 && beatCount <= 0)){
			
			beatCount++;
			next = (samplesPerBeat*(beatCount+1) - (samplesPerBeat*5/100));
			musicLooping = false;
			// Near the clip's end the counter wraps to -1 and loopCount increases.
			if(next >= samplesInSong - samplesPerBeat){
				next = 0.0f;
				beatCount=-1;
				musicLooping = true;
				loopCount++;
			}
			// Beat within the bar, 0 to 3, sent to enemies during play and to the menu otherwise.
			int n = beatCount%4;
			ePool.beat = n;
			if(playing)
				egod.OnBeat(n);
			else
				menu.OnBeat(n);
		}
		
		if(rotationLag > 0)
			rotationLag -= Time.deltaTime;
		
		// collisionSysT picks the older path: quad-sort friendly bullets then collide, evil
		// bullets then collide, then fuse.
		if(egod.collisionSysT){
			bgod.quadFriendlies();
			egod.collide(false);
			bgod.quadEvils();
			egod.collide(true);
			egod.fusionHa();
		}else{
			egod.newFusion();
			bgod.newCollide();
		}
	}
	
	/// <summary>
	/// Example: bLife 100 gives 0.01, but in passive mode it is capped at 65, giving about 0.0154.
	/// </summary>
	public void SetBossScale(float bLife){
		if(dm.solo && bLife > 65f)
			bLife = 65f;
		bossScale = 1f/bLife;
	}
	
	/// <summary>
	/// Real-time sequence: slide the banner in, bounce and spray for 1.5 s, slide it out, then
	/// reset its position and hide it.
	/// </summary>
	IEnumerator NewHighScore(){
		hiScoreSound();
		highScoreYet = true;
		nhsObj.SetActive(true);
		StartCoroutine(fadeText(0,1,0,nhsObj.GetComponent<TextMesh>(), false));
		Vector3 pos = new Vector3(4.62f, -3.88f, 0);
		ePool.FadeBar(pos.y,-1,0.5f,bcf,1f,0.25f,0.2f);
		ePool.SlideTo(nhsObj,new Vector2(10,pos.y),pos,0.2f,false);
		yield return StartCoroutine(WaitForRealSeconds(0.2f));
		
		ePool.Bounce(nhsObj, 1.1f, 0.5f, true);
		ePool.Bounce(timer.gameObject, 1.2f, 0.5f, true);
		ePool.ColorBounce(timer, subUI, 3f);
		ePool.SquareSpray(8, -4.45f, 0.75f, 0.5f, 0f, 3f, 10, 0f, 360f, 0.3f, 0.45f, bce, 6f);
		ePool.Drift(nhsObj, 180, 0.02f, 1.5f);
		yield return StartCoroutine(WaitForRealSeconds(1.5f));
		
		Vector3 newPos = nhsObj.transform.position;
		ePool.SlideTo(nhsObj,newPos,new Vector2(-16,pos.y),0.2f,false);
		StartCoroutine(fadeText(1,-1,0.2f,nhsObj.GetComponent<TextMesh>(), false));
		yield return StartCoroutine(WaitForRealSeconds(0.2f));
		
		nhsObj.transform.position = pos;
		nhsObj.SetActive(false);
	}
	
	/// <summary>
	/// Sets the boss name, starts the colosseum clock, fades and slides the name in, and adds the
	/// row effect half a second later.
	/// </summary>
	public void showBoss(int i){
		if(trailerVer)
			return;
		bossName.text = (bosses[i]);
		if(dm.inColosseum)
			dm.StopTimer(false);
		StartCoroutine(fadeText(0,1,0.5f));
		StartCoroutine(BossNameEnter(i));
		Invoke("bossNameEff", 0.5f);
	}
	
	/// <summary>
	/// Slides the name in over 0.6 s, animates it for 4 s of real time, then fades and slides it
	/// off screen.
	/// </summary>
	IEnumerator BossNameEnter(int i){
		Vector2 pos = new Vector2(-8.19f, -3.18f);
		ePool.FadeBar(bossName.transform.position.y,-1,0.5f,bce,0.75f,0.5f,0.1f);
		ePool.SlideTo(bossName.gameObject, new Vector2(16, pos.y), pos, 0.6f, false);
		yield return StartCoroutine(WaitForRealSeconds(0.6f));
		
		bossName.transform.position = pos;
		//effects here
		ePool.Bounce(bossName.gameObject, 1.05f, 1f, true);
		ePool.Drift(bossName.gameObject, 180, 0.01f, 4);
		ePool.SquareSpray(pos.x+1, pos.y, 0.75f, 0.4f, 0f, 2, 12, 0, 0, 0.15f, 0.75f, bce, 15);
		ePool.SquareSpray(pos.x+0,pos.y , 0.75f, 0.4f, 0f, 2, 3, 180, 180, 0.6f, 0.9f, bce, 6);
		yield return StartCoroutine(WaitForRealSeconds(4));
		
		//hide boss after a while
		Vector3 newPos = bossName.transform.position;
		hideBoss();
		ePool.SlideTo(bossName.gameObject, newPos, new Vector2(-16,pos.y),0.6f,false);
	}
	
	/// <summary>
	/// Example with bounds 9 and 5: top starts at (0, 6), the top-right corner at (9.5, 5.5).
	/// </summary>
	public void bossWave(int dir){//0: top, 1: tRC, 2: right, 3: bRC, 
		Vector2 startPos = Vector2.zero; //4: bottom, 5: bLC, 6: left, 7: tLC, 8: mid
		switch(dir){
		case 0: //top
			startPos = new Vector2(0, yBound+1); break;
		case 1: //tRC
			startPos = new Vector2(xBound+0.5f, yBound+0.5f); break;
		case 2: //right
			startPos = new Vector2(xBound+1, 0); break;
		case 3: //bRC
			startPos = new Vector2(xBound+0.5f, -yBound-0.5f); break;
		case 4: //bottom
			startPos = new Vector2(0, -yBound-1); break;
		case 5: //bLC
			startPos = new Vector2(-xBound-0.5f, -yBound-0.5f); break;
		case 6: //left
			startPos = new Vector2(-xBound-1, 0); break;
		case 7: //tLC
			startPos = new Vector2(-xBound-0.5f, yBound+0.5f); break;
		case 8: //mid
			startPos = Vector2.zero; break;
		}
		ePool.fillRippleO(startPos, 500, 0.007f, 0.3f, 0.75f);
		////start a ripple at this position, particles move to fill everythign all happy like this sure is fun
	}
	
	public void hideBoss(){
		StartCoroutine(fadeText(1,-1,0.2f));
	}
	
	/// <summary>
	/// Row index comes from the name's grid x position minus one.
	/// </summary>
	public void bossNameEff(){
		int r = Mathf.RoundToInt(ePool.world2Grid((Vector2)bossName.transform.position).x)-1;
		StartCoroutine(shingRows(r));
	}
	
	/// <summary>
	/// Detaches each player's four straight neighbors; the loop stops at index 3 so diagonals stay.
	/// </summary>
	public void shrekPlayers(){
		for(int i = 0; i < numOfPlayers(); i++){
			for(int j = 0; j < 4; j++){ //don't do this to diag
				Pixel p = getPlayer(i).e.p.getNeighbor(j);
				if(p != null)
					p.detach(true);
			}
		}
	}
	
	/// <summary>
	/// First four calls hit rows r to r+3 once each in random order, then five more hit random rows
	/// in that range, 0.05 to 0.15 s apart.
	/// </summary>
	IEnumerator shingRows(int r){
		List<int> iss = new List<int>{r+0,r+1,r+2,r+3}; //iss just means indeces
		for(int i = 0; i < 4; i++){
			int n = Mathf.RoundToInt(Random.value*(iss.Count-1));
			ePool.row(r+n, 0f, false);
			iss.RemoveAt(n);
			yield return new WaitForSeconds(Random.value*0.1f+0.05f);
		}
		for(int i = 0; i < 5; i++){
			ePool.row((Mathf.RoundToInt(Random.value*3))+r, 0f, false);
			yield return new WaitForSeconds(Random.value*0.1f+0.05f);
		}
	}
	
	/// <summary>
	/// Shortcut that fades the boss name.
	/// </summary>
	public IEnumerator fadeText(float start, float dif, float time){
		StartCoroutine(fadeText(start,dif,time,bossName));
		yield return null;
	}
	
	/// <summary>
	/// Cubic ease in and out from start to start + dif over time real seconds: with dif 1 and time
	/// 0.5, alpha at 0.125 s is 0.0625; a time of 0 snaps to the end on the first frame.
	/// </summary>
	public IEnumerator fadeText(float start, float dif, float time, TextMesh text,
	                            bool ignore = false){
		float timer = 0;
		Color c = text.color;
		while(text.color.a != dif+start){
			// Stops early at game over unless ignore is set.
			if(menu.gameOver)
				if(!ignore)
					break;
			
			timer += Time.unscaledDeltaTime;
			float t = timer*2f/time;
			if(t < 1){
				t*=t*t;
				t = dif*0.5f*t + start;
				c.a = t;
				text.color = c;
			}else{
				t=t-2f;
				t = dif*0.5f*(t*t*t + 2) + start;
				c.a = t;
				text.color = c;
			}
			if(timer >= time){
				c.a = dif+start;
				text.color = c;
				break;
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Always counts the unlock, but raises the selected difficulty only when it is not already 2.
	/// </summary>
	public void diffUnlock(){ 
		menu.incLockNum();
		if(difficulty == 2)
			return;
		
		difficulty++;
		menu.loadHS();
		menu.pulse(1, 0.75f, 0.75f, 1.5f);
		menu.pulse(2,1,0.25f,1.5f);
		
		menu.pulse(8, 0.75f, 0.75f, 1.5f);
		menu.pulse(9,1,0.25f,1.5f);
		
		menu.setPCol(dm.difficulty);
		menuSound();
		menu.showLeft();
		if(difficulty == 8)
			menu.hideRight();
	}
	
	/// <summary>
	/// Maps controller button numbers to menu and play actions; nothing happens while ignoreInput
	/// is set.
	/// </summary>
	public void buttonPress(int i){
		if(ignoreInput)
			return;
		
		switch(i){ //these numbers need to match with the ones on the controller, duh

		// X makes players in edit mode, leaves credits, starts or selects in the main menu,
		// advances unlocks, returns after a tutorial, or restarts after a run.
		case 0://X
			if(edit)
				makePlayers();
			else if(menu.fromGame){
				menu.leaveCredits();
			}else{
				if(isPlaying())
					break;
				
				if(menuing && !menu.ending){//in the main menu
					if(GameObject.Find("lbIcon"))
						Destroy(GameObject.Find("lbIcon"));
					if(GameObject.Find("rbIcon"))
						Destroy(GameObject.Find("rbIcon"));
					if(dm.tutText.activeInHierarchy)
						dm.tutText.SetActive(false);
					
					if(!menu.titleFlash){//they're still in the splash screen
						menu.startGame();
					}else
						menu.buttonSelect();
				}
				else if(!menuing){//just ended and there's nothing important running
					if(menu.showingUnlocks){
						//cute unlock things
						menu.advanceUnlocks = true;
					}else if(menu.tutDone){ //finished the tutorial with no more stuff to unlock
						toMenu();
					}else{
						steam.setRestart(1);
						startGame(true);
					}
				}
			}
			break;
		// Left bumper moves left in menus: lowers volume, resolution or difficulty depending on
		// the open menu.
		case 1://lb
			if(menuing && menu.titleFlash && !menu.ending){
			if(menu.menuID == 1 || menu.menuID == 2 || menu.menuID == 3 || menu.menuID == 6 || menu.menuID == 7 || menu.menuID == 8){
				if(menu.menuID == 2){//in the options
					// Volume steps of 0.05, clamped at 0.
					if(menu.curSel == 0){//center portion, music
						menu.pulse(21, 1, 0.25f, 1);
						menu.SetMVol(Mathf.Max(0f, mVol - 0.05f));
					}
					if(menu.curSel == 1){
						menu.pulse(21, 1, 0.25f, 1);
						menu.SetFXVol(Mathf.Max(0f, sfxVol - 0.05f));
					}
				}else if(menu.menuID == 7){ //resolution stuff
					menuSound();
					menu.pulse(23, 1, 0.25f, 1);
					if(menu.curSel == 0){
						menu.ChangeResVal(-1);
						var s = Screen.resolutions[menu.resVal].width+" X "+ Screen.resolutions[menu.resVal].height;
						menu.resolution.text = s;
						menu.pulse(24, 1, 0.25f, 1);
					}else if(menu.curSel == 1){
						menu.isFullscreen = !menu.isFullscreen;
						if(menu.isFullscreen)
							menu.windowed.text = "FULLSCREEN";
						else
							menu.windowed.text = "WINDOWED";
						menu.pulse(25, 1, 0.25f, 1);
					}
				}else if(menu.menuID == 8){
					//in top score display, press left
					if(difficulty == 1)
						return;
					menu.curLeaderboardPosition = 0;
					menu.leaderboardAdder = 0;
					difficulty--;
					menu.diff.color = menu.cols[dm.difficulty];
					menu.loadHS();
					menuSound();
					menu.leaderboardCalc();
				}
				else{
					if(difficulty > 0){
						if(menu.curSel == 0 || menu.menuID == 1 || menu.menuID == 8){
							if(menu.menuID == 1 && difficulty == 1)
								break;
							// Stepping down to 0 hides the play menu and turns off co-op and
							// passive.
							if(difficulty == 1){
								menu.hidePM();
								if(dm.steam.getLockNum() < 1){
									menu.curSel = 1;
								}
								if(coop)
									menu.CoOpToggle(true);
								if(solo)
									menu.passiveToggle(true);
							}
							difficulty--;
							if(difficulty == 7){
								menu.toggelCol(true);
								if(dm.steam.getLockNum() > 4)
									menu.CreatePassiveIcon(); //systems flavor text
							}
							// Co-op and passive are turned off when the new difficulty is beyond
							// the unlocked count.
							if(difficulty > dm.steam.getLockNum()){
								if(coop)
									menu.CoOpToggle(true);
								if(solo)
									menu.passiveToggle(true);
							}
							menu.diff.color = menu.cols[dm.difficulty];
							menu.loadHS();
							menu.pulse(0, 0.75f, 0.75f, 1.5f);
							menu.pulse(2,1,0.25f,1.5f);
							
							menu.pulse(7, 0.75f, 0.75f, 1.5f);
							menu.pulse(9,1,0.25f,1.5f);
							
							menu.setPCol(dm.difficulty);
							menuSound();
							if(menu.menuID == 1 && difficulty == 7) //hide the HS in menu ID 1 in this case
								menu.hideColHS();
							if(menu.menuID == 6)//update the leaderboard data, on the play menu 
								menu.ptChange(1);
							menu.showRight();
							if(difficulty == 0)
								menu.hideLeft();
						}
					}
				}
			}}
			break;
		// Right bumper mirrors the left one: raises volume, resolution or difficulty.
		case 2://rb
			if(menuing && menu.titleFlash && !menu.ending){
			if(menu.menuID == 1 || menu.menuID == 2 || menu.menuID == 3 || menu.menuID == 6 || menu.menuID == 7 || menu.menuID == 8){
				if(menu.menuID == 2){//in the options
					if(menu.curSel == 0){
						menu.pulse(20, 1, 0.25f, 1);
						menu.SetMVol(Mathf.Min(1f, mVol + 0.05f));
					}
					if(menu.curSel == 1){
						menu.pulse(20, 1, 0.25f, 1);
						menu.SetFXVol(Mathf.Min(1f, sfxVol + 0.05f));
					}
				}else if(menu.menuID == 7){ //resolution stuff
					menuSound();
					menu.pulse(22, 1, 0.25f, 1);
					if(menu.curSel == 0){
						menu.ChangeResVal(1);
						var s = Screen.resolutions[menu.resVal].width+" X "+ Screen.resolutions[menu.resVal].height;
						menu.resolution.text = s;
						menu.pulse(24, 1, 0.25f, 1);
					}else if(menu.curSel == 1){
						menu.isFullscreen = !menu.isFullscreen;
						if(menu.isFullscreen)
							menu.windowed.text = "FULLSCREEN";
						else
							menu.windowed.text = "WINDOWED";
						menu.pulse(25, 1, 0.25f, 1);
					}
				}else if(menu.menuID == 8){
					//in top score display, press right
					if(difficulty == 7)
						return;
					menu.curLeaderboardPosition = 0;
					menu.leaderboardAdder = 0;
					difficulty++;
					menu.diff.color = menu.cols[dm.difficulty];
					menu.loadHS();
					menuSound();
					menu.leaderboardCalc();
				}
				else{
					// Upper limit is the last entry of diffNames.
					if(difficulty < menu.diffNames.Length-1){
						if(menu.curSel == 0 || difficulty == 0 || menu.menuID == 1){
							if(menu.menuID == 6 && difficulty == 7)//in the parllel track
								break;
							if(difficulty == 0){
								menu.showPM();
								menu.ResetSel();
							}
							
							difficulty++;
							// Reaching 8 switches to the colosseum layout; passive is dropped, and
							// co-op too if the colosseum is locked.
							if(difficulty == 8){
								menu.toggelCol(false);
								menu.RemovePassiveIcon();
								if(solo)
									menu.passiveToggle(true);
								if(!menu.ColosseumUnlocked() && coop)
									menu.CoOpToggle(true);
							}
							if(difficulty > dm.steam.getLockNum()){
								if(coop)
									menu.CoOpToggle(true);
								if(solo)
									menu.passiveToggle(true);
							}
							menu.diff.color = menu.cols[dm.difficulty];
							menu.loadHS();
							menu.pulse(1, 0.75f, 0.75f, 1.5f);
							menu.pulse(2,1,0.25f,1.5f);
							
							menu.pulse(8, 0.75f, 0.75f, 1.5f);
							menu.pulse(9,1,0.25f,1.5f);
							
							menu.setPCol(dm.difficulty);
							menuSound();
							if(menu.menuID == 1 && difficulty == 8)
								menu.showColHS();
							if(menu.menuID == 6)//update the leaderboard data, on the play menu 
								menu.ptChange(2);
							menu.showLeft();
							if(difficulty == 8) //revealing brain enching shapes
								menu.hideRight();
						}
					}
				}
			}}
			break;
		// Y quits the application outside demo mode.
		case 3://Y
			if(demo)
				break;
			Debug.Log("Quitting");
			Application.Quit();
			break;
		case 4://start
			Application.OpenURL ("https://www.kickstarter.com/projects/studio/pixel-galaxy-enemies-arent-forever");
			break;
		case 5://select
			Application.OpenURL ("http://studio.example/pixelgalaxysteam.php");
			break;
		case 6://A
			menu.hideSplash();
			break;
		// Triggers rotate player 0; both are ignored while paused.
		case 7://lt//val here brings in the analog degree as well, rotate player 0 CCW (left)
			if(!isPaused)
				rotatePlayer(0, false);
			break;
		case 8://rt//val here brings in the analog degree as well, rotate player 0 CW (right)
			if(!isPaused)
				rotatePlayer(0, true);
			break;
		case 9://up
			break;
		// Up and down move the selection in menus up to 5 and 7, the colosseum list or the
		// leaderboard.
		case 10://rt
			if(menuing && menu.titleFlash && (menu.menuID <= 5 || menu.menuID == 7)){
				if(menu.menuID == 5)//in the colosseum menu, in box/wave select
					menu.colosseumUp();
				else if(menu.menuID == 1 && dm.difficulty == 8) //in the secondary play menu, in HS
					menu.hsColUp();
				else
					menu.selUp();
			}else if(menu.menuID == 8){
				menu.upLeaderboard();
			}
			break;
		case 11://dn
			if(menuing && menu.titleFlash && (menu.menuID <= 5 || menu.menuID == 7)){
				if(menu.menuID == 5)//in the colosseum menu, in box/wave select
					menu.colosseumDown();
				else if(menu.menuID == 1 && dm.difficulty == 8) //in the secondary play menu, in HS
					menu.hsColDown();
				else
					menu.selDown();
			}else if(menu.menuID == 8){
				menu.downLeaderboard();
			}
			break;
		case 12://lt2 //Player 2
			if(!isPaused)
				rotatePlayer(1, false);
			break;
		case 13://rt2 //Player 2
			if(!isPaused)
				rotatePlayer(1, true);
			break;
		// Toggles passive or co-op on the play menu when the difficulty allows it.
		case 14://u
			if(menuing && menu.titleFlash && menu.menuID == 3 && difficulty != 0 && difficulty != 8)
				menu.passiveToggle(false);
			else if(menuing && menu.menuID == 8)
				menu.passiveToggle(false);
			break;
		case 15://d
			if(menuing && menu.titleFlash && menu.menuID == 3 && difficulty != 0 && (difficulty == 8) == menu.ColosseumUnlocked())
				menu.CoOpToggle(false);
			else if(menuing && menu.menuID == 8)
				menu.CoOpToggle(false);
			break;
		}
	}
	
	/// <summary>
	/// A missing player index falls back to player 0; mimic bosses rotate along.
	/// </summary>
	public void rotatePlayer(int i, bool cw){
		steam.setRotate(1);
		if(players.Count > i){
		players[i].rotate(cw);
		}else if(players.Count > 0){
			players[0].rotate(cw);
		}
		
		rotateBoss(i, cw);
	}
	
	/// <summary>
	/// Each mimic boss copies rotation only for its matching player index and only while its box
	/// has no parent.
	/// </summary>
	public void rotateBoss(int i, bool cw){//this is really only here for the mimic to handle
		if(G_Waves.isMimic && wm.bossCount > 0){
			if(i == 0 && G_Waves.mimicBoss.me.box.parent == null)
				G_Waves.mimicBoss.rotate(cw);
			if(i == 1 && G_Waves.mimicBoss1.me.box.parent == null)
				G_Waves.mimicBoss1.rotate(cw);
		}
	}
	
	/// <summary>
	/// Effect indices into sfx and bossSounds are fixed; changing either array's order changes
	/// every sound below.
	/// </summary>
	public void playSound(){
		sound.PlayOneShot(sfx[num]);
		num = 0;
	}
	
	public void menuSound(){
		sound.PlayOneShot(sfx[4], 1.0f);
	}
	
	public void menuBackSound(){
		sound.PlayOneShot(sfx[2], 1.0f);
	}
	
	public void menuToggleOnSound(){
		sound.PlayOneShot(sfx[29], 1.0f);
	}
	
	public void menuToggleOffSound(){
		sound.PlayOneShot(sfx[30], 1.0f);
	}
	
	public void resetSound(){
		sound.PlayOneShot(sfx[37], 0.85f);
	}
	
	/// <summary>
	/// Picks index 0 to 4; the two ends are half as likely as the middle ones.
	/// </summary>
	public void collectSound(){
		sound.PlayOneShot(sfx[Mathf.RoundToInt(Random.value*4)], 1.0f);
	}
	
	public void collectCyanSound(){
		sound.PlayOneShot(sfx[5], 1.0f);
	}
	
	/// <summary>
	/// Type 6 or 60 to 69 picks from ten sounds; types 4, 7 and 8 pick index 17 or 21.
	/// </summary>
	public void explodeSound(int t){
		if(t == 6 || t/10 == 6){
			sound.PlayOneShot(sfx[6+Mathf.RoundToInt(Random.value*9)], 1.0f);
		}else if(t == 0 || t == 1){//Rando/Circler
			sound.PlayOneShot(sfx[15+Mathf.RoundToInt(Random.value*1)], 1f);
		}else if(t == 4 || t == 7 || t==8){
			sound.PlayOneShot(sfx[17+Mathf.RoundToInt(Random.value)*4], 1f);
		}else if(t == 2){
			sound.PlayOneShot(sfx[21+Mathf.RoundToInt(Random.value)*3], 1f);
		}else if(t == 3){
			sound.PlayOneShot(sfx[24+Mathf.RoundToInt(Random.value)*3], 1f);
		}else if(t == 5){ //slicer
			sound.PlayOneShot(sfx[27], 1.0f);
		}
	}
	
	public void friendExplosion(){
		// Integer Random.Range gives 0 to 5, so indices 49 to 54.
		int re = Mathf.RoundToInt(Random.Range(0, 6));
		sound.PlayOneShot(sfx[49+re], 1.5f);
	}
	
	public void playerExplodeSound(){
		sound.PlayOneShot(sfx[28], 1.0f);
	}
	
	public void dink(){
		sound.PlayOneShot(sfx[29+Mathf.RoundToInt(Random.value*2)], 1.0f);
	}
	
	public void hiScoreSound(){
		sound.PlayOneShot(sfx[33],1f);
	}
	
	public void bossWarning(){
		sound.PlayOneShot(sfx[34],1f);
	}
	
	public void bossCharge(){
		sound.PlayOneShot(sfx[42],1f);
	}
	
	public void bossExplode(){
		sound.PlayOneShot(sfx[40+Mathf.RoundToInt(Random.value)*1], 1f);
	}
	
	public void bossShot(int i){ //either plays the bulletsound or the sonar sound
		if(i == 0){
			sound.PlayOneShot(bossSounds[0],0.5f);
		}else if(i == 4){
			sonarPing();
		}
	}
	
	public void chargeSfx(int i){ //boss charge stuff
		if(i == 0 || i == 5){
			sound.PlayOneShot(sfx[45+Mathf.RoundToInt(Random.value)*3],0.5f); //beamer(0) and slicer(5)
		}else if(i == 1){//spiral
			playBossSound(26);
		}else if(i == 2){ //disease
			sound.PlayOneShot(bossSounds[Mathf.RoundToInt(Random.value*4)+28],1f);
		}else if(i == 3){ //sonar
			playBossSound(25);
		}else if(i == 4){ //stereo
			playBossSound(20);
		}else if(i == 5){ //Framework
			playBossSound(10);
		}
	}
	
	public void shootBullet(){
		bulletSound.PlayOneShot(sfx[43+Mathf.RoundToInt(Random.value)*1],0.2f);
	}
	
	public void playerShootBullet(){
		bulletSound.PlayOneShot(sfx[58+Mathf.RoundToInt(Random.value)*2],0.2f);
	}
	
	public void frameworkSound(){
		sound.PlayOneShot(bossSounds[Mathf.RoundToInt(Random.value*3)+12],0.5f);
	}
	
	public void sonarPing(){
		sound.PlayOneShot(bossSounds[Mathf.RoundToInt(Random.value*1)+22],1f);
	}
	
	public void diseaseSound(int i){ //beginning, loop, end sounds for the disease
		if(i == 0){
			sound.PlayOneShot(bossSounds[Mathf.RoundToInt(Random.value*2)+6],1f);
		}
	}
	
	/// <summary>
	/// Only the first call in a frame plays; the others return until LateUpdate clears lfired.
	/// </summary>
	public void laserSound(int i){
		if(lfired)
			return;
		lfired = true;
		if(i == 0){ //beams but same for other beams
			sound.PlayOneShot(sfx[35],0.25f);
		}else if(i == 1){ //spiral bullet
			playBossSound(3);
		}else if(i == 2){
			playBossSound(16);
		}else if(i == 3){
			playBossSound(24);
		}else if(i == 4){
			playBossSound(19);
		}else if(i == 5){
			playBossSound(27);
		}
	}
	
	public void lChargeSound(int i){
		if(lcfired)
			return;
		lcfired = true;
		if(i == 0){
			sound.PlayOneShot(sfx[36],1f);
		}else if(i == 1){ //spiral bullet
			playBossSound(24);
		}else if(i == 2){ //disease bullet
			sound.PlayOneShot(bossSounds[Mathf.RoundToInt(Random.value*4)+28],1f);
		}
	}
	
	public void milkySound(){
		sound.PlayOneShot(sfx[38], 1f);
	}
	
	public void rotateSound(){
		sound.PlayOneShot(sfx[39], 1f);
	}
	
	public void slowDown(){
		sound.PlayOneShot(sfx[57], 1.5f);
	}
	
	public void speedUp(){
		sound.PlayOneShot(sfx[56], 1.5f);
	}
	
	/// <summary>
	/// Index 21 plays at 0.8 volume, every other index at 2.
	/// </summary>
	public void playBossSound(int i){
		if(i == 21)
			sound.PlayOneShot(bossSounds[i],0.8f);
		else
			sound.PlayOneShot(bossSounds[i],2f);
	}
	
	/// <summary>
	/// Runs after every Update, so all laser calls in the same frame share one sound.
	/// </summary>
	void LateUpdate(){
		lcfired = false;
		lfired = false;
	}
}
