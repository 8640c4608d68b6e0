/*
 * Reads keyboard, gamepad and typed text each frame and turns them into calls on the DungeonMaster
 * `dm` and the PlayerMovement list `p`. Start picks one set of axis and button names through
 * setInputStrings. Update then works in a fixed order: hidden reset keys, typed codes, per-player
 * movement, slow-down keys, menu navigation through the Cooldown coroutine, pad buttons and
 * edge-detected triggers, digit entry, and last the editor and music keys. The cooldown flag is
 * shared by every navigation source, so keys and sticks together give at most one menu step per
 * 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InputHandler : MonoBehaviour {

    /// <summary>
    /// p[0] is moved by player-0 input and p[1] by player-1 input; Update calls getInputsForPlayer
    /// once per entry, so entries past index 1 get no movement.
    /// </summary>
    public List<PlayerMovement> p;
	public DungeonMaster dm;
    public TextMesh db;

	private Player[] players;
	private float t;
	private Vector2 v, touchPos;
	private bool touchDown,  cooldown;

    private string code;

    /// <summary>
    /// Trigger latches: each is set once its trigger axis drops to 0.1 or below and cleared when a
    /// press at 0.5 or above is reported, so one pull gives one buttonPress. They start false, so a
    /// trigger must be seen released once before it can fire.
    /// </summary>
    private bool P1LT, P1RT, P2LT, P2RT;

    // P1
    private string aButton0, bButton0, xButton0, yButton0, startButton0, backButton0, rBump0, lBump0, rTrig0, lTrig0;
    /// <summary>
    /// Paired by index with horizontals0; setInputStrings always gives the two arrays the same
    /// length, which Update and getInputsForPlayer rely on when they index both with one counter.
    /// </summary>
    private string[] verticals0, horizontals0;

//P2
    private string aButton1, bButton1, xButton1, yButton1, startButton1, backButton1, rBump1, lBump1, rTrig1, lTrig1;
    private string[] verticals1, horizontals1;

	// Use this for initialization
	void Start () {
		
		code = string.Empty;
		touchPos = new Vector2();

		players = new Player[5];

		players[0] = new Player(0u, 1u);
		for(int i = 1; i < 5; i++){
            players[i] = new Player();
		}

        // Start selects set 1, and these names stay in place unless setInputStrings runs again.
        setInputStrings(1);
	}

    void checkCodes() {

        code += Input.inputString; //gets only last few unless we accumulate
        // Caps the buffer at the last 20 characters, which still holds either code (17 and 15
        // characters); after 25 typed characters only the final 20 remain.
        if (code.Length > 20) code = code.Substring(code.Length - 20);

        if (code.Contains("everythingispixel")) {
            // Clearing the buffer on a match stops the same code from firing again on the
            // following frames.
            code = string.Empty;
            dm.menu.tempUnlockAll();
            dm.resetSound();
        }
        if (code.Contains("colorsofthewind")) {
            code = string.Empty;
            dm.allTheColors = true;
        }

    }

    /// <summary>
    /// Fills the P1 and P2 button, trigger and axis name fields for one input set: id 0 uses two
    /// stick axes per player and id 1 uses three, while any other id leaves the fields untouched.
    /// Each branch first assigns default names and then overwrites some of them when the connected
    /// pad name matches, checking joystick slots 0 and 1 separately for P1 and P2. Every name must
    /// exist in the project's input settings, because Input.GetAxis and GetButtonDown throw on
    /// undefined names.
    /// </summary>
    void setInputStrings(int id) {

        string[] joysticks = Input.GetJoystickNames();

        if (id == 0) {
            bool foundOne = false;

            // The length check guards the index, so with no pad connected the default names are
            // kept.
            if (joysticks.Length > 0) {
                foundOne = joysticks[0] == "Microsoft X360Controller";
                Debug.Log("Controller 1: " + joysticks[0] + " : " + foundOne);
            }

//    P1
            
            aButton0 = "xbox AM";
            bButton0 = "xbox BM";
            xButton0 = "xbox XM";
            yButton0 = "xbox YM";
            startButton0 = "xbox startM";
            backButton0 = "xbox backM";
            rBump0 = "xbox RBM";
            lBump0 = "xbox LBM";
            rTrig0 = "mRT P1";
            lTrig0 = "mLT P1";
            verticals0 = new string[] { "Vertical 1M", "Vertical 2M" };
            horizontals0 = new string[] { "Horizontal 1M", "Horizontal 2M" };
            if (foundOne) {
                aButton0 = "macOne A P1";
                bButton0 = "macOne B P1";
                xButton0 = "macOne X P1";
                yButton0 = "macOne Y P1";
                startButton0 = "macOne start P1";
                backButton0 = "macOne back P1";
                lBump0 = "macOne LB P1";
                rBump0 = "macOne RB P1";
                lTrig0 = "m1LT P1";
                rTrig0 = "m1RT P1";
            }

            // P2
            foundOne = false;
            if(joysticks.Length > 1) {
                foundOne = joysticks[1] == "Microsoft X360Controller";
                Debug.Log("Controller 2: " + joysticks[1] + " : " + foundOne);
            }

            aButton1 = "Mac xA P2";
            bButton1 = "Mac xB P2";
            xButton1 = "Mac xX P2";
            yButton1 = "Mac xY P2";
            startButton1 = "Mac xStart P2";
            backButton1 = "Mac xBack P2";
            lBump1 = "Mac xLB P2";
            rBump1 = "Mac xRB P2";
            lTrig1 = "mLT P2";
            rTrig1 = "mRT P2";
            verticals1 = new string[] { "V1 Mac P2", "V2 Mac P2" };
            horizontals1 = new string[] { "H1 Mac P2", "H2 Mac P2" };
            if (foundOne) {
                aButton1 = "macOne A P2";
                bButton1 = "macOne B P2";
                xButton1 = "macOne X P2";
                yButton1 = "macOne Y P2";
                startButton1 = "macOne start P2";
                backButton1 = "macOne back P2";
                lBump1 = "macOne LB P2";
                rBump1 = "macOne RB P2";
                rTrig1 = "m1RT P2";
                lTrig1 = "m1LT P2";
            }


        } else if (id == 1) { // wind 
            bool foundOne = false;
            Debug.Log(SystemInfo.operatingSystem);
            // The pad name is checked only when the OS string matches, so on any other system the
            // default names stay.
            if (SystemInfo.operatingSystem.Contains("6.3.10")){ // is win10?             
                if (joysticks.Length > 0) {
                    foundOne = joysticks[0].Contains("Xbox One") || joysticks[0].Contains("XBOX One");
                Debug.Log("Controller 1: " + joysticks[0] + " : " + foundOne);
                }
            }

            //    P1
            aButton0 = "xbox A";
            bButton0 = "xbox B";
            xButton0 = "xbox X";
            yButton0 = "xbox Y";
            startButton0 = "xbox start";
            backButton0 = "xbox back";
            rBump0 = "xbox RB";
            lBump0 = "xbox LB";
            rTrig0 = "xRT P1";
            lTrig0 = "xLT P1";
            verticals0 = new string[] { "Vertical 1W", "Vertical 2W", "Vertical 3W" };
            horizontals0 = new string[] { "Horizontal 1W", "Horizontal 2W", "Horizontal 3W" };
            // For a matching pad only the triggers and the second and third stick axes change; the
            // buttons and the first axis keep their default names.
            if (foundOne) {
                rTrig0 = "win10OneP1 RT";
                lTrig0 = "win10OneP1 LT";
                verticals0 = new string[] { "Vertical 1W", "win10OneP1 V2", "win10OneP1 V3" };
                horizontals0 = new string[] { "Horizontal 1W", "win10OneP1 H2", "win10OneP1 H3" };
            }

            // ------- P2
            foundOne = false;
            if (SystemInfo.operatingSystem.Contains("6.3.10")){ // is win10?             
                if(joysticks.Length > 1) {
                    foundOne = joysticks[1].Contains("Xbox One") || joysticks[1].Contains("XBOX One");
                    Debug.Log("Controller 2: " + joysticks[1] + " : " + foundOne);
                }
            }
            
        
            aButton1 = "xA P2";
            bButton1 = "xB P2";
            xButton1 = "xX P2";
            yButton1 = "xY P2";
            startButton1 = "xStart P2";
            backButton1 = "xBack P2";
            lBump1 = "xLB P2";
            rBump1 = "xRB P2";
            rTrig1 = "xRT P2";
            lTrig1 = "xLT P2";
            verticals1 = new string[] { "V1 Windows P2", "V2 Windows P2", "V3 Windows P2" };
            horizontals1 = new string[] { "H1 Windows P2", "H2 Windows P2", "H3 Windows P2" };
            if (foundOne) {
                rTrig1 = "win10OneP2 RT";
                lTrig1 = "win10OneP2 LT";
                verticals1 = new string[] { "V1 Windows P2", "win10OneP2 V2", "win10OneP2 V3" };
                horizontals1 = new string[] { "H1 Windows P2", "win10OneP2 H2", "win10OneP2 H3" };
            }
            
        }
    }

    /// <summary>
    /// Builds a movement vector v for player slot i and hands it to p[i]. It sums every configured
    /// stick axis pair plus the keyboard directions, zeroes the result inside the dead zone and
    /// calls cowardMove or move. v is not clamped, so a full stick plus an arrow key in the same
    /// direction gives a length of 2. Slot 0 takes arrows only in co-op and arrows or WASD in solo,
    /// slot 1 takes WASD, so two players can share one keyboard; other indexes do nothing.
    /// </summary>
    public void getInputsForPlayer(int i) {
        v = Vector2.zero;
        switch (i) {
        case 0:
            if (dm.coop) {

                for (int j = 0; j < verticals0.Length; j++) {
                    v += Vector2.up * Input.GetAxis(verticals0[j]) + Vector2.right * Input.GetAxis(horizontals0[j]);
                }
                if (Input.GetKey (KeyCode.UpArrow)){
                    v += Vector2.up;
                }
                if (Input.GetKey (KeyCode.DownArrow)){
                    v -= Vector2.up;
                }
                if (Input.GetKey (KeyCode.LeftArrow)){
                    v -= Vector2.right;
                }
                if (Input.GetKey (KeyCode.RightArrow)){
                    v += Vector2.right;
                }


                // 0.0225 is 0.15 squared, so any input shorter than 0.15 counts as none; for
                // example (0.1, 0.1) has a squared length of 0.02 and becomes zero.
                if (v.sqrMagnitude < 0.0225f) { // deadzone
                    v = Vector2.zero;
                }
                // p may hold fewer entries than there are slots; the Count check skips the move
                // call rather than indexing past the end.
                if (p.Count > 0) {
                    if (G_Waves.isCoward) {
                        // cowCount % 4 passes only the remainder, so a count of 6 gives 2.
                        p[0].cowardMove(v, G_Waves.cowCount % 4);
                    } else {
                        p[0].move(v);
                    }
                }


                // moved to co-op only
                if (Input.GetKeyDown(KeyCode.Comma)){ // p1
					dm.rotatePlayer(0, false);
				}
				
				if (Input.GetKeyDown(KeyCode.Period)){
					dm.rotatePlayer(0, true);
				}


            } else { // solo
                // Solo adds WASD alongside the arrows, and Z/X alongside Comma/Period for
                // rotation.
                for (int j = 0; j < verticals0.Length; j++) {
                    v += Vector2.up * Input.GetAxis(verticals0[j]) + Vector2.right * Input.GetAxis(horizontals0[j]);
                }
                if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)){
                    v += Vector2.up;
                }
                if (Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.S)) {
                    v -= Vector2.up;
                }
                if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {
                    v -= Vector2.right;
                }
                if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
                    v += Vector2.right;
                }


                if (v.sqrMagnitude < 0.0225f) { // deadzone
                    v = Vector2.zero;
                }
                if (p.Count > 0) {
                    if (G_Waves.isCoward) {
                        p[0].cowardMove(v, G_Waves.cowCount % 4);
                    } else {
                        p[0].move(v);
                    }
                }
                if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.Comma)){ // p1
                    dm.rotatePlayer(0, false);
                }

                if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Period)){
                    dm.rotatePlayer(0, true);
                }
            }
            break;

        case 1:


            // Relies on verticals1 and horizontals1 having equal lengths, as setInputStrings sets
            // them.
            for (int j = 0; j < verticals1.Length; j++) {
                v += Vector2.up * Input.GetAxis(verticals1[j]) + Vector2.right * Input.GetAxis(horizontals1[j]);
            }
            if (Input.GetKey(KeyCode.W)){
                v += Vector2.up;
            }
            if (Input.GetKey(KeyCode.S)){
                v -= Vector2.up;
            }
            if (Input.GetKey(KeyCode.A)){
                v -= Vector2.right;
            }
            if (Input.GetKey(KeyCode.D)){
                v += Vector2.right;
            }
            

			if (v.sqrMagnitude < 0.0225f) { // deadzone
				v = Vector2.zero;
			}
            if (p.Count > 1) {
                if (G_Waves.isCoward) {
                    p[1].cowardMove(v, G_Waves.cowCount % 4);
                } else {
                    p[1].move(v);
                }
            }
            // Player 2 rotates with BackQuote and Alpha1, keys that the colour switch and digit
            // entry in Update also read when those are active.
            if (Input.GetKeyDown(KeyCode.BackQuote)){ // p2
				dm.rotatePlayer(1, false);
			}
			
			if (Input.GetKeyDown(KeyCode.Alpha1)){
				dm.rotatePlayer(1, true);
			}
            break;

        default: // none
            
		
            break;
        

		
		}

		

		
	}

	// Update is called once per frame
	void Update () {
        // Shift+P wipes saved preferences and asks dm.dat and dm.menu to reset; DeleteAll runs
        // after the two SetInt calls, so it removes those keys as well.
        if (Input.GetKeyDown(KeyCode.P)) {
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
                Debug.Log("resetting all playerprefs");
                PlayerPrefs.SetInt("FinishedFirstTut", 0);
                PlayerPrefs.SetInt("FinishedSecondTut", 0);
                PlayerPrefs.DeleteAll();
                dm.dat.resetData();
                dm.menu.resetScores();
                Debug.Log(Application.dataPath);

            }
        }
        if (Input.GetKeyDown(KeyCode.K)) {
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
                Debug.Log("reset steam things");
                dm.steam.resetMe();
            }
        }
        checkCodes();
        // One movement pass per PlayerMovement entry; slot numbers follow list order.
        for (int i = 0; i < p.Count; i++) {
            getInputsForPlayer(i);
        }
        
        //localthingyo
        if (dm.solo && dm.players.Count > 0) {
            if (!dm.coop) {
                if (Input.GetKeyDown(KeyCode.RightShift) || Input.GetKeyDown(KeyCode.LeftShift)) {
                    dm.players[0].slow();
                }
                if (Input.GetKeyUp(KeyCode.RightShift) || Input.GetKeyUp(KeyCode.LeftShift)) {
                    dm.players[0].unslow();
                }
            } else {
                if (Input.GetKeyDown(KeyCode.RightShift)) {
                    dm.players[1].slow();
                }
                if (Input.GetKeyUp(KeyCode.RightShift)) {
                    dm.players[1].unslow();
                }
                if (Input.GetKeyDown(KeyCode.LeftShift)) {
                    dm.players[0].slow();
                }
                if (Input.GetKeyUp(KeyCode.LeftShift)) {
                    dm.players[0].unslow();
                }
            }
        }


        // Menu navigation: each held direction calls dm.buttonPress through Cooldown.
        // StartCoroutine runs Cooldown up to its first yield at once, so the first match sets
        // cooldown and later checks in the same frame are skipped. When several directions are
        // held, right (2) therefore wins over left (1), up (10) and down (11). These checks have
        // no play-state guard.
        if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)){
			if (!cooldown) StartCoroutine(Cooldown(2));
		}
	
		if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)){
			if (!cooldown) StartCoroutine(Cooldown(1));
		}

		if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)){
			if (!cooldown) StartCoroutine(Cooldown(10));
		}

		if (Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.S)){
			if (!cooldown) StartCoroutine(Cooldown(11));
		}
		// Z and X send 14 and 15 on every key-down without the cooldown, and in solo the same keys
		// also rotate player 0 in getInputsForPlayer.
		if (Input.GetKeyDown (KeyCode.Z)){
			dm.buttonPress(14);
		}
		if (Input.GetKeyDown (KeyCode.X)){
			dm.buttonPress(15);
		}
        // Stick navigation runs only outside play, so in play the sticks only steer players. Half
        // deflection (0.5) counts as a press. The P2 checks run only when more than one joystick
        // name is reported, and they index horizontals1 with the same j, which works because both
        // sets have equal lengths.
        if (!dm.isPlaying()) {
            for (int j = 0; j < horizontals0.Length; j++) {
                if (Input.GetAxis(horizontals0[j]) >= 0.5f) {
                    if (!cooldown) StartCoroutine(Cooldown(2));
                }

                if (Input.GetAxis(horizontals0[j]) <= -0.5f) {
                    if (!cooldown) StartCoroutine(Cooldown(1));
                }

                if (Input.GetAxis(verticals0[j]) >= 0.5f) {
                    if (!cooldown) StartCoroutine(Cooldown(10));
                }

                if (Input.GetAxis(verticals0[j]) <= -0.5f) {
                    if (!cooldown) StartCoroutine(Cooldown(11));
                }

                if (Input.GetJoystickNames().Length > 1) {
                    if (Input.GetAxis(horizontals1[j]) >= 0.5f) {
                        if (!cooldown) StartCoroutine(Cooldown(2));
                    }

                    if (Input.GetAxis(horizontals1[j]) <= -0.5f) {
                        if (!cooldown) StartCoroutine(Cooldown(1));
                    }

                    if (Input.GetAxis(verticals1[j]) >= 0.5f) {
                        if (!cooldown) StartCoroutine(Cooldown(10));
                    }

                    if (Input.GetAxis(verticals1[j]) <= -0.5f) {
                        if (!cooldown) StartCoroutine(Cooldown(11));
                    }
                }
            }
        }

        
        // A confirms (buttonPress 0) or unpauses; in solo outside menus the same press also slows
        // p[0] until the button is released.
        if (Input.GetButtonDown(aButton0)) {
			if (dm.isPlaying() && dm.isPaused){
				dm.Pause();
			} else{
				dm.buttonPress (0);
			}
		}

        if (Input.GetButtonDown(aButton0) && dm.solo && !dm.menuing) { //localthingyo
            p[0].slow();
        }
        if (Input.GetButtonUp(aButton0) && dm.solo && !dm.menuing) { //localthingyo
            p[0].unslow();
        }
		
		if (Input.GetButtonDown(xButton0)){
			dm.buttonPress (15);
		}
		if (Input.GetButtonDown(yButton0)){
			dm.buttonPress (14);
		}
		
		// Player 1's bumpers send 7 and 8, the same codes its triggers send further down; player 2
		// uses 12 and 13 for both.
		if (Input.GetButtonDown(lBump0)){
			dm.buttonPress (7);
		}
		if (Input.GetButtonDown(rBump0)){
			dm.buttonPress (8);
		}
		
		// While unlocks are shown, start, back and B only set advanceUnlocks, and this takes
		// priority over pause and menu actions.
		if (Input.GetButtonDown(startButton0)){
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true; 
            } else if (dm.isPlaying()){
				dm.Pause();
			} else {
				dm.buttonPress (0);
			}
		}
		if (Input.GetButtonDown (backButton0)){
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true;
            } else if (dm.isPlaying()){
				dm.Pause();
			} else {
				dm.toMenu();
			}
		}
		// B never pauses: it goes to the menu only when the game is paused or not playing.
		if (Input.GetButtonDown (bButton0)){
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true;
            } else if (dm.isPaused || !dm.isPlaying()){
                dm.toMenu();
            }
		}

        if (Input.GetButtonDown(aButton1)) {
            if (dm.isPlaying() && dm.isPaused) {
                dm.Pause();
            } else{
                dm.buttonPress (0);
            }
        }
        if (Input.GetButtonDown(xButton1)) {
            dm.buttonPress(15);
        }
        if (Input.GetButtonDown(yButton1)) {
            dm.buttonPress(14);
        }

        if (Input.GetButtonDown(lBump1)) {
            dm.buttonPress(12);
        }
        if (Input.GetButtonDown(rBump1)) {
            dm.buttonPress(13);
        }
        if (Input.GetButtonDown(aButton1) && dm.solo && !dm.menuing && p.Count > 1) { //localthingyo
            p[1].slow();
        }
        if (Input.GetButtonUp(aButton1) && dm.solo && !dm.menuing && p.Count > 1) { //localthingyo
            p[1].unslow();
        }
        if (Input.GetButtonDown(startButton1)) {
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true; 
            } else if (dm.isPlaying()){
                dm.Pause();
            } else {
                dm.buttonPress(0);
            }
        }
        if (Input.GetButtonDown(backButton1)) {
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true;
            } else if (dm.isPlaying()){
                dm.Pause();
            } else {
                dm.toMenu();
            }
        }
        if (Input.GetButtonDown(bButton1)) {
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true;
            } else if (dm.isPaused || !dm.isPlaying()){
                dm.toMenu();
            }
        }
        // Edge detection with hysteresis: a press fires once when the axis reaches 0.5, and the
        // latch reopens only at 0.1 or below. For example 0.0 rearms, 0.6 sends 7, 0.3 and then
        // 0.7 send nothing, and 0.05 rearms.
        if(Input.GetAxis(lTrig0) >= 0.5f && P1LT) {
            P1LT = false;
            dm.buttonPress(7);
        }

        if (Input.GetAxis(lTrig0) <= 0.1f) {
            P1LT = true;
        }
        if (Input.GetAxis(rTrig0) >= 0.5f && P1RT) {
            P1RT = false;
            dm.buttonPress(8);
        }

        if (Input.GetAxis(rTrig0) <= 0.1f) {
            P1RT = true;
        }

        if (Input.GetAxis(lTrig1) >= 0.5f && P2LT) {
            P2LT = false;
            dm.buttonPress(12);
        }

        if (Input.GetAxis(lTrig1) <= 0.1f) {
            P2LT = true;
        }
        if(Input.GetAxis(rTrig1) >= 0.5f && P2RT) {
            P2RT = false;
            dm.buttonPress(13);
        }

        if (Input.GetAxis(rTrig1) <= 0.1f) {
            P2RT = true;
        }

        // checkNums runs before the name-input return below, so digit entry is still read while a
        // name is being typed.
        checkNums();
        if (Input.GetKeyDown (KeyCode.Space)){
			if (dm.isPlaying() && dm.isPaused){
				dm.Pause();
			} else {
				dm.buttonPress (0);
			}
		}
		// Escape works in priority order: unlock screen, then paused (to menu), then playing
		// outside edit (pause), then edit (restart), otherwise menu.
		if (Input.GetKeyDown(KeyCode.Escape)){
            if (dm.menu.showingUnlocks) {
                dm.menu.advanceUnlocks = true;
            } else if (dm.isPaused){
                dm.toMenu();
            } else if (dm.isPlaying() && !dm.edit){
				dm.Pause();
			} else if (dm.edit){
                dm.restartGame();
			} else {
				dm.toMenu();
			}
		}
        // While name entry is active and not blocked, everything below is skipped, so typed
        // letters such as Q, M, T, U and Y don't trigger editor, timer or mute actions.
        if (dm.menu.inputName && !dm.menu.inputBlock) return;

		
		if (dm.edit){
			
			if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)){
				dm.summonWave();
			}
			
			
			
		}
		
		// U and Y use GetKey, so the hue moves by 1 on every frame the key is held.
		if (dm.edit || dm.allTheColors){ // editor controls (color, save/load, etc.)
            if (Input.GetKey(KeyCode.U)) {
                dm.plusHue(1);
            }
            if (Input.GetKey(KeyCode.Y)) {
                dm.minusHue(1);
            }
            if (Input.GetKeyDown(KeyCode.Tab)){
				dm.toggleColors();
			}
			// && binds tighter than ||, so Keypad0 switches colour in any mode, while BackQuote
			// does so only outside co-op.
			if (Input.GetKeyDown(KeyCode.Keypad0) || Input.GetKeyDown(KeyCode.BackQuote) && !dm.coop){
				dm.switchCol();
			} 
        }


        if (Input.GetKeyDown(KeyCode.C) && dm.edit) { // toggle another player
            dm.coop = !dm.coop;
        }
        if (dm.isPlaying() || dm.edit){
			if (Input.GetKeyDown(KeyCode.T)){
				dm.toggleTimer();
			}
		}
        // mu2 follows music's new mute state, and setMusicVolume(-80) is called on every M press,
        // whichever way the toggle went.
        if (Input.GetKeyDown(KeyCode.M)){
            dm.music.mute = !dm.music.mute;
            dm.mu2.mute = dm.music.mute;
            dm.setMusicVolume(-80);
        }

		if (dm.edit){
			if (Input.GetKeyDown(KeyCode.Q)){
				dm.toMenu();
			}
		}
	}

    /// <summary>
    /// Sets the shared cooldown flag before pressing, so checks later in the same frame see it,
    /// then clears it after 0.2 seconds. Holding a direction therefore repeats the press about five
    /// times a second.
    /// </summary>
    IEnumerator Cooldown(int i) {
        cooldown = true;
        dm.buttonPress(i);
        yield return new WaitForSeconds(0.2F);
        cooldown = false; 
        yield return null;
    }


    /// <summary>
    /// In edit mode, typed digits build dm.num in base 10: 4 gives 4, then 2 gives 42. t counts
    /// idle seconds and is reset by any key, digit or not. After more than one second with no key,
    /// dm.num is cleared on every frame until the next key. Outside edit mode t is neither advanced
    /// nor reset.
    /// </summary>
    void checkNums() {
        if (!dm.edit) return;

        if (Input.anyKeyDown){
            t = 0f;
            if (Input.GetKeyDown(KeyCode.Alpha0) || Input.GetKeyDown(KeyCode.Keypad0)){
                dm.num = dm.num * 10;
            }

            if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1)){
                dm.num = dm.num * 10 + 1;
            }

            if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2)){
                dm.num = dm.num * 10 + 2;
            }

            if (Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3)){
                dm.num = dm.num * 10 + 3;
            }

            if (Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4)){
                dm.num = dm.num * 10 + 4;
            }

            if (Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5)){
                dm.num = dm.num * 10 + 5;
            }

            if (Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6)){
                dm.num = dm.num * 10 + 6;
            }

            if (Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Keypad7)){
                dm.num = dm.num * 10 + 7;
            }

            if (Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Keypad8)){
                dm.num = dm.num * 10 + 8;
            }

            if (Input.GetKeyDown(KeyCode.Alpha9) || Input.GetKeyDown(KeyCode.Keypad9)){
                dm.num = dm.num * 10 + 9;
            }
            
        } else if (t > 1f){
            dm.num = 0;
        } else {
            t += Time.deltaTime;
        }
    }
}
