/*
 * Drives the menus and the screens around a run: the startup intro and title, the main, play,
 * score, options, graphics, colosseum, leaderboard and credits screens, the unlock and pause
 * overlays, and the results screen when a run ends. menuID records which screen is open, and input
 * handlers such as selUp, selDown, buttonSelect and returnToMain branch on it together with
 * curSel, the highlighted row. Most screens read and write shared state on dm, chiefly
 * dm.difficulty, dm.coop and dm.solo, and repaint themselves from cols[dm.difficulty] through
 * setPCol. Startup runs begin, then introAnimation, then shine, then OnBeat calls to changeCols
 * that reveal the menu. Runs start through flash, tutorialStart or colosseumStart, and results
 * come back through gameOverEnter.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class menuScript : MonoBehaviour
{
    public DungeonMaster dm;
    public Transform title;
    public SpriteRenderer titleSpr;
    /// <summary>
    /// Indexed by difficulty value (0 to 8 in this class) and, in the credits, by everyonesCols
    /// entries. Screens tint text, sprites and materials with cols[dm.difficulty], and bigCols
    /// supplies the matching endBG2 tint.
    /// </summary>
    public Color[] cols;
    public Color[] bigCols;
    /// <summary>
    /// Replaced in Start by eleven texture coordinates. creditRunner indexes it with
    /// everyonesCols[i], so every credit colour value must stay below 11.
    /// </summary>
    public Vector2[] gridCols;
    /// <summary>
    /// Holds the banner TextMeshes that NewHigh instantiates. BounceNews keeps running while this
    /// list is non-empty, and leaveGameOver destroys every entry and clears it.
    /// </summary>
    public List<TextMesh> newHighList = new List<TextMesh>();
    /// <summary>
    /// Holds both the banners and the score texts that SetNewHighCo highlights, so they all bounce
    /// together. leaveGameOver only clears this list: the score texts stay in the scene and only
    /// the banners are destroyed.
    /// </summary>
    public List<TextMesh> bouncers = new List<TextMesh>();
    public int[] diffCols;
    /// <summary>
    /// Indexed by difficulty value, like cols. The same array names the difficulty on the play
    /// menu, the leaderboard, the totals page and the colosseum rows.
    /// </summary>
    public string[] diffNames;
    public Sprite[] diffTitles;
    public TextMesh diff, diffH;
    public Renderer locked, lockedC, space, spaceC;
    public string[] modeNames;
    public string[] bossNames;
    /// <summary>
    /// Values set in this class: 0 main menu, 1 high scores, 2 options, 3 play menu, 4 score menu,
    /// 5 colosseum, 6 player totals, 7 graphics, 8 leaderboard, 9 credits. returnToMain dispatches
    /// on the same numbers. newDiff starts at -1, and tutCompleted sets it to the tutorial just
    /// finished.
    /// </summary>
    public int menuID, newDiff = -1;
    public GameObject menuGUI;
    /// <summary>
    /// Pooled Effects drawn as the cursor and the co-op or passive icons. A null field means the
    /// current screen has none, so screens that need a cursor create one with createMenuPlayer, and
    /// screens that hide it return it with dm.ePool.poolEff and null the field.
    /// </summary>
    public Effect menuPlayer, passiveIcon, coopIcon1, coopIcon2;
    public GameObject controls, mainM, wasd, arrs;
    public bool viewingControls = false;
    public Material[] menuMats;
    public TextMesh[] menuText;
    public SpriteRenderer[] menuSprites;
    public AudioClip shing, start, introSound, logoSound;
    /// <summary>
    /// titleFlash is true while the title and menu accept input and OnBeat animates them. intro
    /// covers the logo sequence, and ending covers the shrink-and-flash transition into a run.
    /// startGame picks its branch from these flags together with beginning.
    /// </summary>
    public bool titleFlash, ending, intro, gameOver, inputName;
    private bool beginning;
    /// <summary>
    /// Counts the beats of the title reveal. Values below 3 mean the menu GUI is not shown yet, and
    /// buttonSelect treats a value above 2 as a menu that is fully revealed.
    /// </summary>
    private int flashCount;

    public Transform logo, white;
    public Material whiteForFade;
    public Transform pixely, staticThing, colors;
    public Pulser[] pulsers;
    public Transform left, left2, right, right2;
    public GameObject play;
    /// <summary>
    /// Meaning depends on menuID. On the main menu 0 is Play and 1 to 3 are selections[0..2]. In
    /// options 0 to 3 map to selections[5..8]. On the score menu 1 to 3 are the three entries, and
    /// on the graphics screen 0 and 1 map to selections[9] and [10].
    /// </summary>
    public int curSel;
    /// <summary>
    /// Layout used here: 0 to 2 are the main or score-menu rows, 3 and 4 are the two tutorial rows
    /// of the play menu, 5 to 8 are the options rows, and 9 and 10 are the resolution and window
    /// rows.
    /// </summary>
    public TextMesh[] selections;
    public GameObject lockGraphic, Options;
    public GameObject OptSlider;
    public Effect slideKnob, slideBar;
    public TextMesh[] Percents;
    public float mVol, fxVol;
    public GameObject graphicsScreen, gArrows;
    public TextMesh resolution,windowed;
    /// <summary>
    /// Index into Screen.resolutions. ChangeResVal wraps it, GetCurrentResVal seeds it, and
    /// SaveGraphics applies it.
    /// </summary>
    public int resVal;
    public bool isFullscreen;
    public GameObject highScores;
    public TextMesh[] scoreVals;
    public GameObject miniHighScorePrefab;
    public Animator gameOverScreen;
    public TextMesh GO_Time, GO_Best, GO_PCol, GO_PDes, GO_Size;
    public TextMesh TimeHead, PColHead, PDesHead, SizeHead;
    public GameObject tutComplete;
    public TextMesh tutDiff;
    public bool tutFromMenu;
    public bool tutDone;
    public GameObject lvlComplete;
    public TextMesh lcNewMode, lcUnlock;
    public GameObject lcBG;
    public GameObject unlockScreen;
    public TextMesh[] unlockText;
    public GameObject[] unlockSections;
    /// <summary>
    /// showingUnlocks is true while ShowUnlockScreen runs. That coroutine waits until
    /// advanceUnlocks is set to true elsewhere, then clears both flags.
    /// </summary>
    public bool showingUnlocks, advanceUnlocks;
    public GameObject pauseScreen, pauseRush, pauseTime;
    public GameObject[] pauseButtons;
    public TextMesh[] pauseMainText, pauseSubText;
    public TextMesh[] mainCol, subCol;
    public Material endBG, endBG2;
    public SpriteRenderer[] endSpr;
    public string[] textCols;
    public GameObject normVis, demoVis;

    string playerName;
    int rank;
    /// <summary>
    /// Copies of the finished run's results. gameOverEnter captures them before comparing with
    /// stored records, so later changes on dm do not affect the comparison.
    /// </summary>
    float myScore,myRushTime;
    int myPC, myPD, myLS;
    public GameObject newHS;
    public Transform inputCursor;
    public int keystroke;
    public bool inputBlock;
    /// <summary>
    /// Set to Time.time only in demo builds when the results screen opens.
    /// </summary>
    public float timeInEnd;
    public bool kickstart;
    public GameObject splash2;
    /// <summary>
    /// Resting height of the title. shine raises the title until it reaches this height, and the
    /// skip paths snap it straight there.
    /// </summary>
    public float titleY;


    public GameObject playButtonsMain, playXButton, playMenuScore;
    public TextMesh playMenuBTScore;
    public TextMesh clearToUnlock;
    public TextMesh bestTimepm;
    public GameObject[] littleBoxes;
    public GameObject[] littleBlackBox,littleBlackBox2;
    public GameObject menuAbutton;
    public GameObject[] yButton,xButton,aButton,bButton;
    public GameObject tutorialButtons;

    public GameObject bossRushScore;
    public TextMesh[] bRScoreHeaders;
    public TextMesh[] bRScoreVals;
    public GameObject scoreMenu;
    public string[] namesOfBosses;
    public string[] sloganOfBosses;
    public int[] diffOfBosses;
    public float[] bossDevTimes;
    public TextMesh[] coloEndScreen;
    public TextMesh[] rushEndScreen;
    public TextMesh[] colosseumNameScrollBar;
    public TextMesh[] colosseumScoreScrollBar;
    public TextMesh colosseumCurName;
    public TextMesh colosseumCurSlogan;
    public TextMesh colosseumCurTime;
    public GameObject colosseumArrowUp;
    public GameObject colosseumArrowDown;
    public GameObject colosseumOther;
    public List<int> waveNumOfBosses = new List<int>();
    /// <summary>
    /// Boss indices (positions in waveNumOfBosses) listed in the order of the waves in row 19 of
    /// the waves array. SetColOrder builds it, and the colosseum list scrolls through it.
    /// </summary>
    public int[] colOrder;
    /// <summary>
    /// Scroll offset shared by the colosseum list and the colosseum high-score list. The centred
    /// row shows entry colosseumCol + 3, so the offset runs from -3, where the centre shows entry
    /// 0, up to the last entry minus 3.
    /// </summary>
    int colosseumCol;

    public GameObject hsColgui;
    public TextMesh[] hsColNameScrollBar;
    public TextMesh[] hsColScoreScrollBar;
    public TextMesh hsColCurName;
    public TextMesh hsColCurSlogan;
    public TextMesh hsColBestTime;
    public TextMesh hsColBestCoOpTime;
    public TextMesh hsColLowestRespawn;
    public GameObject hsColArrowUp;
    public GameObject hsColArrowDown;

    public GameObject playerTotalsGUI;
    public GameObject ptTotalTimes;
    public GameObject ptOtherTimes;
    public TextMesh[] ptVals;
    public TextMesh[] ptTotalVals;
    public TextMesh[] ptOtherColThings;
    public GameObject ptArrowLeft;
    public GameObject ptArrowRight;

    public GameObject leaderboardGUI;
    public GameObject[] players;
    public GameObject selectedPlayer;
    /// <summary>
    /// Resting y of each leaderboard row, captured in Start. It has ten slots, so players may hold
    /// at most ten rows.
    /// </summary>
    float[] yPos;
    public TextMesh[] playerRank;
    public TextMesh[] playerNameLeaderboard;
    public TextMesh[] playerHighscore;
    public TextMesh selectedPlayerRank;
    public TextMesh selectedPlayerName;
    public TextMesh selectedHighscore;
    public TextMesh leaderboardDif;
    public TextMesh leaderboardToggle;
    public TextMesh leaderboardGlobalName;
    public GameObject[] arrows;
    public GameObject PG_loading;
    /// <summary>
    /// curLeaderboardPosition is the highlighted row, 0 to 9. leaderboardAdder is the page offset
    /// and moves in steps of 10, so the highlighted entry's overall index is their sum.
    /// </summary>
    public int curLeaderboardPosition, leaderboardAdder;
    public bool global;

    public TextMesh[] miniPlayerRank;
    public TextMesh[] miniPlayerName;
    public TextMesh[] miniPlayerScore;
    public TextMesh miniRankOverRank;
    public GameObject yourRankGUI;
    /// <summary>
    /// Set by leaderboardCalc so that the next leaderBoardTextSetter pass also downloads and fills
    /// the small your-rank panel. It is cleared after one use.
    /// </summary>
    bool shouldUpdateMini;
    /// <summary>
    /// True only during the one-second colFlash before a colosseum run starts.
    /// </summary>
    public bool goingToGame;

    public TextMesh compNamesText, compTitlesText;
    /// <summary>
    /// Difficulty value used to colour each credit entry. It indexes cols and gridCols and sets
    /// dm.difToFlash.
    /// </summary>
    public int[] everyonesCols;
    public string[] compNames;
    /// <summary>
    /// Filled in Start in the same order as compNames. creditRunner reads the first nine entries of
    /// both.
    /// </summary>
    string[] compTitles;
    public GameObject scrollText;
    public TextMesh yourName;
    /// <summary>
    /// Set when the credits are opened from a finished run. leaveCredits and gameOverEnter use it
    /// to return to the results screen instead of the options screen.
    /// </summary>
    public bool fromGame;

    public Animator grid_MeshPart0, gridpixels, pgIntro;
    public Camera introCam;

    /// <summary>
    /// Prepares the lookups and defaults the other methods rely on: texture coordinates, keyboard
    /// prompt sprites when no controller is present, game-over header texts, leaderboard row
    /// heights, the colosseum order and the credit titles.
    /// </summary>
    void Start()
    {
        // Each entry is a texture coordinate in multiples of DungeonMaster.TexUnit, with v counted
        // down from the top of the texture.
        gridCols = new Vector2[] {
            new Vector2 (0,1-DungeonMaster.TexUnit),
            new Vector2 (0,1-DungeonMaster.TexUnit),
            new Vector2 (17*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (36*DungeonMaster.TexUnit,1-2*DungeonMaster.TexUnit),
            new Vector2 (9*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (30*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (29*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (27*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (1*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (24*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit),
            new Vector2 (13*DungeonMaster.TexUnit,1-DungeonMaster.TexUnit)
        };
        // Runs open on difficulty 1. launchPlayMenu overrides this to 0, the tutorial, while
        // nothing is unlocked yet.
        dm.difficulty = 1;
        // Without a controller, every A, B, X and Y prompt sprite is swapped for its keyboard key.
        // Each element of the four arrays needs a SpriteRenderer.
        if (!dm.ControllerConnected()) {
            Sprite kSpace = Resources.Load<Sprite>("keyboard_space");
            for (int i = 0; i < aButton.Length;i++) {
                aButton[i].GetComponent<SpriteRenderer>().sprite = kSpace;
            }
            Sprite kEsc = Resources.Load<Sprite>("keyboard_esc");
            for (int i = 0; i < bButton.Length; i++) {
                bButton[i].GetComponent<SpriteRenderer>().sprite = kEsc;
            }
            Sprite kX = Resources.Load<Sprite>("kx");
            for (int i = 0; i < xButton.Length; i++) {
                xButton[i].GetComponent<SpriteRenderer>().sprite = kX;
            }
            Sprite kZ = Resources.Load<Sprite>("kz");
            for (int i = 0; i < yButton.Length; i++) {
                yButton[i].GetComponent<SpriteRenderer>().sprite = kZ;
            }
        }


        // GameObject.Find only finds active objects, so M_GameOver must be active in the scene
        // when Start runs. The four headers are later resized and recoloured by gameOverEnter and
        // SetNewHighCo.
        TimeHead = GameObject.Find("M_GameOver").transform.FindChild("TIME").GetComponent<TextMesh>();
        PColHead = GameObject.Find("M_GameOver").transform.FindChild("PCol").GetComponent<TextMesh>();
        PDesHead = GameObject.Find("M_GameOver").transform.FindChild("PDest").GetComponent<TextMesh>();
        SizeHead = GameObject.Find("M_GameOver").transform.FindChild("ShipS").GetComponent<TextMesh>();

        // The loop writes yPos[i] for every player row, so more than ten rows would overrun this
        // ten-slot array.
        yPos = new float[10];
        for (int i = 0; i < players.Length;i++) {
            yPos[i] = players[i].transform.position.y;
        }

        // Needs waveNumOfBosses filled before Start, because each wave is turned into a boss index
        // with IndexOf.
        SetColOrder();

        compTitles = new string[]{
            "Exexutive Producer \n Creative Director",
            "Lead Programmer \n Effects Engineer",
            "Lead Game Designer\n Sound Engineer\n Composer",
            "Programmer\n Boss/Wave Designer",
            "Art Director\n Technical Artist",
            "Marketing Director\n Producer",
            "Programmer\n UI/UX Designer\n Wave Designer",
            "Programmer\n Boss/Wave Designer",
            "Programmer\n Boss/Wave Designer",
            "Wave Designer",
            "Wave Designer",
            "Wepons Designer",
            "Wave Designer",
            "Designer"
        };

        // Kept hidden until introAnimation enables it for the animated grid part of the intro.
        pgIntro.gameObject.SetActive(false);
    }

    /// <summary>
    /// Entry point for the full startup sequence. startGame and KSIntro can cut the sequence short
    /// later.
    /// </summary>
    public void begin()
    {
        StartCoroutine(introAnimation());
    }

    //WHITE WHITE WHITE
    public void setWhite(float alpha)
    {
        if (whiteForFade == null)
        {
            whiteForFade = white.GetComponent<Renderer>().material;
        }
        whiteForFade.SetColor("_Color", new Color(1, 1, 1, alpha));
    }
    /// <summary>
    /// Starts a fade without stopping earlier ones. Callers space their fades so they do not
    /// overlap, as introAnimation does.
    /// </summary>
    public void fadeWhite(float fromA, float toA, float time)
    {
        StartCoroutine(fadeWhiteCo(fromA, toA, time));
    }
    /// <summary>
    /// Linear fade: da is the change per second. For example, 0 to 1 over 0.45 s gives about 2.22
    /// per second. The final setWhite(toA) removes the overshoot of the last frame. With time 0 the
    /// loop never runs and only the final value is applied.
    /// </summary>
    IEnumerator fadeWhiteCo(float fromA, float toA, float time)
    {
        setWhite(fromA);
        float alpha = fromA;
        float da = (toA - fromA) / time;
        while (time > 0)
        {
            time -= Time.deltaTime;
            alpha += da * Time.deltaTime;
            setWhite(alpha);
            yield return null;
        }
        setWhite(toA);
    }

    /// <summary>
    /// Acts on whatever stage is showing. On the title it starts the selected run. During the logo
    /// intro it skips straight to the main menu. During the title rise it snaps the title into
    /// place.
    /// </summary>
    public void startGame()
    {
        if (titleFlash)
        {
            // ColosseumUnlocked is false for any difficulty other than 8, so the equality holds
            // for ordinary difficulties and blocks difficulty 8 unless a boss is unlocked.
            // Difficulty 3 with lock number 5 passes, and difficulty 6 with lock number 5 does
            // not.
            if (dm.difficulty <= dm.steam.getLockNum() && (dm.difficulty == 8) == ColosseumUnlocked())
            {
                StartCoroutine(flash());
            }
        }
        else if (intro)
        {
            // Undoes what introAnimation may have changed: it turns the main camera back on, stops
            // pending fades with StopAllCoroutines and clears the white overlay.
            dm.mainCam.gameObject.SetActive(true);
            StopAllCoroutines();
            setWhite(0);
            title.gameObject.SetActive(true);
            title.position = new Vector2(0, titleY);
            dm.sound.Stop();
            dm.switchMusic(0);
            titleFlash = true;
            intro = false;
            beginning = false;
            // flashCount 3 marks the reveal as finished, so later OnBeat calls do not replay it.
            flashCount = 3;
            logo.gameObject.SetActive(false);
            // Parks the intro effect transforms at x = 200, away from the visible area.
            pixely.position = new Vector3(200, 0, -5);
            colors.position = new Vector3(200, 0, -5);
            staticThing.position = new Vector3(200, 0, -5);
            // The intro animators are destroyed here, so introAnimation must not be started again
            // after a skip.
            Destroy(grid_MeshPart0.gameObject);
            Destroy(gridpixels.gameObject);
            Destroy(pgIntro.gameObject);
            toMainMenu();
        }
        else if (beginning)
        {
            StopAllCoroutines();
            title.gameObject.SetActive(true);
            title.position = new Vector2(0, titleY);
            dm.switchMusic(0);
            titleFlash = true;
            flashCount = 3;
            setActiveMenuGUI();

        }
    }
    /// <summary>
    /// Alternative start used with kickstart: it skips the logo, resets the effect pool, seeds
    /// cloud effects and runs shineKickStart. kickstart stays true, which keeps changeCols from
    /// opening the menu GUI and OnBeat from pulsing the cursor.
    /// </summary>
    public void KSIntro() {
        StopAllCoroutines();
        title.gameObject.SetActive(true);
        menuGUI.SetActive(false);
        title.position = new Vector2(0, titleY);
        dm.sound.Stop();
        dm.music.Stop();
        if (menuPlayer != null)
        {
            dm.ePool.poolEff(menuPlayer);
        }

        intro = false;
        beginning = false;
        // flashCount 0 lets OnBeat step through the reveal again once shineKickStart sets
        // titleFlash.
        flashCount = 0;
        logo.gameObject.SetActive(false);
        pixely.position = new Vector3(200, 0, -5);
        colors.position = new Vector3(200, 0, -5);
        staticThing.position = new Vector3(200, 0, -5);

        StartCoroutine(shineKickStart());
        kickstart = true;
        // The pool is cleared only if it was filled before. initBgColors and the spawns then
        // repopulate it.
        if (dm.ePool.filled)
        {
            dm.ePool.clear();
        }
        dm.ePool.initBgColors();
        dm.ePool.transitionColors();
        dm.ePool.spawnCloud(5, true);
        dm.ePool.spawnCloud(5, false);
        dm.ePool.spawnCloud(5, false);
        dm.ePool.spawnCloud(5, false);
    }
    /// <summary>
    /// Timeline from start: 0.5 s wait, then logo and logo sound; 5.4 s later a white fade-in; 0.5
    /// s later the animated intro plays under a fade-out; 0.75 s later the intro sound; 4.25 s
    /// later back to the main camera behind a white flash; 1.15 s later shine begins. That is about
    /// 12.55 s in all.
    /// </summary>
    IEnumerator introAnimation()
    {
        intro = true;
        dm.menuing = true;
        // Tints every menu material and text with cols[0] before the logo appears.
        for (int i = 0; i < menuMats.Length; i++)
        {
            menuMats[i].SetColor("_Color", cols[0]);
        }
        for (int i = 0; i < menuText.Length; i++)
        {
            menuText[i].color = cols[0];
        }
        yield return new WaitForSeconds(.5f);
        if (logo != null)
        {
            logo.gameObject.SetActive(true);
        }

        dm.sound.PlayOneShot(logoSound);
        setWhite(0);

        yield return new WaitForSeconds(5.4f);
        fadeWhite(0, 1, 0.45f);
        pgIntro.gameObject.SetActive(true);

        // The main camera is switched off while pgIntro plays. Both skip paths and this
        // coroutine's later step turn it back on.
        dm.mainCam.gameObject.SetActive(false);
        yield return new WaitForSeconds(.5f);
        setWhite(0);
        fadeWhite(1, 0, 1);
        logo.gameObject.SetActive(false);
        grid_MeshPart0.Play("PG_introgridanim");
        gridpixels.Play("PG_redPixels");
        pgIntro.Play("pg_introanim");
        yield return new WaitForSeconds(.75f);
        dm.sound.PlayOneShot(introSound);
        yield return new WaitForSeconds(4.25f);
        pgIntro.gameObject.SetActive(false);
        dm.mainCam.gameObject.SetActive(true);
        fadeWhite(0, 1, 1);
        yield return new WaitForSeconds(1.15f);
        fadeWhite(1, 0, 1);
        StartCoroutine(shine());

    }
    /// <summary>
    /// Waits until dm.music stops and then 2 s more. It then raises the title at 1.5 units per
    /// second, so a title 3 units below titleY takes 2 s to arrive. Last, it enables title input
    /// and the beat reveal.
    /// </summary>
    IEnumerator shine()
    {
        beginning = true;
        title.gameObject.SetActive(true);
        dm.menuing = true;
        dm.sound.PlayOneShot(shing, .4f);
        while (dm.music.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(2);
        while (title.position.y < titleY)
        {
            // The loop ends on the first frame at or above titleY, so the next line snaps the
            // title to exactly titleY.
            title.position += Vector3.up * 1.5f * Time.deltaTime;
            yield return null;
        }
        beginning = false;
        title.position = new Vector2(0, titleY);
        dm.switchMusic(0);
        titleFlash = true;
        // flashCount 0 restarts the reveal: the next OnBeat calls to changeCols create the cursor
        // and then open the menu.
        flashCount = 0;
        dm.ePool.spawnCloud(2, false);
        intro = false;
    }
    /// <summary>
    /// Same closing state as shine, but the title is placed at titleY at once and the wait after
    /// the music is 3.5 s instead of a rise.
    /// </summary>
    IEnumerator shineKickStart()
    {
        beginning = true;
        title.gameObject.SetActive(true);
        title.position = new Vector2(0, titleY);
        titleFlash = false;
        dm.menuing = true;
        dm.sound.PlayOneShot(shing, .4f);
        while (dm.music.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(3.5f);
        beginning = false;
        dm.switchMusic(0);
        titleFlash = true;
        flashCount = 0;
        dm.ePool.spawnCloud(2, false);
    }
    /// <summary>
    /// Turns the play menu into a running game. It picks the firstRun flag, clears the menu
    /// widgets, blinks the menu while the cursor shrinks, then hands off to dm.startGame.
    /// </summary>
    IEnumerator flash()
    {
        //check if player should be told about secret difficulty
        if (dm.difficulty == dm.steam.getLockNum() && dm.steam.getLockNum() < 7 && !dm.demo && dm.unlockItems[1].Count == 0)
        {
            // Set only when the chosen difficulty is the newest one unlocked, that difficulty is
            // below 7, the build is not a demo and no difficulty unlock is waiting in
            // unlockItems[1].
            dm.firstRun = true;
        }
        else
        {
            dm.firstRun = false;
        }
        curSel = 0;
        bossRushScore.SetActive(false);
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(false);
        playXButton.SetActive(false);
        RemovePassiveIcon();

        // In co-op the first co-op icon stays for the shrink animation beside the cursor, and only
        // the second one is returned now.
        if (dm.coop)
        {
            dm.ePool.poolEff(coopIcon2); coopIcon2 = null;
        }
        else
        {
            RemoveCoopIcons();
        }
        titleFlash = false;

		dm.ePool.clearGrid();
        ending = true;
        dm.music.Stop();
        dm.sound.PlayOneShot(start, 1f);
        // Started by name so that StopCoroutine("menuFlash") can end it. StopCoroutine with a
        // string only stops coroutines started with that string.
        StartCoroutine("menuFlash");
        float s = 0.3f;
        // The size steps down by 0.002 per frame from 0.3 to 0.1, about 100 frames. This makes the
        // transition's length depend on frame rate: roughly 1.7 s at 60 fps.
        while (s > 0.1f)
        {
            s -= 0.002f;
            menuPlayer.setSize(s, 0);
            if (dm.coop)
            {
                coopIcon1.setSize(s, 0);
            }
            yield return null;
        }
        StopCoroutine("menuFlash");
        menuGUI.SetActive(false);
        controls.SetActive(false);
        viewingControls = false;
        title.gameObject.SetActive(false);
        dm.ePool.poolEff(menuPlayer); menuPlayer = null;
        if (dm.coop)
        {
            dm.ePool.poolEff(coopIcon1); coopIcon1 = null;
        }
        // Difficulty 7 starts the rush mode. gameOverEnter and ShowPause later read dm.inRush to
        // choose rush records.
        if (dm.difficulty == 7)
        {
            dm.inRush = true;
        }
        dm.randMusic();
        dm.startGame(false);
        ending = false;
    }
    /// <summary>
    /// Same shrink-and-flash transition as flash, without co-op icons. first is passed through to
    /// dm.startTutGame; buttonSelect passes true for the first tutorial row and false for the
    /// second.
    /// </summary>
    IEnumerator tutorialStart(bool first)
    {
        curSel = 0;
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(false);
        playXButton.SetActive(false);
        titleFlash = false;


		dm.ePool.clearGrid();
        ending = true;
        dm.music.Stop();
        dm.sound.PlayOneShot(start, 1f);
        StartCoroutine("menuFlash");
        float s = 0.3f;
        while (s > 0.1f)
        {
            s -= 0.002f;
            menuPlayer.setSize(s, 0);
            yield return null;
        }
        StopCoroutine("menuFlash");
        menuGUI.SetActive(false);
        controls.SetActive(false);
        tutorialButtons.SetActive(false);
        viewingControls = false;
        title.gameObject.SetActive(false);
        dm.ePool.poolEff(menuPlayer); menuPlayer = null;
        dm.randMusic();
        dm.startTutGame(first);
        ending = false;
    }
    /// <summary>
    /// True only when difficulty 8 is selected and at least one entry of bossesUnlocked equals 1.
    /// Callers therefore use it both as a "colosseum selected" test and an "unlocked" test.
    /// </summary>
    public bool ColosseumUnlocked() {
        if(dm.difficulty != 8) return false;

        for (int i = 0; i < dm.steam.bossesUnlocked.Length; i++) {
            if (dm.steam.bossesUnlocked[i] == 1) return true;
        }

        return false;
    }
    /// <summary>
    /// Starts a colosseum run on the given boss wave after a one-second flash of the colosseum
    /// screen.
    /// </summary>
    IEnumerator colosseumStart(int wave)
    {
        // Looks the wave up in waveNumOfBosses. A wave found at index k above 0 uses
        // diffOfBosses[k]; the first boss (index 0) and an unknown wave (-1) both fall back to
        // difficulty 1.
        dm.difficulty = waveNumOfBosses.IndexOf(wave) > 0 ? diffOfBosses[waveNumOfBosses.IndexOf(wave)] : 1;
        curSel = 0;
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(false);
        playXButton.SetActive(false);
        titleFlash = false;


		dm.ePool.clearGrid();
        ending = true;
        dm.music.Stop();
        dm.sound.PlayOneShot(start, 1f);
        goingToGame = true;
        // colFlash toggles colosseumOther every 0.2 s, so the one-second wait shows about five
        // toggles before it is stopped by name.
        StartCoroutine("colFlash");
        yield return new WaitForSeconds(1);
        StopCoroutine("colFlash");
        goingToGame = false;
        menuGUI.SetActive(false);
        controls.SetActive(false);
        viewingControls = false;
        title.gameObject.SetActive(false);
        dm.randMusic();
        dm.startColGame(wave);
        ending = false;
    }
    /// <summary>
    /// Endless blink. colosseumStart stops it by name after one second.
    /// </summary>
    IEnumerator colFlash() {
        while (true) {
            colosseumOther.SetActive(!colosseumOther.activeSelf);
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// Forces the menu and title visible first, so the blink starts from the shown state. After
    /// that it toggles every 0.2 s until flash or tutorialStart stops it by name. The tutorial rows
    /// blink too when the tutorial difficulty is selected and something is unlocked.
    /// </summary>
    IEnumerator menuFlash()
    {
        menuGUI.SetActive(true);
        title.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        while (true)
        {
            if (dm.difficulty == 0 && getLockNum() > 0)
            {
                tutorialButtons.SetActive(!tutorialButtons.activeSelf);
            }
            menuGUI.SetActive(!menuGUI.activeSelf);
            title.gameObject.SetActive(!title.gameObject.activeSelf);
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// Resets everything to the main menu after a run, the tutorial or the results screen. It stops
    /// coroutines, restores the time scale, removes leftover tutorial prompts, shows the title at
    /// titleY and rebuilds the main menu.
    /// </summary>
    public void toMainMenu()
    {
		dm.wm.tutting = false;
        tutFromMenu = false;
        StopAllCoroutines();
        DungeonMaster.dm.ResetTimeScale();
        if (GameObject.Find("lbIcon"))
        {
            Destroy(GameObject.Find("lbIcon"));
        }
        if (GameObject.Find("rbIcon"))
        {
            Destroy(GameObject.Find("rbIcon"));
        }
        if (dm.tutText.activeInHierarchy)
        {
            dm.tutText.SetActive(false);
        }
        // Raises unlocksPresent when any of the first four unlock lists has items. This loop never
        // lowers it; ShowUnlockScreen clears it after showing.
        for (int i = 0; i < 4; i++)
        {
            if (dm.getUnlockCount(i) > 0)
            {
                dm.unlocksPresent = true;
            }
        }
        title.gameObject.SetActive(true);
        title.position = new Vector2(0, titleY);
        dm.resetCol();
        dm.switchMusic(0);
        dm.endless = false;
        dm.solo = false;
        titleFlash = true;
        // flashCount 3 marks the title reveal as done, so beats do not replay it.
        flashCount = 3;
        setActiveMenuGUI();
        if(dm.ePool.filled)
            dm.ePool.spawnCloud(2, false);
    }

    /// <summary>
    /// Shows pending unlocks one section at a time, then waits for advanceUnlocks and goes back to
    /// gameOverEnter. dm.unlockItems[0] must have an entry, and there must be one more unlock list
    /// than there are unlockSections.
    /// </summary>
    public IEnumerator ShowUnlockScreen()
    {
        if (dm.unlocksPresent)
        {
            showingUnlocks = true;
            advanceUnlocks = false;

            unlockScreen.SetActive(true);

            unlockText[0].text = diffNames[dm.unlockItems[0][0]];
            unlockText[0].color = dm.mainUI;
            // Each pass uses up one entry from each list it shows. The trailing gameOverEnter
            // recounts the lists, so entries still left start another pass of this screen.
            dm.unlockItems[0].RemoveAt(0);

            unlockText[1].color = dm.subUI;

            // Counts the sections shown so far. Each shown section is moved down 0.85 per earlier
            // one: if only lists 1 and 3 have items, section 0 stays put and section 2 drops by
            // 0.85.
            int tUnl = 0;
            for (int i = 1; i < unlockSections.Length + 1; i++)
            {
                if (dm.unlockItems[i].Count > 0)
                {
                    unlockSections[i - 1].SetActive(true);
                    unlockSections[i - 1].transform.GetChild(0).GetComponent<TextMesh>().color = dm.mainUI;
                    Vector3 tP = unlockSections[i - 1].transform.position;
                    unlockSections[i - 1].transform.position = new Vector3(tP.x, tP.y - .85f * tUnl, tP.z);
                    tUnl++;
                    TextMesh goText = unlockSections[i - 1].transform.FindChild("UnlockText").GetComponent<TextMesh>();
                    goText.color = dm.subUI;
                    switch (i)
                    {
                        case 1:
                            goText.text = diffNames[dm.unlockItems[i][0]];
                            // A difficulty unlock also raises the lock number by one through
                            // incLockNum.
                            incLockNum();
                            break;

                        case 2:
                            goText.text = "PASSIVE";
                            break;

                        case 3:
                            // List 3 stores wave numbers. Their index in waveNumOfBosses names the
                            // boss and is the index marked unlocked.
                            int bP = waveNumOfBosses.IndexOf(dm.unlockItems[i][0]);
                            goText.text = namesOfBosses[bP];
                            dm.steam.setBossUnlocked(bP, 1);
                            break;
                    }

                    Vector2 pos = (Vector2)unlockSections[i - 1].transform.position;
                    // Slides in from 16 units to the left over 0.3 s and waits that long. The
                    // waits go through dm.WaitForRealSeconds and run on dm, not on this object.
                    dm.ePool.SlideTo(unlockSections[i - 1], new Vector2(pos.x - 16, pos.y), pos, 0.3f, true);
                    yield return dm.StartCoroutine(dm.WaitForRealSeconds(.3f));
                    dm.ePool.SetGroupAlpha(unlockSections[i - 1], 1f);
                    dm.ePool.Bounce(unlockSections[i - 1], 1.1f, 1f, true);
                    yield return dm.StartCoroutine(dm.WaitForRealSeconds(.2f));

                    dm.unlockItems[i].RemoveAt(0);
                }
                else
                {
                    unlockSections[i - 1].SetActive(false);
                }
            }
            while (!advanceUnlocks)
            {
                yield return null;
            }
            // Sections still active slide off to x = 16, 0.1 s apart.
            foreach (GameObject go in unlockSections)
            {
                if (go.activeInHierarchy)
                {
                    dm.ePool.SlideTo(go, (Vector2)go.transform.position, new Vector2(16, go.transform.position.y), 0.3f, true);
                    yield return dm.StartCoroutine(dm.WaitForRealSeconds(.1f));
                }
            }
            yield return dm.StartCoroutine(dm.WaitForRealSeconds(.25f));

            foreach (GameObject go in unlockSections)
            {
                go.SetActive(false);
                // Resetting localPosition to zero restores the stacking base, because the stacking
                // above moves each section from its current position.
                go.transform.localPosition = Vector3.zero;
            }

            dm.unlocksPresent = false;
            showingUnlocks = false;
            advanceUnlocks = false;
            unlockScreen.SetActive(false);
            gameOverEnter();

        }
    }
    /// <summary>
    /// Back action for every sub-screen. On the main menu (menuID 0) it only plays the sound.
    /// </summary>
    public void returnToMain()
    {
        dm.menuBackSound();
        switch (menuID)
        {
            case 1: leaveHighScores(); break;
            case 2: leaveOptions(); break;
            case 3: leavePlayMenu(); break;

            case 4: leaveScoreMenu(); break;
            case 5: leaveColosseum(); break;
            case 6: leavePlayerTotal(); break;
            case 7: leaveGraphics(); break;
            case 8: leaveLeaderboard(); break;
            case 9: leaveCredits(); break;

        }
    }
    /// <summary>
    /// Rebuilds the main menu: menuID 0, Play and the three rows shown, the difficulty label and
    /// arrows hidden, a cursor created if missing, play-menu icons removed, and the demo or normal
    /// visuals chosen.
    /// </summary>
    public void setActiveMenuGUI()
    {
        menuID = 0;
        // Co-op survives only while in the colosseum. Passive is cleared in every case.
        if (!dm.inColosseum)
            dm.coop = false;
        dm.solo = false;
        menuGUI.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            selections[i].gameObject.SetActive(true);
        }

        menuAbutton.SetActive(true);
        diff.gameObject.SetActive(false);
        play.SetActive(true);
        hideLeft();
        hideRight();
        if (menuPlayer == null)
        {
            menuPlayer = createMenuPlayer("menuPlayer");
        }
        RemoveCoopIcons();
        RemovePassiveIcon();

        if (dm.demo)
        {
            normVis.SetActive(false);
            demoVis.SetActive(true);
        }
        else
        {
            normVis.SetActive(true);
            demoVis.SetActive(false);
        }
        select(curSel);
        // menuID is 0 here, so calcArrows returns at once and the arrows stay hidden by the two
        // hide calls above.
        calcArrows(0);
    }



    /// <summary>
    /// Moves the highlight down on whichever screen is open. Each branch keeps its own row limits
    /// and highlight sizes, and screens without a branch ignore the input.
    /// </summary>
    public void selDown()
    {
        if (menuID == 0) //MAIN MENU
        {
            if (curSel < 3)
            {
                select(curSel + 1);
                dm.menuSound();
            }
        }
        else if (menuID == 2) //OPTIONS
        {
            if (curSel < 3)
            {
                dm.menuSound();
                // Options rows use size 36 when idle and 42 when highlighted. Rows 0 and 1 are
                // volume rows, so leaving or entering them also hides or shows the slider.
                selections[curSel + 5].color = cols[dm.difficulty];
                selections[curSel + 5].fontSize = 36;
                if (curSel < 2)
                { SelVolume(curSel, false); }
                curSel++;
                selections[curSel + 5].color = Color.white;
                selections[curSel + 5].fontSize = 42;
                if (curSel < 2)
                { SelVolume(curSel, true);  }
                menuPlayer.setPos(new Vector2(-3, selections[curSel + 5].transform.position.y));
                // Options row r pulses pulsers[16 + r].
                pulse(16 + curSel, 1, 0.25f, 1f);
            }

        }
        else if (menuID == 4)
        {
            if (curSel < 3)
            {
                select(curSel + 1);
                dm.menuSound();
            }
        }
        else if (menuID == 3 && dm.difficulty == 0 && getLockNum() > 0)
        {
            if (curSel < 2)
            {
                curSel++;
                // i runs 4 and 5, so i - 3 is row 1 or 2 and selections[i - 1] is selections[3] or
                // [4].
                for (int i = 4; i < 6; i++)
                {
                    if (i - 3 == curSel)
                    {
                        selections[i - 1].fontSize = 51;
                        selections[i - 1].color = Color.white;
                    }
                    else
                    {
                        selections[i - 1].fontSize = 42;
                        selections[i - 1].color = cols[dm.difficulty];
                    }
                }
                // y = -3.05 - (curSel - 3) * 0.525: row 1 gives -2.0 and row 2 gives -2.525.
                menuPlayer.setPos(new Vector2(-1.67f, -3.05f - (curSel - 3) * 0.525f));
                menuPlayer.setSize(0.15f);
                pulse(curSel + 3, 1, 0.25f, 1f);
                dm.menuSound();
            }
        }
        else if (menuID == 7 && curSel == 0)
        {
            dm.menuSound();
            selections[9].fontSize = 42;
            selections[9].color = cols[dm.difficulty];
            selections[10].fontSize = 50;
            selections[10].color = Color.white;
            // The graphics screen has two rows. The arrow pair moves from y = -1 (resolution) to y
            // = -2.3 (window mode).
            gArrows.transform.position = new Vector3(0, -2.3f, 0);
            pulse(25, 1, 0.25f, 1f);
            curSel = 1;
        }
    }
    /// <summary>
    /// Mirror of selDown. The score menu stops at row 1, and the tutorial page returns the cursor
    /// to the centre at full size when row 0 is reached.
    /// </summary>
    public void selUp()
    {
        if (menuID == 0) //MAIN MENU
        {
            if (curSel > 0)
            {
                select(curSel - 1);
                dm.menuSound();
            }
        }
        else if (menuID == 2) //OPTIONS
        {
            if (curSel > 0)
            {
                dm.menuSound();
                selections[curSel + 5].color = cols[dm.difficulty];
                selections[curSel + 5].fontSize = 36;
                if (curSel < 2)
                { SelVolume(curSel, false); }
                curSel--;
                selections[curSel + 5].color = Color.white;
                selections[curSel + 5].fontSize = 42;
                if (curSel < 2)
                { SelVolume(curSel, true); }
                menuPlayer.setPos(new Vector2(-3, selections[curSel + 5].transform.position.y));
                pulse(16 + curSel, 1, 0.25f, 1f);
            }
        }
        else if (menuID == 4)
        {
            if (curSel > 1)
            {
                select(curSel - 1);
                dm.menuSound();
            }
        }
        else if (menuID == 3 && dm.difficulty == 0 && getLockNum() > 0)
        {
            if (curSel > 0)
            {
                curSel--;

                for (int i = 4; i < 6; i++)
                {
                    if (i - 3 == curSel)
                    {
                        selections[i - 1].fontSize = 51;
                        selections[i - 1].color = Color.white;
                    }
                    else
                    {
                        selections[i - 1].fontSize = 42;
                        selections[i - 1].color = cols[dm.difficulty];
                    }
                }
                if (curSel == 0)
                {
                    menuPlayer.setPos(Vector2.zero);
                    menuPlayer.setSize(0.3f);
                    pulse(0, 1, 0.25f, 1f);
                }
                else
                {
                    menuPlayer.setPos(new Vector2(-1.67f, -3.05f - (curSel - 3) * 0.525f));
                    menuPlayer.setSize(0.15f);
                    pulse(curSel + 3, 1, 0.25f, 1f);
                }
                dm.menuSound();
            }
        }
        else if (menuID == 7 && curSel == 1)
        {
            dm.menuSound();
            selections[10].fontSize = 42;
            selections[10].color = cols[dm.difficulty];
            selections[9].fontSize = 50;
            selections[9].color = Color.white;
            gArrows.transform.position = new Vector3(0, -1, 0);
            pulse(24, 1, 0.25f, 1f);
            curSel = 0;
        }
    }


    /// <summary>
    /// Highlights or clears volume row sel (0 music, 1 effects). Highlighting places the slider at
    /// y -0.65 or -1.9 with the current volume; clearing passes x = 0, which PlaceOptSlider treats
    /// as "hide".
    /// </summary>
    private void SelVolume(int sel, bool isActive)
    {
        float[] lens = new float[] { -.65f, -1.9f};
        // The effects value is read from dm.sound.volume, the same value leaveOptions saves as
        // sfxVolume.
        float[] vols = new float[] { dm.mVol, dm.sound.volume };
        if (isActive)
        {
            Percents[sel].color = Color.white;
            Percents[sel].fontSize = 48;
            PlaceOptSlider(-1.12f, lens[sel], vols[sel]);
        }
        else
        {
            Percents[sel].color = cols[dm.difficulty];
            Percents[sel].fontSize = 42;
            PlaceOptSlider(0, 0, 0);
        }
    }
    /// <summary>
    /// Keeps the slider where it is and moves only the knob. The value goes to dm.mVol and both
    /// music sources. A value of 0.456 shows as "46%" because F0 rounds.
    /// </summary>
    public void SetMVol(float vol) //0.0 - 1.0
    {
        PlaceOptSlider(OptSlider.transform.position.x, OptSlider.transform.position.y, vol);
        dm.mVol = vol;
        dm.music.volume = vol;
        dm.mu2.volume = vol;
        Percents[0].text = (vol * 100).ToString("F0") + "%";
    }
    /// <summary>
    /// Applies the effects volume to the main and bullet sources, then plays the menu sound so the
    /// new level can be heard.
    /// </summary>
    public void SetFXVol(float vol) //0.0 - 1.0
    {
        PlaceOptSlider(OptSlider.transform.position.x, OptSlider.transform.position.y, vol);
        dm.sfxVol = vol;
        dm.sound.volume = vol;
        dm.bulletSound.volume = vol;
        dm.menuSound();
        Percents[1].text = (vol * 100).ToString("F0") + "%";
    }


    /// <summary>
    /// Returns the cursor to the centre and un-highlights the rows next to the old selection before
    /// curSel goes back to 0.
    /// </summary>
    public void ResetSel()
    {
        if (menuPlayer) {
            menuPlayer.setPos(Vector2.zero);
            menuPlayer.setSize(0.3f);
        }
        // i takes the values -1 and 2, so from curSel 3 it clears selections[2] and selections[5].
        // Indices outside the array are skipped.
        for (int i = -1; i < 3; i += 3)
        {
            if(curSel + i < selections.Length && curSel + i >= 0)
            {
                selections[curSel + i].fontSize = 42;
                selections[curSel + i].color = cols[dm.difficulty];
            }
        }
        curSel = 0;
    }
    /// <summary>
    /// Steps through Screen.resolutions with wrap-around. C# % keeps the sign of the left operand,
    /// so with 10 entries, 0 - 1 gives -1 and the correction turns it into 9.
    /// </summary>
    public void ChangeResVal(int dir)
    {
        resVal = (resVal + dir) % Screen.resolutions.Length;
        if (resVal < 0) resVal += Screen.resolutions.Length;
    }
    /// <summary>
    /// Returns the first entry that matches the current width and height, ignoring refresh rate. It
    /// falls back to 0 when nothing matches.
    /// </summary>
    public int GetCurrentResVal()
    {
        for (int i = 0; i < Screen.resolutions.Length; i++)
        {
            if (Screen.resolutions[i].width == Screen.currentResolution.width)
            {
                if (Screen.resolutions[i].height == Screen.currentResolution.height)
                {
                    return i;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Saves the chosen resolution and window mode to PlayerPrefs, applies them with
    /// Screen.SetResolution, and then calls dm.SetDelayedOrtho(0.5f).
    /// </summary>
    public void SaveGraphics()
    {
        PlayerPrefs.SetInt("screenWidth", Screen.resolutions[resVal].width);
        PlayerPrefs.SetInt("screenHeight", Screen.resolutions[resVal].height);
        PlayerPrefs.SetInt("fullscreen", isFullscreen ? 1 : 0);
        PlayerPrefs.Save();
        Screen.SetResolution(Screen.resolutions[resVal].width, Screen.resolutions[resVal].height, isFullscreen);
        dm.SetDelayedOrtho(0.5f);
    }



    /// <summary>
    /// Highlights main-menu entry s. s = 0 is Play, with the full-size cursor in the centre; s = 1
    /// to 3 enlarge selections[s - 1] to 51 and put a half-size cursor beside it at y = -1.22 - s *
    /// 0.525, so s = 1 gives -1.745 and s = 3 gives -2.795.
    /// </summary>
    void select(int s)
    {
        curSel = s;
        for (int i = 1; i < 4; i++)
        {
            if (i == s)
            {
                selections[i - 1].fontSize = 51;
                selections[i - 1].color = Color.white;
            }
            else
            {
                selections[i - 1].fontSize = 42;
                selections[i - 1].color = cols[dm.difficulty];
            }
        }
        if (menuPlayer == null)
        {
            menuPlayer = createMenuPlayer("menuPlayer");
        }
        if (s == 0)
        {
            menuPlayer.setPos(Vector2.zero);
            menuPlayer.setSize(0.3f);
            pulse(0, 1, 0.25f, 1f);
        }
        else
        {
            setDiffNav(1);
            menuPlayer.setPos(new Vector2(-1.27f, -1.22f - s * 0.525f));
            menuPlayer.setSize(0.15f);
            pulse(2 + s, 1, 0.25f, 1f);
        }
    }
    /// <summary>
    /// Switches between the Play label (sel 1) and the difficulty label with its arrows (sel 0).
    /// The score menu keeps its own layout, so it returns at once.
    /// </summary>
    public void setDiffNav(int sel)
    {
        if (menuID == 4)
        {
            return;
        }
        if (sel == 0)
        {
            play.SetActive(false);
            diff.gameObject.SetActive(true);
            if (dm.difficulty > dm.steam.getLockNum() || ColosseumUnlocked())
            {
                lockGraphic.SetActive(true);
            }
            calcArrows(0);
        }
        else if (sel == 1)
        {
            play.SetActive(true);
            diff.gameObject.SetActive(false);
            lockGraphic.SetActive(false);
            hideLeft();
            hideRight();
        }
    }
    /// <summary>
    /// Confirm action, dispatched on menuID and curSel.
    /// </summary>
    public void buttonSelect()
    {
        if (menuID == 0)
        {
            switch (curSel)
            {
                case 0:
                    // Before the reveal finishes, Play skips the intro: with titleFlash off and
                    // intro on, startGame takes its skip branch and ends in the main menu.
                    if (flashCount > 2)
                    {
                        launchPlayMenu();
                        dm.sound.PlayOneShot(start, 1f);
                    }
                    else
                    {
                        titleFlash = false;
                        intro = true;
                        startGame();

                    }
                    break;

                case 1:
                    launchScoreMenu();
                    dm.menuSound();
                    break;

                case 2:
                    Debug.Log("Just launched Options");
                    toOptions();
                    dm.menuSound();
                    break;
                case 3:
                    dm.buttonPress(3);
                    dm.menuBackSound();
                    break;
            }
        }
        else if (menuID == 1) //  HIGH SCORES
        {
            leaveHighScores();
            dm.menuSound();
        }
        else if (menuID == 2) // OPTIONS
        {
            // Rows 0 and 1 are volume rows with no confirm action. Row 2 opens graphics and row 3
            // opens the credits.
            if (curSel == 2) // graphics option!
            {
                launchGraphics();
                dm.menuSound();
            }
            if (curSel == 3) // credits!
            {
                launchCredits();
                fromGame = false;
            }
        }
        else if (menuID == 3)
        {
            // The colosseum check comes first because difficulty 8 opens a boss list instead of
            // starting a run.
            if (ColosseumUnlocked())
            {
                dm.sound.PlayOneShot(start, 1f);
                launchColosseum();
            }
            else if (dm.difficulty == 0) //TUTORIAL
            {
                // Row 1 starts the first tutorial and row 2 the second. Row 0 does nothing on the
                // tutorial difficulty.
                if (curSel == 1)
                {
                    StartCoroutine(tutorialStart(true));
                }
                else if (curSel == 2)
                {
                    StartCoroutine(tutorialStart(false));
                }
            }
            else
            {
                startGame();
            }
        }
        else if (menuID == 4)
        {
            switch (curSel)
            {
                case 1:
                    toHighScores();
                    break;
                case 2:
                    launchPlayerTotal();
                    break;
                case 3:
                    launchLeaderboard();
                    break;
            }
        }
        else if (menuID == 5)
        {
            // The centred colosseum boss is colOrder[colosseumCol + 3], and a locked boss ignores
            // the press.
            if (dm.steam.getBossesunlocked(colOrder[colosseumCol + 3]) == 1)
                StartCoroutine(colosseumStart(waveNumOfBosses[colOrder[colosseumCol + 3]]));
        }
        else if (menuID == 7)
        {
            SaveGraphics();
        }
        if (menuID == 8)
        {
            // Confirm flips between global and friends boards. The toggle label names the board
            // the next press will switch to, and the view reloads from the top.
            global = !global;
            if (global)
            {
                leaderboardToggle.text = "FRIEND LEADERBOARD";
                leaderboardGlobalName.text = "GLOBAL";
            }
            else
            {
                leaderboardToggle.text = "GLOBAL LEADERBOARD";
                leaderboardGlobalName.text = "FRIENDS";
            }
            curLeaderboardPosition = 0;
            leaderboardAdder = 0;
            leaderboardCalc();
        }
    }

    /// <summary>
    /// Zeroes every stored record for the selected difficulty (table index difficulty - 1): the
    /// four mode times, the three pixel stats, revives and the co-op colosseum value. It also sets
    /// the lock number back to 0.
    /// </summary>
    public void resetScores()
    {
        for (int i = 0; i < 4; i++)
        {
            dm.steam.setHighScore(dm.difficulty - 1, i, 0, 0);
        }
        for (int i = 0; i < 3; i++)
        {
            dm.steam.setPixScores(dm.difficulty - 1, i, 0);
        }
        dm.steam.setRevives(dm.difficulty - 1, 0);
        dm.steam.setCoOpColosseum(dm.difficulty - 1, 0);
        dm.steam.setLockNum(0, false);
    }
    /// <summary>
    /// Fills the high-score page for difficulty - 1. Difficulties 0 and 8 (index -1 and 7) have no
    /// page here, so nothing changes. scoreVals 0 and 4 to 6 are the four mode times, and 1 to 3
    /// are the pixel stats.
    /// </summary>
    public void loadHS()
    {
        if (dm.difficulty - 1 == 7 || dm.difficulty - 1 == -1)
        {
            return;
        }
        scoreVals[0].text = dm.steam.getHighScore(dm.difficulty - 1, 0).ToString("#0.00");
        scoreVals[1].text = dm.steam.getPixScores(dm.difficulty - 1, 0).ToString("#0");
        scoreVals[2].text = dm.steam.getPixScores(dm.difficulty - 1, 1).ToString("#0");
        scoreVals[3].text = dm.steam.getPixScores(dm.difficulty - 1, 2).ToString("#0");
        scoreVals[4].text = dm.steam.getHighScore(dm.difficulty - 1, 1).ToString("#0.00");
        scoreVals[5].text = dm.steam.getHighScore(dm.difficulty - 1, 2).ToString("#0.00");
        scoreVals[6].text = dm.steam.getHighScore(dm.difficulty - 1, 3).ToString("#0.00");
        GetPlayMenuScore();
        if (dm.difficulty == 1 && menuID == 1)
        {
            hideLeft();
        }
    }
    /// <summary>
    /// Shows the best result for the selected difficulty and mode on the play menu. Tutorial and
    /// colosseum have none.
    /// </summary>
    public void GetPlayMenuScore()
    {
        if (menuID != 3 || dm.difficulty == 8 || dm.difficulty == 0)
        {
            return;
        }
        // The mode slot adds 1 for co-op and 2 for passive: 0 normal, 1 co-op, 2 passive, 3 co-op
        // passive. The same encoding picks stored records and leaderboards elsewhere.
        int cM = dm.coop ? 1 : 0;
        int sM = dm.solo ? 2 : 0;
        int pMus = cM + sM;
        if (dm.difficulty == 7)
        {
            // Rush records use two tables: 7 holds the boss count and 6 the time.
            bRScoreVals[0].text = dm.steam.getHighScore(7, pMus).ToString("#0");
            bRScoreVals[1].text = dm.steam.getHighScore(6, pMus).ToString("#0.00");
        }
        else
        {
            playMenuBTScore.text = dm.steam.getHighScore(dm.difficulty - 1, pMus).ToString("#0.00");
        }
    }
    /// <summary>
    /// Toggles passive mode. It needs a lock number of at least 5 and, unless forced, an unlocked
    /// difficulty. Orbiting dots move between the cursor and the passive icon, and the label,
    /// score, arrows and any open leaderboard are refreshed.
    /// </summary>
    public void passiveToggle(bool force = false)
    {

        if (dm.steam.getLockNum() < 5 || (dm.difficulty > dm.steam.getLockNum() && !force))
        {
            return;
        }
        dm.solo = !dm.solo;
        if (!force)
        {
            if (dm.solo)
            {
                dm.menuToggleOnSound();
            }
            else
            {
                dm.menuToggleOffSound();
            }
        }
        if (menuPlayer)
        {
            if (dm.solo)
            {
                // disablePassive makes the icon inactive for one frame, which ends the CircleMP
                // loops orbiting it. makePassive then starts new orbiters around the cursor.
                StartCoroutine(disablePassive(passiveIcon));
                makePassive(menuPlayer);
                if (dm.coop)
                {
                    makePassive(coopIcon1);
                }
            }
            else
            {
                StartCoroutine(disablePassive(menuPlayer));
                makePassive(passiveIcon);
                if (dm.coop)
                {
                    StartCoroutine(disablePassive(coopIcon1));
                }
            }
        }
        DiffTextAdd();
        GetPlayMenuScore();
        calcArrows(0);
        if (menuID == 8)
        {
            curLeaderboardPosition = 0;
            leaderboardAdder = 0;
            leaderboardCalc();
        }
    }
    /// <summary>
    /// Toggles co-op on an unlocked difficulty, an unlocked colosseum, or when forced. The first
    /// co-op icon moves next to the cursor, and the label, score and arrows are refreshed.
    /// </summary>
    public void CoOpToggle(bool force = false)
    {
        if (dm.difficulty > dm.steam.getLockNum() && !ColosseumUnlocked() && !force)
        {
            return;
        }
        dm.coop = !dm.coop;
        if (!force)
        {
            if (dm.coop)
            {
                dm.menuToggleOnSound();
            }
            else
            {
                dm.menuToggleOffSound();
            }
        }
        if (menuPlayer)
        {
            if (menuID == 3)
            {
                NextDiffGraphic(dm.difficulty);
            }
            // Without a co-op icon the method re-centres the cursor and returns, skipping the
            // label and score refresh below.
            if (!coopIcon1)
            {
                menuPlayer.setPos(Vector2.zero);
                return;
            }
            else
            {
                if (dm.coop)
                {
                    coopIcon1.setSize(0.3f, 0);
                    coopIcon1.setAlpha(.999f, 0f);
                    // With co-op on, the two players sit side by side at x = ±0.4 at full size.
                    // With co-op off, the icon goes back to its faded 0.2-size slot at x = 1.25.
                    coopIcon1.setPos(new Vector2(.4f, 0));
                    menuPlayer.setPos(new Vector2(-.4f, 0));
                    if (dm.solo)
                    {
                        makePassive(coopIcon1);
                    }
                }
                else
                {
                    coopIcon1.setSize(0.2f, 0);
                    coopIcon1.setAlpha(.5f, 0f);
                    coopIcon1.setPos(new Vector2(1.25f, 0));
                    menuPlayer.setPos(Vector2.zero);
                    if (dm.solo)
                    {
                        StartCoroutine(disablePassive(coopIcon1));
                    }
                }
            }
        }
        DiffTextAdd();
        GetPlayMenuScore();
        calcArrows(0);
        if (menuID == 8)
        {
            curLeaderboardPosition = 0;
            leaderboardAdder = 0;
            leaderboardCalc();
        }
    }
    /// <summary>
    /// Prefixes the difficulty name with the active modes, for example "CO-OP PASSIVE " when both
    /// are on.
    /// </summary>
    void DiffTextAdd()
    {
        if (dm.solo && dm.coop)
        {
            diff.text = "CO-OP PASSIVE " + diffNames[dm.difficulty];
        }
        else if (dm.solo)
        {
            diff.text = "PASSIVE " + diffNames[dm.difficulty];
        }
        else if (dm.coop)
        {
            diff.text = "CO-OP " + diffNames[dm.difficulty];
        }
        else
        {
            diff.text = diffNames[dm.difficulty];
        }
    }
    /// <summary>
    /// Fills the player-totals page. Difficulty 0 shows totals over all difficulties; any other
    /// value shows that difficulty's page. a = 1 or 2 pulses the left or right arrow to show the
    /// direction of the change.
    /// </summary>
    public void ptChange(int a)
    {
        ptOtherColThings[1].text = diffNames[dm.difficulty];
        ptOtherColThings[1].color = cols[dm.difficulty];
        ptOtherColThings[0].color = cols[dm.difficulty];
        if (dm.difficulty == 0)
        {
            Debug.Log("time to make a new background");
            ptOtherColThings[1].text = "ALL DIFFICULTIES";
            ptTotalTimes.SetActive(true);
            ptOtherTimes.SetActive(false);
            ptArrowRight.transform.position = new Vector3(3.62f, ptArrowRight.transform.position.y, ptArrowRight.transform.position.z);
            // ptTotalVals layout: 0 total game time, 1 to 7 total scores for tables 0 to 6, 8 and
            // 9 the two getP counters, 10 boss defeats.
            for (int i = 0; i < ptTotalVals.Length; i++)
            {
                if (i == 0)
                {
                    ptTotalVals[i].text = dm.steam.getGameTime().ToString("#0.00");
                }
                else if (i == 8)
                {
                    ptTotalVals[i].text = dm.steam.getP(0).ToString("#0");
                }
                else if (i == 9)
                {
                    ptTotalVals[i].text = dm.steam.getP(1).ToString("#0");
                }
                else if (i == 10)
                {
                    ptTotalVals[i].text = dm.steam.getBossDef(dm.difficulty).ToString("#0");
                }
                else
                {
                    ptTotalVals[i].text = dm.steam.getTotalScores(i - 1, 0).ToString("#0.00");
                }
            }
        }
        else
        {
            ptArrowRight.transform.position = new Vector3(2.7f, ptArrowRight.transform.position.y, ptArrowRight.transform.position.z);
            // ptVals layout: 0 to 4 use two decimals, 5 and 6 are whole numbers, and 7 is boss
            // defeats. Entry 0 keeps its own colour.
            for (int i = 0; i < ptVals.Length; i++)
            {
                if (i != 0)
                {
                    ptVals[i].color = cols[dm.difficulty];
                }
                ptOtherTimes.SetActive(true);
                ptTotalTimes.SetActive(false);
                if (i == 7)
                {
                    ptVals[i].text = dm.steam.getBossDef(dm.difficulty).ToString("#0");
                }
                else if (i > 4)
                {
                    ptVals[i].text = dm.steam.getTotalScores(dm.difficulty - 1, i).ToString("#0");
                }
                else
                {
                    ptVals[i].text = dm.steam.getTotalScores(dm.difficulty - 1, i).ToString("#0.00");
                }
            }
        }
        // 7 is the last totals page because launchPlayerTotal maps 8 to 7, and 0 is the first, so
        // those ends hide one arrow.
        if (dm.difficulty == 7)
        {
            ptArrowRight.SetActive(false);
        }
        else if (dm.difficulty == 0)
        {
            ptArrowLeft.SetActive(false);
        }
        else
        {
            if (a == 1)
            {
                pulse(14, 0.75f, 0.75f, 1.5f);
            }
            else if (a == 2)
            {
                pulse(15, 0.75f, 0.75f, 1.5f);
            }
            ptArrowLeft.SetActive(true);
            ptArrowRight.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the highlight one row down. Row 9 turns to the next page of ten and downloads again.
    /// It stops on an empty next row or when the overall index reaches leaderboardLength - 1.
    /// </summary>
    public void downLeaderboard()
    {
        if (curLeaderboardPosition != 9 && playerNameLeaderboard[curLeaderboardPosition + 1].text == string.Empty)
        {
            return;
        }
        if (curLeaderboardPosition + leaderboardAdder >= dm.steam.leaderboardLength - 1)
        {
            return;
        }
        // Paging example: at adder 10, row 9 moves to adder 20, row 0, and ranks 21 onward are
        // downloaded.
        if (curLeaderboardPosition == 9)
        {
            leaderboardAdder += 10;
            curLeaderboardPosition = 0;
            leaderboardCalc();
        }
        else
        {
            curLeaderboardPosition += 1;
            StartCoroutine(leaderBoardTextSetter());
        }
    }
    /// <summary>
    /// Mirror of downLeaderboard. Row 0 of a later page goes back ten entries and lands on row 9,
    /// and the first row of the first page is the limit.
    /// </summary>
    public void upLeaderboard()
    {
        if (curLeaderboardPosition == 0 && leaderboardAdder == 0)
        {
            return;
        }
        if (curLeaderboardPosition == 0)
        {
            leaderboardAdder -= 10;
            curLeaderboardPosition = 9;
            leaderboardCalc();
        }
        else
        {
            curLeaderboardPosition -= 1;
            StartCoroutine(leaderBoardTextSetter());
        }
    }

    /// <summary>
    /// Downloads the page for the current difficulty (table difficulty - 1), mode slot and board,
    /// ranks 1 + leaderboardAdder to 11 + leaderboardAdder. It also requests a refresh of the
    /// your-rank panel and redraws the rows.
    /// </summary>
    public void leaderboardCalc()
    {
        int standing = 0;
        if (dm.solo && dm.coop)
        {
            standing = 3;
        }
        else if (dm.solo)
        {
            standing = 2;
        }
        else if (dm.coop)
        {
            standing = 1;
        }

        dm.steam.downLoadLeaderboard(1 + leaderboardAdder, 11 + leaderboardAdder, standing, dm.difficulty - 1, global, false);
        shouldUpdateMini = true;
        StartCoroutine(leaderBoardTextSetter());
    }

    /// <summary>
    /// Redraws the leaderboard once the download is ready. The highlighted row moves into the
    /// selectedPlayer panel, the other rows spread out around it, and after a page download the
    /// user's own neighbourhood is fetched for the small rank panel.
    /// </summary>
    IEnumerator leaderBoardTextSetter()
    {
        for (int i = 0; i < 2; i++)
        {
            arrows[i].SetActive(true);
        }
        // Difficulty 1 is the first leaderboard and 7 the last, so those ends hide one arrow.
        if (dm.difficulty == 1)
        {
            arrows[0].SetActive(false);
        }
        if (dm.difficulty == 7)
        {
            arrows[1].SetActive(false);
        }

        if (dm.solo && dm.coop)
        {
            leaderboardDif.text = "CO-OP PASSIVE " + diffNames[dm.difficulty];
        }
        else if (dm.solo)
        {
            leaderboardDif.text = "PASSIVE " + diffNames[dm.difficulty];
        }
        else if (dm.coop)
        {
            leaderboardDif.text = "CO-OP " + diffNames[dm.difficulty];
        }
        else
        {
            leaderboardDif.text = diffNames[dm.difficulty];
        }
        leaderboardDif.color = cols[dm.difficulty];
        // The loading indicator shows only while dm.steam.readyToUse is false. The wait yields a
        // frame at a time.
        while (!dm.steam.readyToUse)
        {
            PG_loading.SetActive(true);
            yield return null;
        }
        PG_loading.SetActive(false);

        for (int i = 0; i < 10; i++)
        {
            if (i != curLeaderboardPosition)
            {
                if (i > dm.steam.leaderboardLength - 1)
                {
                    playerRank[i].text = string.Empty;
                    playerNameLeaderboard[i].text = string.Empty;
                    playerHighscore[i].text = string.Empty;
                    playerHighscore[i].color = cols[dm.difficulty];


                    // Rows above the highlight move up 0.2 and rows below move down 0.2 from their
                    // stored rest height. This opens space for the larger selected-row panel
                    // placed at that row's rest height.
                    if (i < curLeaderboardPosition)
                    {
                        players[i].transform.position = new Vector2(players[i].transform.position.x, yPos[i] + .2f);
                    }
                    if (i > curLeaderboardPosition)
                    {
                        players[i].transform.position = new Vector2(players[i].transform.position.x, yPos[i] - .2f);
                    }
                }
                else
                {
                    playerRank[i].text = dm.steam.getLeaderboardPos(i).ToString()+".";

                    string name = dm.steam.getLeaderboardName(i);
                    // Long names are cut to 26 characters plus "...". A 40-character name becomes
                    // 29 characters.
                    if(name.Length > 27)
                    {
                        name = name.Substring(0,26) + "...";
                    }
                    playerNameLeaderboard[i].text = name;
                    float myScore = dm.steam.getLeaderboardScore(i);
                    if (dm.difficulty == 7)
                    {
                        // Rush entries hold bosses * 10000 + (9999 - time). This splits them into
                        // the boss count and the time, as RushScore does.
                        playerHighscore[i].text = Mathf.Floor(myScore / 10000).ToString("#0") + "      " + (9999 - (myScore % 10000)).ToString("#0.00");
                    }
                    else
                    {
                        playerHighscore[i].text = myScore.ToString("#0.00");
                    }
                    playerHighscore[i].color = cols[dm.difficulty];



                    if (i < curLeaderboardPosition)
                    {
                        players[i].transform.position = new Vector2(players[i].transform.position.x, yPos[i] + .2f);
                    }
                    if (i > curLeaderboardPosition)
                    {
                        players[i].transform.position = new Vector2(players[i].transform.position.x, yPos[i] - .2f);
                    }

                    if (playerNameLeaderboard[i].text == string.Empty)
                    {
                        playerRank[i].text = string.Empty;
                        playerNameLeaderboard[i].text = string.Empty;
                        playerHighscore[i].text = string.Empty;
                    }
                }
            }
            else if (curLeaderboardPosition > 10 || curLeaderboardPosition == 0 || i == curLeaderboardPosition)
            {
                playerRank[i].text = string.Empty;
                playerNameLeaderboard[i].text = string.Empty;
                playerHighscore[i].text = string.Empty;
                selectedPlayerRank.text = dm.steam.getLeaderboardPos(i).ToString()+".";
                selectedPlayerRank.color = cols[dm.difficulty];

                // The selected panel has less room, so names over 17 characters are cut to 16 plus
                // "...".
                string selectedName = dm.steam.getLeaderboardName(i);
                if (selectedName.Length > 17)
                {
                    selectedName = selectedName.Substring(0, 16) + "...";
                }
                selectedPlayerName.text = selectedName;
                selectedPlayerName.color = cols[dm.difficulty];

                float myScore = dm.steam.getLeaderboardScore(i);
                if (dm.difficulty == 7)
                {
                    selectedHighscore.text = RushScore(myScore);
                }
                else
                {
                    selectedHighscore.text = myScore.ToString("#0.00");
                }

                selectedPlayer.transform.position = new Vector2(selectedPlayer.transform.position.x, yPos[i]);
            }
        }

        // Background tint: the difficulty colour at 70 % with alpha 0.137, plus the bigCols colour
        // on the second layer. The same recipe repeats on several screens.
        Color col = cols[dm.difficulty]*0.7f;
        col.a = 0.137f;
        endBG.SetColor("_TintColor", col);
        col = bigCols[dm.difficulty];
        endBG2.SetColor("_TintColor", col);


        if (!shouldUpdateMini)
        {
            yield break;
        }
        shouldUpdateMini = false;

        int standing = 0;
        if (dm.solo && dm.coop)
        {
            standing = 3;
        }
        else if (dm.solo)
        {
            standing = 2;
        }
        else if (dm.coop)
        {
            standing = 1;
        }

        // Second download with the last argument true. It feeds the ...Mine accessors below, which
        // describe the user's own surrounding entries.
        dm.steam.downLoadLeaderboard(1 + leaderboardAdder, 11 + leaderboardAdder, standing, dm.difficulty - 1, global, true);
        while (!dm.steam.readyToUse)
        {
            yield return null;
        }
        Debug.Log("in");
        // The your-rank panel appears only on the global board, and is hidden again if the second
        // nearby entry has no name.
        if (!global)
        {
            yourRankGUI.SetActive(false);
        }
        else
        {
            yourRankGUI.SetActive(true);
        }
        if (dm.steam.getLeaderboardNameMine(1) == string.Empty)
        {
            Debug.Log("breaking");
            yourRankGUI.SetActive(false);
            yield break;
        }
        // Finds the user's entry among the three nearby ones by Steamworks user ID. Its rank
        // replaces the loop counter, and the break keeps the loop from adding to it.
        ulong myID = Steamworks.SteamUser.GetSteamID().m_SteamID;
        int myPos = 0;
        myPos = 0;

        while (myPos < 3)
        {
            if (dm.steam.getLeaderboardIDMine(myPos) == myID)
            {
                myPos = dm.steam.getLeaderboardPosMine(myPos);
                break;
            }
            myPos++;
        }

        miniRankOverRank.text = "YOUR RANK : " + myPos + "/" + dm.steam.leaderboardLength;
        for (int i = 0; i < 3; i++)
        {
            miniPlayerName[i].text = dm.steam.getLeaderboardNameMine(i);
            miniPlayerRank[i].text = dm.steam.getLeaderboardPosMine(i).ToString()+".";
            float myScore = dm.steam.getLeaderboardScoreMine(i);
            if (dm.difficulty == 7)
            {
                miniPlayerScore[i].text = RushScore(myScore);
            }
            else
            {
                miniPlayerScore[i].text = myScore.ToString("#0.00");
            }

            miniPlayerScore[i].color = cols[dm.difficulty];
        }
    }

    /// <summary>
    /// Decodes a rush leaderboard value. 5 bosses in 123.45 s are stored as 5 * 10000 + (9999 -
    /// 123.45) = 59875.55, which decodes to floor(5.987555) = 5 and 9999 - 9875.55 = 123.45. A
    /// count of at least dm.wm.TotalBosses() is shown as "ALL".
    /// </summary>
    public string RushScore(float myScore)
    {
        string a = Mathf.Floor(myScore / 10000) >= dm.wm.TotalBosses() ? "ALL" : Mathf.Floor(myScore / 10000).ToString("#0");
        string rush = a + "      " + (9999 - (myScore % 10000)).ToString("#0.00");
        return rush;
    }

    /// <summary>
    /// Opens the credits from options: it hides the other screens, returns the cursor to the pool,
    /// and starts creditRunner by name so that leaveCredits can stop it.
    /// </summary>
    public void launchCredits()
    {
        menuID = 9;
        Options.SetActive(false);
        title.gameObject.SetActive(false);
        scoreMenu.SetActive(false);
        if (menuPlayer != null)
        {
            dm.ePool.poolEff(menuPlayer);
        }
        menuPlayer = null;
        StartCoroutine("creditRunner");
    }

    /// <summary>
    /// Shows nine credit entries, each about 4.95 s (0.45 + 3 + 1.5), about 44.6 s in total. It
    /// then scrolls scrollText up to y = 65 over 40 s and leaves the credits.
    /// </summary>
    IEnumerator creditRunner()
    {
        dm.flashCol = true;
        scrollText.SetActive(true);
        for (int i = 0; i < 9; i++)
        {
            // The entry's difficulty value sets the flash colour, the name colour and the spray
            // texture.
            dm.difToFlash = everyonesCols[i];
            compNamesText.color = cols[everyonesCols[i]];
            compNamesText.text = compNames[i];
            compTitlesText.text = compTitles[i];

            // Titles start at x = ±12 and names on the opposite side, 0.34 higher. With flowIn
            // returning (12, 0), the title starts at (12, 0) and the name at (-12, 0.34).
            Vector2 flowPos = flowIn();

            compTitlesText.gameObject.transform.position = flowPos;

            flowPos = new Vector2(-flowPos.x, flowPos.y + 0.34f);

            compNamesText.gameObject.transform.position = flowPos;

            // Continuing that example, the title slides to (0.5, 0) and the name to (-0.5, 0.34),
            // each staying on the side it came from.
            dm.ePool.SlideTo(compTitlesText.gameObject, compTitlesText.gameObject.transform.position, new Vector2(0.5f * -Mathf.Sign(flowPos.x), 0), 0.35f, false);
            dm.ePool.SlideTo(compNamesText.gameObject, compNamesText.gameObject.transform.position, new Vector2(0.5f * Mathf.Sign(flowPos.x), 0.34f), 0.35f, false);

            dm.ePool.FadeBar(0.34f, -(int)Mathf.Sign(flowPos.x), 0.6f, 0.45f, 0.6f, 0.1f);

            yield return new WaitForSeconds(0.45f);

            DungeonMaster.dm.ePool.SquareSpray(0, 0, 0.15f, 10f, 0, 3.5f, Random.Range(5, 15), 0, 360, 0.15f, .75f, new Vector2(0f, 1f), 6.5f);
            DungeonMaster.dm.ePool.SquareSpray(0, 0, 0.15f, 10f, 0, 3.5f, Random.Range(7, 21), 0, 360, 0.15f, .75f, gridCols[everyonesCols[i]], 6.5f);

            // These alternating flips put flowPos on the far side of each text: the drift and exit
            // targets send the title out to (-12, 0) and the name to (12, 0.34), so the two cross
            // over as they leave.
            flowPos = new Vector2(flowPos.x, flowPos.y - 0.34f);

            dm.ePool.Drift(compTitlesText.gameObject, Pixel.getAngle(flowPos), 0.025f, 3f);

            flowPos = new Vector2(-flowPos.x, flowPos.y + 0.34f);

            dm.ePool.Drift(compNamesText.gameObject, Pixel.getAngle(flowPos), 0.025f, 3f);

            yield return new WaitForSeconds(3);

            flowPos = new Vector2(-flowPos.x, flowPos.y - 0.34f);

            dm.ePool.SlideTo(compTitlesText.gameObject, compTitlesText.gameObject.transform.position, flowPos, 0.25f, false);

            flowPos = new Vector2(-flowPos.x, flowPos.y + 0.34f);

            dm.ePool.SlideTo(compNamesText.gameObject, compNamesText.gameObject.transform.position, flowPos, 0.25f, false);

            yield return new WaitForSeconds(1.5f);
        }

        compNamesText.text = string.Empty;
        compTitlesText.text = string.Empty;

        // Ends the list with the current user's Steamworks persona name.
        yourName.text = "And " + Steamworks.SteamFriends.GetFriendPersonaName(Steamworks.SteamUser.GetSteamID()) + "!";

        dm.ePool.SlideTo(scrollText, scrollText.transform.position, new Vector2(0, 65), 40f, false);

        yield return new WaitForSeconds(40);

        leaveCredits();
    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so each side (x = -12 or 12) is
    /// picked with equal chance.
    /// </summary>
    Vector2 flowIn()
    {
        Vector2 flowPos;
        int inOrOut = Random.Range(0, 2);
        if (inOrOut == 0)
        {
            flowPos = new Vector2(-12, 0);
        }
        else
        {
            flowPos = new Vector2(12, 0);
        }
        return flowPos;
    }

    /// <summary>
    /// Leaves the credits either back to the results screen, when opened from a run, or to the
    /// options screen with the cursor on the credits row.
    /// </summary>
    public void leaveCredits()
    {
        dm.flashCol = false;
        scrollText.SetActive(false);
        if (fromGame)
        {
            // fromGame is cleared before calling gameOverEnter, because gameOverEnter restarts
            // creditRunner while the flag is true.
            fromGame = false;
            gameOverEnter();
            compNamesText.text = string.Empty;
            compTitlesText.text = string.Empty;
            StopCoroutine("creditRunner");
            // Puts the scrolling block back at its start height for the next showing.
            scrollText.transform.position = new Vector2(0, -7.06f);
        }
        else
        {
            compNamesText.text = string.Empty;
            compTitlesText.text = string.Empty;
            StopCoroutine("creditRunner");
            menuID = 2;
            curSel = 3;
            menuPlayer = createMenuPlayer("menuPlayer");
            menuPlayer.setPos(new Vector3(-3f, -3.31f, -4.001f));
            menuPlayer.setSize(0.15f);
            Options.SetActive(true);
            title.gameObject.SetActive(true);
            scoreMenu.SetActive(true);
            scrollText.transform.position = new Vector2(0, -7.06f);
        }

    }

    /// <summary>
    /// Opens the leaderboard: it loads the first page and hides the score menu and cursor. The
    /// leaderboard draws its own highlight instead of the cursor.
    /// </summary>
    public void launchLeaderboard()
    {
        Debug.Log("going into leaderboard");
        leaderboardGUI.SetActive(true);
        leaderboardCalc();
        scoreMenu.SetActive(false);
        menuGUI.SetActive(false);
        title.gameObject.SetActive(false);
        menuID = 8;
        dm.ePool.poolEff(menuPlayer);
        menuPlayer = null;
    }

    /// <summary>
    /// Returns to the score menu. select(3) sets curSel to 3 and highlights the LEADERBOARDS entry.
    /// </summary>
    public void leaveLeaderboard()
    {
        Debug.Log("leaving leaderboard");
        leaderboardGUI.SetActive(false);
        menuID = 4;
        curSel = 2;
        select(3);
        scoreMenu.SetActive(true);
        menuGUI.SetActive(true);
        title.gameObject.SetActive(true);
        setPCol(dm.difficulty);
        hideLeft();
        hideRight();

    }

    /// <summary>
    /// The totals pages stop at 7, so the colosseum value 8 is shown as 7.
    /// </summary>
    public void launchPlayerTotal()
    {
        curSel = 0;
        if (dm.difficulty == 8)
        {
            dm.difficulty = 7;
            setPCol(dm.difficulty);
        }
        playerTotalsGUI.SetActive(true);
        menuID = 6;
        scoreMenu.SetActive(false);
        menuGUI.SetActive(false);
        title.gameObject.SetActive(false);
        dm.ePool.poolEff(menuPlayer);
        menuPlayer = null;
        ptChange(1);
        Color col = cols[dm.difficulty]*0.7f;
        col.a = 0.137f;
        endBG.SetColor("_TintColor", col);
        col = bigCols[dm.difficulty];
        endBG2.SetColor("_TintColor", col);
    }

    /// <summary>
    /// The all-difficulties page (0) maps back to 1, because the score menu has no tutorial entry.
    /// </summary>
    public void leavePlayerTotal()
    {
        if (dm.difficulty == 0)
        {
            dm.difficulty = 1;
            setPCol(dm.difficulty);
        }
        playerTotalsGUI.SetActive(false);
        menuID = 4;
        scoreMenu.SetActive(true);
        menuGUI.SetActive(true);
        title.gameObject.SetActive(true);
        menuPlayer = createMenuPlayer("menuPlayer");
        hideRight();
        hideLeft();
        curSel = 1;
        select(2);
    }

    /// <summary>
    /// Scrolls the colosseum list up one boss. At -2 the step reaches -3, where the first boss is
    /// centred, so the up arrow is hidden.
    /// </summary>
    public void colosseumUp()
    {
        if (colosseumCol > -3)
        {
            if (colosseumCol == -2)
            {
                colosseumArrowUp.SetActive(false);
            }
            else
            {
                pulse(12, 0.75f, 0.75f, 1.5f);
                colosseumArrowUp.SetActive(true);
            }
            colosseumArrowDown.SetActive(true);
            colosseumCol--;

            dm.menuSound();
            colCalc();
        }
    }

    /// <summary>
    /// Scrolls down. The highest offset is colOrder.Length - 4, which centres the last boss, and
    /// the step from one below it hides the down arrow.
    /// </summary>
    public void colosseumDown()
    {
        if (colosseumCol < colOrder.Length - 4)
        {
            if (colosseumCol == colOrder.Length - 5)
            {
                colosseumArrowDown.SetActive(false);
            }
            else
            {
                pulse(13, 0.75f, 0.75f, 1.5f);
                colosseumArrowDown.SetActive(true);
            }
            colosseumArrowUp.SetActive(true);
            dm.menuSound();
            colosseumCol++;
            colCalc();
        }
    }

    /// <summary>
    /// Fills the seven colosseum rows around the centre. Row i shows colOrder[colosseumCol + i];
    /// rows outside the list are blank, and the centre row (i = 3) fills the large panel instead.
    /// Example: at offset -3 rows 0 to 2 are blank and the centre shows the first boss.
    /// </summary>
    public void colCalc()
    {
        int offst = 0;
        Color col;
        // Alpha fades with distance from the centre: 0.784 next to it, then 0.47, then 0.196. The
        // centre entry is not used.
        float[] alph = new float[] { .196f, .47f, .784f, 0, .784f, .47f, .196f };
        for (int i = 0; i < 7; i++)
        {
            if (i != 3)
            {
                if (colosseumCol + offst > colOrder.Length - 1)
                {
                    colosseumNameScrollBar[i].text = string.Empty;
                    colosseumScoreScrollBar[i].text = string.Empty;
                }
                else if (colosseumCol + offst < 0)
                {
                    colosseumNameScrollBar[i].text = string.Empty;
                    colosseumScoreScrollBar[i].text = string.Empty;
                }
                else if (dm.steam.getBossesunlocked(colOrder[colosseumCol + offst]) == 1)
                {


                    colosseumNameScrollBar[i].text = namesOfBosses[colOrder[colosseumCol + offst]];
                    col = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    col.a = alph[i];
                    colosseumNameScrollBar[i].color = col;

                    // Times come from the co-op record while co-op is on and from the
                    // single-player record otherwise.
                    if (dm.coop)
                    {
                        colosseumScoreScrollBar[i].text = dm.steam.getCoOpColosseum(colOrder[colosseumCol + offst]).ToString("#0.00");
                    }
                    else
                    {
                        colosseumScoreScrollBar[i].text = dm.steam.getHighScoreCol(colOrder[colosseumCol + offst]).ToString("#0.00");
                    }
                    col = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    col.a = alph[i];
                    colosseumScoreScrollBar[i].color = col;
                }
                else
                {
                    // Locked bosses show question marks and their difficulty name instead of a
                    // time.
                    colosseumNameScrollBar[i].text = "??????????";
                    col = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    col.a = alph[i];
                    colosseumNameScrollBar[i].color = col;
                    colosseumScoreScrollBar[i].text = diffNames[diffOfBosses[colOrder[colosseumCol + offst]]];
                    col = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    col.a = alph[i];
                    colosseumScoreScrollBar[i].color = col;
                }
                offst++;
            }
            else
            {
                if (dm.steam.getBossesunlocked(colOrder[colosseumCol + offst]) == 1)
                {
                    colosseumCurName.text = namesOfBosses[colOrder[colosseumCol + offst]];
                    colosseumCurName.color = Color.white;
                    colosseumCurSlogan.text = sloganOfBosses[colOrder[colosseumCol + offst]];
                    colosseumCurSlogan.color = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    if (dm.coop)
                    {
                        colosseumCurTime.text = dm.steam.getCoOpColosseum(colOrder[colosseumCol + offst]).ToString("#0.00");
                    }
                    else
                    {
                        colosseumCurTime.text = dm.steam.getHighScoreCol(colOrder[colosseumCol + offst]).ToString("#0.00");
                    }
                    colosseumCurTime.color = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                }
                else
                {
                    colosseumCurName.text = "??????????";
                    colosseumCurName.color = Color.white;
                    colosseumCurSlogan.text = "You Have Not Unlocked This Boss Yet";
                    colosseumCurSlogan.color = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                    colosseumCurTime.text = "---";
                    colosseumCurTime.color = cols[diffOfBosses[colOrder[colosseumCol + offst]]];
                }
                // The flash colour follows the difficulty of the centred boss.
                dm.difToFlash = diffOfBosses[colOrder[colosseumCol + offst]];
                offst++;
            }
        }
    }

    /// <summary>
    /// Opens the colosseum boss list from the play menu. The title reflects co-op, and dm.flashCol
    /// is turned on.
    /// </summary>
    public void launchColosseum()
    {
        RemoveCoopIcons();
        menuID = 5;
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(false);
        playXButton.SetActive(false);
        hideLeft();
        hideRight();
        colosseumArrowUp.SetActive(true);
        colosseumArrowDown.SetActive(true);
        colosseumOther.SetActive(true);
        // This local shadows the title field, so the next line uses this.title for the menu title.
        TextMesh title = colosseumOther.transform.FindChild("Title").GetComponent<TextMesh>();
        title.text = dm.coop ? "CO-OP COLOSSEUM" : "COLOSSEUM";
        this.title.gameObject.SetActive(false);

        menuGUI.SetActive(false);
        dm.ePool.poolEff(menuPlayer);
        menuPlayer = null;
        colCalc();
        dm.flashCol = true;
    }

    /// <summary>
    /// Row 19 of the waves array sets the colosseum order. Each wave becomes its index in
    /// waveNumOfBosses, and waves not found there map to 0.
    /// </summary>
    public void SetColOrder()
    {
        int[] wavez = dm.wm.getWavesArray()[19];
        colOrder = new int[wavez.Length];
        for (int i = 0; i < wavez.Length; i++)
        {
            colOrder[i] = waveNumOfBosses.IndexOf(wavez[i]);
            if (colOrder[i] == -1) colOrder[i] = 0;
        }
    }

    /// <summary>
    /// Returns to the play menu with the colosseum difficulty still selected.
    /// </summary>
    public void leaveColosseum()
    {
        showLeft();
        colosseumArrowUp.SetActive(false);
        colosseumArrowDown.SetActive(false);
        colosseumOther.SetActive(false);
        launchPlayMenu();
        title.gameObject.SetActive(true);
        menuGUI.SetActive(true);
        if (menuPlayer == null)
        {
            menuPlayer = createMenuPlayer("menuPlayer");
        }
        menuPlayer.setPos(Vector2.zero);
        menuPlayer.setSize(0.3f);
        // CoOpToggle flips the flag, so clearing it first and forcing a toggle leaves co-op on and
        // lays out the co-op icons again.
        if (dm.coop)
        {
            dm.coop = false;
            CoOpToggle(true);
        }
        pulse(0, 1, 0.25f, 1f);
        dm.difficulty = 8;
        toggelCol(false);
        dm.flashCol = false;
    }

    /// <summary>
    /// Scrolls the colosseum high-score list. It shares colosseumCol and the limits of colosseumUp,
    /// but runs through namesOfBosses in index order instead of colOrder.
    /// </summary>
    public void hsColUp()
    {
        if (colosseumCol > -3)
        {
            if (colosseumCol == -2)
            {
                hsColArrowUp.SetActive(false);
            }
            else
            {
                pulse(12, 0.75f, 0.75f, 1.5f);
                hsColArrowUp.SetActive(true);
            }
            hsColArrowDown.SetActive(true);
            colosseumCol--;

            dm.menuSound();
            ColCalcHS();
        }
    }

    public void hsColDown()
    {
        if (colosseumCol < namesOfBosses.Length - 4)
        {
            if (colosseumCol == namesOfBosses.Length - 5)
            {
                hsColArrowDown.SetActive(false);
            }
            else
            {
                pulse(13, 0.75f, 0.75f, 1.5f);
                hsColArrowDown.SetActive(true);
            }
            hsColArrowUp.SetActive(true);
            dm.menuSound();
            colosseumCol++;
            ColCalcHS();
        }
    }

    /// <summary>
    /// Same seven-row layout as colCalc, indexed straight by boss index. Name rows keep their
    /// colour; only the score rows are faded. The centre also shows co-op time and revives, and
    /// retints the backgrounds to the centred boss's difficulty.
    /// </summary>
    public void ColCalcHS()
    {
        int offst = 0;
        Color col;
        float[] alph = new float[] { .196f, .47f, .784f, 0, .784f, .47f, .196f };
        for (int i = 0; i < 7; i++)
        {
            if (i != 3)
            {
                if (colosseumCol + offst < 0)
                {
                    hsColNameScrollBar[i].text = string.Empty;
                    hsColScoreScrollBar[i].text = string.Empty;
                }
                else if (colosseumCol + offst > namesOfBosses.Length - 1)
                {
                    hsColNameScrollBar[i].text = string.Empty;
                    hsColScoreScrollBar[i].text = string.Empty;
                }
                else if (dm.steam.getBossesunlocked(colosseumCol + offst) == 1)
                {


                    hsColNameScrollBar[i].text = namesOfBosses[colosseumCol + offst];
                    hsColScoreScrollBar[i].text = dm.steam.getHighScoreCol(colosseumCol + offst).ToString();
                    col = cols[diffOfBosses[colosseumCol + offst]];
                    col.a = alph[i];
                    hsColScoreScrollBar[i].color = col;
                }
                else
                {
                    hsColNameScrollBar[i].text = "??????????";
                    hsColScoreScrollBar[i].text = diffNames[diffOfBosses[colosseumCol + offst]];
                    col = cols[diffOfBosses[colosseumCol + offst]];
                    col.a = alph[i];
                    hsColScoreScrollBar[i].color = col;
                }
                offst++;
            }
            else
            {
                if (dm.steam.getBossesunlocked(colosseumCol + offst) == 1)
                {
                    hsColCurName.text = namesOfBosses[colosseumCol + offst];
                    hsColCurName.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColCurSlogan.text = sloganOfBosses[colosseumCol + offst];
                    hsColBestTime.text = dm.steam.getHighScoreCol(colosseumCol + offst).ToString();
                    hsColBestTime.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColBestCoOpTime.text = dm.steam.getCoOpColosseum(colosseumCol + offst).ToString("#0.00");
                    hsColBestCoOpTime.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColLowestRespawn.text = dm.steam.getRevives(colosseumCol + offst).ToString();
                    hsColLowestRespawn.color = cols[diffOfBosses[colosseumCol + offst]];
                }
                else
                {
                    hsColCurName.text = "??????????";
                    hsColCurName.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColCurSlogan.text = "This Boss Is Still Locked";
                    hsColBestTime.text = "---";
                    hsColBestTime.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColBestCoOpTime.text = "--";
                    hsColBestCoOpTime.color = cols[diffOfBosses[colosseumCol + offst]];
                    hsColLowestRespawn.text = "--";
                    hsColLowestRespawn.color = cols[diffOfBosses[colosseumCol + offst]];
                }
                dm.difToFlash = diffOfBosses[colosseumCol + offst];
                Color col2 = cols[diffOfBosses[colosseumCol + offst]]*0.7f;
                col2.a = 0.137f;
                endBG.SetColor("_TintColor", col2);
                col2 = bigCols[diffOfBosses[colosseumCol + offst]];
                endBG2.SetColor("_TintColor", col2);
                offst++;
            }
        }
    }

    /// <summary>
    /// Swaps the normal high-score page for the boss list and draws it at the current offset.
    /// </summary>
    public void showColHS()
    {
        highScores.SetActive(false);
        hsColgui.SetActive(true);
        if (colosseumCol == namesOfBosses.Length - 5)
        {
            colosseumArrowDown.SetActive(false);
        }
        else
        {
            pulse(13, 0.75f, 0.75f, 1.5f);
            colosseumArrowDown.SetActive(true);
        }
        colosseumArrowUp.SetActive(true);
        dm.menuSound();
        dm.flashCol = true;
        ColCalcHS();

    }

    public void hideColHS()
    {
        highScores.SetActive(true);
        hsColgui.SetActive(false);
        dm.flashCol = false;
    }

    /// <summary>
    /// On the play menu the buttons are shown in both cases; show decides only whether the score
    /// panel is visible too.
    /// </summary>
    public void toggelCol(bool show)
    {
        if (menuID != 3)
        {
            return;
        }
        if (show)
        {
            playMenuScore.SetActive(true);
            playButtonsMain.SetActive(true);
            playButtonsMain.transform.position = new Vector3(-3.96f, 0.4142f, 0);
            playXButton.SetActive(true);
        }
        else
        {
            playMenuScore.SetActive(false);
            playButtonsMain.SetActive(true);
            playButtonsMain.transform.position = new Vector3(-3.96f, 0.4142f, 0);
            playXButton.SetActive(true);
        }
    }

    /// <summary>
    /// Tutorial layout of the play menu: no mode icons and no score, the buttons centred, and
    /// tutorial rows shown once anything is unlocked.
    /// </summary>
    public void hidePM()
    {
        if (menuID != 3)
        {
            return;
        }
        RemoveCoopIcons();
        RemovePassiveIcon();
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(true);
        playButtonsMain.transform.position = new Vector3(-0, 0.4142f, 0);
        playXButton.SetActive(false);
        tutorialButtons.SetActive(getLockNum() > 0);
    }
    /// <summary>
    /// Normal layout of the play menu: co-op icons, the passive icon from lock number 5 up, and the
    /// buttons moved left.
    /// </summary>
    public void showPM()
    {
        if (menuID != 3)
        {
            return;
        }
        CreateCoopIcons();
        if (dm.steam.getLockNum() > 4)
        {
            CreatePassiveIcon();
        }
        playMenuScore.SetActive(true);
        playButtonsMain.SetActive(true);
        playButtonsMain.transform.position = new Vector3(-3.96f, 0.4142f, 0);
        playXButton.SetActive(true);
        tutorialButtons.SetActive(false);
    }

    public void AddIcons()
    {
        if (dm.steam.getLockNum() > 4)
        {
            CreatePassiveIcon();
        }
        CreateCoopIcons();
    }

    public void RemoveIcons()
    {
        if (passiveIcon)
        {
            RemovePassiveIcon();
        }
        if (coopIcon1)
        {
            RemoveCoopIcons();
        }
    }

    /// <summary>
    /// Opens the play menu and lays it out for the selected difficulty.
    /// </summary>
    public void launchPlayMenu()
    {
        menuID = 3;
        curSel = 0;
        setDiffNav(0);
        // With nothing unlocked, the tutorial is forced and its first row selected.
        if (dm.steam.getLockNum() < 1)
        {
            dm.difficulty = 0;
            curSel = 1;
            calcArrows(0);
        }
        // Passive prompts and icon appear only from lock number 5 up, matching the limit in
        // passiveToggle. The icon is added for difficulties 1 to 7 only.
        if (dm.steam.getLockNum() < 5)
        {
            for (int i = 0; i < 4; i++)
            {
                yButton[i].SetActive(false);
            }
            RemovePassiveIcon();
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                yButton[i].SetActive(true);
            }
            if (dm.difficulty > 0 && dm.difficulty < 8)
            {
                CreatePassiveIcon();
            }
        }
        CreateCoopIcons();
        for (int i = 0; i < 3; i++)
        {
            selections[i].gameObject.SetActive(false);
        }
        menuAbutton.SetActive(false);
        diff.color = cols[dm.difficulty];
        setPCol(dm.difficulty);
        // The single best-time panel covers difficulties 1 to 6. The rush panel is handled in
        // NextDiffGraphic.
        if (dm.difficulty < 7 && dm.difficulty > 0)
        {
            playMenuScore.SetActive(true);
        }

        playButtonsMain.SetActive(true);
        playButtonsMain.transform.position = new Vector3(-3.96f, 0.4142f, 0);
        playXButton.SetActive(true);
        if (dm.difficulty == 0)
        {
            hidePM();
        }
        if (dm.difficulty == 8)
        {
            toggelCol(false);
        }

        GetPlayMenuScore();
    }
    /// <summary>
    /// Back from the play menu. Co-op and passive are switched off through their toggles so the
    /// icons and sounds follow, then the flags are cleared again.
    /// </summary>
    public void leavePlayMenu()
    {
        menuID = 0;
        for (int i = 0; i < 3; i++)
        {
            selections[i].gameObject.SetActive(true);
        }
        playMenuScore.SetActive(false);
        playButtonsMain.SetActive(false);
        playXButton.SetActive(false);
        tutorialButtons.SetActive(false);

        dm.resetCol();
        if (dm.coop)
        {
            CoOpToggle(false);
        }
        if (dm.solo)
        {
            passiveToggle(false);
        }
        bossRushScore.SetActive(false);
        dm.endless = false;
        dm.solo = false;
        setDiffNav(1);
        setActiveMenuGUI();
    }
    /// <summary>
    /// Reuses the three main rows as the score submenu. Tutorial and colosseum selections become
    /// difficulty 1 because the score pages index records by difficulty - 1.
    /// </summary>
    public void launchScoreMenu()
    {
        scoreMenu.SetActive(true);
        menuAbutton.SetActive(false);
        play.SetActive(false);
        if (dm.difficulty == 0 || dm.difficulty == 8)
        {
            dm.difficulty = 1;
            setPCol(dm.difficulty);
        }
        menuID = 4;
        curSel = 1;
        selections[0].text = "HIGH SCORES";
        selections[1].text = "PLAYER TOTALS";
        selections[2].text = "LEADERBOARDS";
    }
    public void leaveScoreMenu()
    {
        scoreMenu.SetActive(false);
        menuAbutton.SetActive(true);
        curSel = 0;
        selections[0].text = "SCORES";
        selections[1].text = "OPTIONS";
        selections[2].text = "QUIT";
        setDiffNav(1);
        setActiveMenuGUI();
    }

    /// <summary>
    /// Opens the high-score page and the matching background tint. Difficulty 8 opens the boss list
    /// on top.
    /// </summary>
    public void toHighScores()
    {
        menuID = 1;
        highScores.SetActive(true);
        scoreMenu.SetActive(false);
        loadHS();
        setPCol(dm.difficulty);
        calcArrows(1);
        menuGUI.SetActive(false);
        title.gameObject.SetActive(false);
        dm.ePool.poolEff(menuPlayer);
        menuPlayer = null;
        Color col = cols[dm.difficulty]*0.7f;
        col.a = 0.137f;
        endBG.SetColor("_TintColor", col);
        col = bigCols[dm.difficulty];
        endBG2.SetColor("_TintColor", col);
        loadHS();
        if (dm.difficulty == 8)
        {
            showColHS();
        }
    }
    /// <summary>
    /// setActiveMenuGUI resets to menuID 0, and launchScoreMenu then moves to menuID 4 with the
    /// submenu labels.
    /// </summary>
    public void leaveHighScores()
    {

        highScores.SetActive(false);
        setActiveMenuGUI();
        launchScoreMenu();
        if (menuPlayer == null)
        {
            menuPlayer = createMenuPlayer("menuPlayer");
        }
        title.gameObject.SetActive(true);
        hsColgui.SetActive(false);
    }
    /// <summary>
    /// Opens options with the music row highlighted and its slider placed at (-1.12, -0.65) with
    /// the current music volume.
    /// </summary>
    public void toOptions()
    {
        menuID = 2;
        curSel = 0;
        Options.SetActive(true);
        foreach (TextMesh t in Percents)
        {
            t.color = cols[dm.difficulty];
        }
        Percents[0].text = (dm.mVol * 100).ToString("F0") + "%";
        Percents[1].text = (dm.sfxVol * 100).ToString("F0") + "%";
        Color col = cols[dm.difficulty]*0.7f;
        col.a = 0.137f;
        endBG.SetColor("_TintColor", col);
        col = bigCols[dm.difficulty];
        endBG2.SetColor("_TintColor", col);

        selections[5].color = Color.white;
        Percents[0].color = Color.white;
        PlaceOptSlider(-1.12f, -0.65f, dm.mVol);
        if (!menuPlayer)
        {
            menuPlayer = createMenuPlayer("menuPlayer", .999f, 0.15f);
        }
        menuPlayer.setPos(new Vector2(-3, -0.14f));
        menuPlayer.setSize(0.15f);

        menuGUI.SetActive(false);
        scoreMenu.SetActive(true);
    }

    /// <summary>
    /// x = 0 hides the slider and returns its bar and knob to the pool. Any other x shows it there.
    /// The knob maps val 0..1 to x - 0.9 .. x + 0.9: at x = -1.12, val 0.5 puts it at -1.12 and val
    /// 1 at -0.22.
    /// </summary>
    public void PlaceOptSlider(float x, float y = 0, float val = 0)
    {
        float tBSize = 1;
        float tBSSize = tBSize - 0.1f;
        if (x == 0)
        {
            if ((bool)slideBar)
            {
                dm.ePool.poolEff(slideBar);
                slideBar = null;
            }
            if ((bool)slideKnob)
            {
                dm.ePool.poolEff(slideKnob);
                slideKnob = null;
            }
            OptSlider.SetActive(false);
        }
        else
        {
            OptSlider.SetActive(true);
            OptSlider.transform.position = new Vector3(x, y, 0);
            if (!slideBar)
            {
                slideBar = createMenuPlayer("slideBar", .999f, 0.01f);
                slideBar.setSize(new Vector2(tBSize, .01f), 0f);
            }
            if (!slideKnob)
            {
                slideKnob = createMenuPlayer("slideKnob", .999f, 0.1f);
            }
            slideBar.setPos(new Vector2(x, y));
            slideKnob.setPos(new Vector2(x + tBSSize * val * 2 - tBSSize, y));
        }
    }

    /// <summary>
    /// Saves both volumes to PlayerPrefs and clears the highlight. backToMain false is used by
    /// launchGraphics, which keeps the score-menu frame open.
    /// </summary>
    public void leaveOptions(bool backToMain = true)
    {
        PlayerPrefs.SetFloat("musicVolume", dm.mVol);
        PlayerPrefs.SetFloat("sfxVolume", dm.sound.volume);
        PlayerPrefs.Save();
        SelVolume(0, false);
        SelVolume(1, false);
        selections[curSel + 5].color = cols[dm.difficulty];
        selections[curSel + 5].fontSize = 36;
        curSel = 0;
        Options.SetActive(false);
        if (backToMain)
        {
            setActiveMenuGUI();
            scoreMenu.SetActive(false);
        }
    }


    /// <summary>
    /// Opens the graphics screen. The confirm prompt reads APPLY and the rows show the current
    /// resolution and window mode.
    /// </summary>
    public void launchGraphics()
    {

        if (menuPlayer)
        {
            dm.ePool.poolEff(menuPlayer);
            menuPlayer = null;
        }
        selections[curSel + 5].color = cols[dm.difficulty];
        selections[curSel + 5].fontSize = 36;
        curSel = 0;
        scoreMenu.transform.FindChild("A").GetComponentInChildren<TextMesh>().text = "APPLY";
        leaveOptions(false);
        graphicsScreen.SetActive(true);
        resVal = GetCurrentResVal();
        isFullscreen = Screen.fullScreen;
        windowed.text = isFullscreen ? "FULLSCREEN" : "WINDOWED";
        resolution.text = Screen.currentResolution.width + " X " + Screen.currentResolution.height;
        resolution.color = Color.white;
        resolution.fontSize = 50;
        menuID = 7;
    }

    /// <summary>
    /// Restores the prompt text and the arrow position, then reopens options.
    /// </summary>
    public void leaveGraphics()
    {
        selections[curSel + 9].fontSize = 42;
        selections[curSel + 9].color = cols[dm.difficulty];
        gArrows.transform.position = new Vector3(0, -1, 0);
        scoreMenu.transform.FindChild("A").GetComponentInChildren<TextMesh>().text = "TO CONFIRM";
        graphicsScreen.SetActive(false);
        toOptions();
    }

    /// <summary>
    /// Fills the pause overlay with the run time and the best result for the current mode. The
    /// colosseum uses the boss's record, rush uses tables 6 and 7, and other runs use the mode slot
    /// of difficulty - 1.
    /// </summary>
    public void ShowPause()
    {
        pauseScreen.SetActive(true);
        foreach (TextMesh t in pauseMainText)
        {
            t.color = dm.mainUI;
        }
        foreach (TextMesh t in pauseSubText)
        {
            t.color = dm.subUI;
        }
        pauseMainText[0].text = dm.getGameTime().ToString("#0.00");
        foreach (GameObject pB in pauseButtons)
        {
            pB.GetComponent<TextMesh>().color = dm.mainUI;
            pB.GetComponentInChildren<SpriteRenderer>().color = dm.mainUI;
        }
        pauseScreen.transform.FindChild("Dark").GetComponent<MeshRenderer>().material.SetColor("_TintColor", new Color(0, 0, 0, .15f));

        ShowBossesKilled(dm.inRush);

        if (dm.inColosseum)
        {
            if(dm.coop)
            {
                float wC = dm.steam.getCoOpColosseum( waveNumOfBosses.IndexOf(dm.colWave));
                pauseMainText[1].text = wC.ToString("#0.00");
            }
            else
            {
                float wC = dm.steam.getHighScoreCol(waveNumOfBosses.IndexOf(dm.colWave));
                pauseMainText[1].text = wC.ToString("#0.00");
            }
        }
        else if (dm.inRush)
        {
            int cM = dm.coop ? 1 : 0;
            int sM = dm.solo ? 2 : 0;
            int pMus = cM + sM;
            pauseMainText[1].text = dm.steam.getHighScore(6, pMus).ToString("#0.00");
            pauseMainText[3].text = dm.wm.bossesCleared.ToString("#0");
            float rushScore = dm.steam.getHighScore(7, pMus);
            pauseMainText[4].text = rushScore >= dm.wm.TotalBosses() ? "ALL" : rushScore.ToString("#0");
        }
        else
        {
            if (!dm.coop && !dm.solo)
            {
                float h = dm.steam.getHighScore(dm.difficulty - 1, 0);
                pauseMainText[1].text = h.ToString("#0.00");
            }
            else if (dm.coop && !dm.solo)
            {
                float hC = dm.steam.getHighScore(dm.difficulty - 1, 1);
                pauseMainText[1].text = hC.ToString("#0.00");

            }
            else if (!dm.coop && dm.solo)
            {
                float hP = dm.steam.getHighScore(dm.difficulty - 1, 2);
                pauseMainText[1].text = hP.ToString("#0.00");
            }
            else if (dm.coop && dm.solo)
            {
                float hPC = dm.steam.getHighScore(dm.difficulty - 1, 3);
                pauseMainText[1].text = hPC.ToString("#0.00");
            }
        }
    }

    /// <summary>
    /// Rush pauses show the bosses panel, which moves the header up and the time block down.
    /// </summary>
    public void ShowBossesKilled(bool show)
    {
        pauseRush.SetActive(show);
        pauseMainText[2].transform.position = show ? new Vector2(0, 2.96f) : new Vector2(0, 2.37f);
        pauseTime.transform.position = show ? new Vector2(0, -1.65f) : Vector2.zero;
    }

    public void HidePause()
    {
        pauseScreen.SetActive(false);
    }


    /// <summary>
    /// Shows the tutorial-complete panel. A first completion (tutorial flag still 0) records the
    /// flag, unlocks a difficulty only if the lock number is below that tutorial's number, and
    /// names the new difficulty. Repeats hide that line.
    /// </summary>
    public void tutCompleted()
    {
        gameOver = true;
        tutDone = true;
        tutComplete.SetActive(true);
        int defCheck = 0;
        if (dm.steam.getTuts(1) == 0 && dm.curWave == 168)
        {
            PlayerPrefs.SetInt("FinishedFirstTut", 1);
            DungeonMaster.dm.steam.setTuts(1, 1);
            if (getLockNum() < 1)
            {
                dm.diffUnlock();
            }
            newDiff = 1;
            defCheck = 1;
        }
        if (dm.steam.getTuts(2) == 0 && dm.curWave == 169)
        {
            PlayerPrefs.SetInt("FinishedSecondTut", 1);
            DungeonMaster.dm.steam.setTuts(2, 1);
            if (getLockNum() < 2)
            {
                dm.diffUnlock();
            }
            newDiff = 2;
            defCheck = 2;
        }
        playMenuScore.SetActive(false);
        if (defCheck != 0)
        {
            tutComplete.transform.FindChild("NMU").gameObject.SetActive(true);
            tutDiff.text = diffNames[defCheck];
        }
        else
        {
            tutComplete.transform.FindChild("NMU").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Entry point after a run. It hides leftover overlays, then shows the credits if fromGame is
    /// set, else pending unlocks, which call back here when finished, else the results screen with
    /// records updated.
    /// </summary>
    public void gameOverEnter()
    {
        if (dm.fCO.activeInHierarchy)
        {
            dm.fCO.SetActive(false);
        }
        if (dm.fCPO.activeInHierarchy)
        {
            dm.fCPO.SetActive(false);
        }
        if (dm.fPO.activeInHierarchy)
        {
            dm.fPO.SetActive(false);
        }
        for (int i = 0; i < 4; i++)
        {
            if (dm.unlockItems[i].Count > 0)
            {
                dm.unlocksPresent = true;
            }
        }
        if (fromGame)
        {
            StartCoroutine("creditRunner");
        }
        else if (dm.unlocksPresent)
        {
            StartCoroutine(ShowUnlockScreen());
        }
        else
        {

            gameOver = true;
            if (dm.bossName.color.a > 0)
            {
                dm.CancelInvoke();
                Color b = dm.bossName.color;
                b.a = 0;
                dm.bossName.color = b;
            }
            gameOverScreen.SetBool("HideButtons", false);
            gameOverScreen.SetBool("isColosseum", dm.inColosseum);
            gameOverScreen.SetBool("inRush", dm.inRush);
            gameOverScreen.SetTrigger("Show");

            //record time of ending to handle ending splash demo screen
            if (dm.demo)
            {
                timeInEnd = Time.time;
            }

            //set final scores to be entered
            myScore = dm.inRush ? dm.wm.bossesCleared : dm.getGameTime();
            myRushTime = dm.wm.bossClearTime;
            myPC = dm.getPCollected();
            myPD = dm.getPDestroyed();
            myLS = dm.getLargestShip();

            // Ordinary runs that end very early award one of two achievements: one below 5 s, the
            // other below 10 s.
            if (!dm.inRush && !dm.inColosseum && myScore < 5)
            {
                dm.steam.achieve(86);
            }
            else if (!dm.inRush && !dm.inColosseum && myScore < 10)
            {
                dm.steam.achieve(85);
            }

            dm.timer.GetComponent<Renderer>().enabled = false;
            if (dm.inColosseum)
            {

                coloEndScreen[0].text = namesOfBosses[waveNumOfBosses.IndexOf(dm.colWave)];
                coloEndScreen[0].color = dm.mainUI;
                coloEndScreen[1].text = dm.colosseumWin ? "DEFEATED!" : "FAILED";
                coloEndScreen[1].color = dm.subUI;
            }
            else if (dm.inRush)
            {
                if (myScore >= dm.wm.TotalBosses())
                {
                    subCol[13].gameObject.SetActive(true);
                }
                else
                {
                    subCol[13].gameObject.SetActive(false);
                }
                rushEndScreen[0].color = dm.mainUI;
                rushEndScreen[1].color = dm.mainUI;
                rushEndScreen[2].text = myScore < dm.wm.TotalBosses() ? myScore.ToString("#0") : "ALL";
                rushEndScreen[2].color = dm.subUI;
                rushEndScreen[3].color = dm.subUI;
            }
            GO_Time.text = (dm.inRush ? myRushTime : myScore).ToString("#0.00");

            GO_PCol.text = myPC.ToString();
            GO_PDes.text = myPD.ToString();
            GO_Size.text = myLS.ToString();

            GO_Time.fontSize = 100;
            GO_Time.transform.localScale = Vector3.one;
            GO_PCol.fontSize = 32;
            GO_PCol.transform.localScale = Vector3.one;
            GO_PDes.fontSize = 32;
            GO_PDes.transform.localScale = Vector3.one;
            GO_Size.fontSize = 32;
            GO_Size.transform.localScale = Vector3.one;

            rushEndScreen[2].fontSize = 100;
            rushEndScreen[2].transform.localScale = Vector3.one;

            PColHead.fontSize = 30;
            PColHead.transform.localScale = Vector3.one;
            PDesHead.fontSize = 30;
            PDesHead.transform.localScale = Vector3.one;
            SizeHead.fontSize = 30;
            SizeHead.transform.localScale = Vector3.one;
            TimeHead.fontSize = 85;
            TimeHead.transform.localScale = Vector3.one;
            rushEndScreen[0].fontSize = 85;
            rushEndScreen[0].transform.localScale = Vector3.one;

            bool goingToShow = false;
            bool RushTimeShow = false;
            // Table index of the stored records: 6 for rush, difficulty - 1 otherwise.
            int tDiff = dm.inRush ? 6 : dm.difficulty - 1;
            if (dm.inColosseum)
            {
                if(dm.coop)
                {
                    float colC = dm.steam.getCoOpColosseum(waveNumOfBosses.IndexOf(dm.colWave));
                    // Lower colosseum times are better. A value of 0 or less means no record yet,
                    // and only a win is saved. Example: record 42.0, winning run 38.5, saved 38.5;
                    // a lost run leaves 42.0.
                    if (myScore < colC || colC <= 0)
                    {
                        if (dm.colosseumWin)
                        {
                            colC = myScore;
                            dm.steam.setCoOpColosseum(waveNumOfBosses.IndexOf(dm.colWave), colC);
                            goingToShow = true;
                        }
                    }
                    GO_Best.text = colC.ToString("#0.00");
                }
                else { 
                float col = dm.steam.getHighScoreCol(waveNumOfBosses.IndexOf(dm.colWave));
                if (myScore < col || col <= 0)
                {
                    if (dm.colosseumWin)
                    {
                        Debug.Log("New Col High!");
                        col = myScore;
                        dm.steam.setHighScoreCol(waveNumOfBosses.IndexOf(dm.colWave), col);
                        goingToShow = true;
                    }
                }
                GO_Best.text = col.ToString("#0.00");
            }
            }
            else if (dm.inRush)
            {
                int cM = dm.coop ? 1 : 0;
                int sM = dm.solo ? 2 : 0;
                int pMus = cM + sM;
                float bosses = dm.steam.getHighScore(7, pMus);
                float rushTime = dm.steam.getHighScore(6, pMus);
                // A rush beats the record with more bosses, or the same number in less time. 5
                // bosses at 120 s stored, then 5 in 110 s, replaces the time; 6 bosses sets
                // RushTimeShow so the banner marks the boss count.
                if (myScore >= bosses)
                {
                    if (myScore > bosses || myRushTime < rushTime)
                    {
                        RushTimeShow = myScore > bosses;
                        bosses = myScore;
                        rushTime = myRushTime;
                        // Table 6 is written with the combined value bosses * 10000 + (9999 -
                        // time) that RushScore decodes.
                        dm.steam.setHighScore(6, pMus, bosses * 10000 + (9999 - rushTime), 0);
                        dm.steam.setBossRushScore(pMus, rushTime, bosses);
                        goingToShow = true;
                    }
                }
                rushEndScreen[3].text = bosses < dm.wm.TotalBosses() ? bosses.ToString("#0") : "ALL";
                GO_Best.text = rushTime.ToString("#0.00");
            }
            else
            {
                // Longer survival beats the record for the mode slot: 0 normal, 1 co-op, 2
                // passive, 3 co-op passive.
                if (!dm.coop && !dm.solo)
                {
                    float h = dm.steam.getHighScore(tDiff, 0);
                    if (myScore > h || (dm.inRush && myScore >= h))
                    {
                        if (myScore > h)
                        {
                            h = myScore;
                            dm.steam.setHighScore(tDiff, 0, h, 0);
                            goingToShow = true;
                        }
                    }
                    GO_Best.text = h.ToString("#0.00");
                }
                else if (dm.coop && !dm.solo)
                {
                    float hC = dm.steam.getHighScore(tDiff, 1);
                    if (myScore > hC)
                    {
                        hC = myScore;
                        dm.steam.setHighScore(tDiff, 1, hC, dm.inRush ? dm.wm.bossesCleared : 0);
                        goingToShow = true;
                    }
                    GO_Best.text = hC.ToString("#0.00");
                }
                else if (!dm.coop && dm.solo)
                {
                    float hP = dm.steam.getHighScore(tDiff, 2);
                    if (myScore > hP)
                    {
                        hP = myScore;
                        dm.steam.setHighScore(tDiff, 2, hP, dm.inRush ? dm.wm.bossesCleared : 0);
                        goingToShow = true;
                    }
                    GO_Best.text = hP.ToString("#0.00");
                }
                else if (dm.coop && dm.solo)
                {
                    float hPC = dm.steam.getHighScore(tDiff, 3);
                    if (myScore > hPC)
                    {
                        hPC = myScore;
                        dm.steam.setHighScore(tDiff, 3, hPC, dm.inRush ? dm.wm.bossesCleared : 0);
                        goingToShow = true;
                    }
                    GO_Best.text = hPC.ToString("#0.00");
                }
            }
            // Rush runs have their own banner placement, and tutorials started from the menu get
            // no banner.
            if (!dm.inRush && goingToShow && !tutFromMenu)
            {
                SetNewHigh(0, dm.inColosseum ? 3.5f : 4f, GO_Time, TimeHead, dm.inColosseum ? "NEW RECORD!" : "NEW HIGH SCORE!", 100, true);
            }
            else if (dm.inRush && goingToShow)
            {
                if (RushTimeShow)
                {
                    SetNewHigh(4, rushEndScreen[2].transform.position.y + 0.15f, rushEndScreen[2], rushEndScreen[0], "NEW RECORD!", 45, true);
                }
                else
                {
                    SetNewHigh(4, GO_Time.transform.position.y - 3.55f, GO_Time, TimeHead, "NEW RECORD!", 45, true);
                }
            }



            dm.dat.recordDeath(goingToShow);

            if (dm.dat.recHeatMaps)
            {
                dm.dat.saveHeat();
            }

            // Pixel stats use the difficulty - 1 tables. SetNewHigh shows their banners outside
            // colosseum, rush and tutorial runs only, but the stores happen in every case.
            int cur = dm.steam.getPixScores(dm.difficulty - 1, 0);
            if (myPC > cur)
            {
                SetNewHigh(4, GO_PCol.transform.position.y + 0.15f, GO_PCol, PColHead);
                dm.steam.setPixScores(dm.difficulty - 1, 0, myPC);
            }
            cur = dm.steam.getPixScores(dm.difficulty - 1, 1);
            if (myPD > cur)
            {
                SetNewHigh(4, GO_PDes.transform.position.y + 0.15f, GO_PDes, PDesHead);
                dm.steam.setPixScores(dm.difficulty - 1, 1, myPD);
            }
            cur = dm.steam.getPixScores(dm.difficulty - 1, 2);
            if (myLS > cur)
            {
                SetNewHigh(4, GO_Size.transform.position.y + 0.15f, GO_Size, SizeHead);
                dm.steam.setPixScores(dm.difficulty - 1, 2, myLS);
            }
            dm.steam.setShipBig(cur);
            if (goingToShow)
            {
                dm.hiScoreSound();
            }
            PlayerPrefs.Save();
        }
    }


    /// <summary>
    /// Shows a banner and highlights a value. In colosseum, rush or menu tutorials only callers
    /// passing specialCase get one, which the main time and rush banners do.
    /// </summary>
    public void SetNewHigh(float xval, float yval, TextMesh toMainUI, TextMesh toSubUI, string words = "NEW HIGH SCORE!", int size = 35, bool specialCase = false)
    {

        if (dm.inColosseum || dm.inRush || tutFromMenu)
        {
            if (!specialCase)
            {
                return;
            }
        }
        StartCoroutine(SetNewHighCo(xval, yval, toMainUI, toSubUI, words, size));
    }

    /// <summary>
    /// Waits 1.75 s and drops out if the results screen has been left meanwhile. It then swaps the
    /// value and header colours, bounces both, enlarges them by 3 points, and adds the value to the
    /// bouncing set.
    /// </summary>
    IEnumerator SetNewHighCo(float xval, float yval, TextMesh toMainUI, TextMesh toSubUI, string words = "NEW HIGH SCORE!", int size = 35)
    {
        yield return StartCoroutine(dm.WaitForRealSeconds(1.75f));
        if (!gameOver) { yield break; }
        NewHigh(xval, yval, words, size);
        Color tColor = toMainUI.color;
        toMainUI.color = toSubUI.color;
        toSubUI.color = tColor;
        yield return StartCoroutine(dm.WaitForRealSeconds(0.05f));
        dm.ePool.Bounce(toMainUI.gameObject, 1.2f, 0.5f, true);
        dm.ePool.Bounce(toSubUI.gameObject, 1.2f, 0.5f, true);
        toSubUI.fontSize += 3;
        toMainUI.fontSize += 3;
        bouncers.Add(toMainUI);
    }

    /// <summary>
    /// Creates a banner at (xval, yval), invisible at first. It fades in over 0.1 s, pops after
    /// 0.05 s, and starts the repeating bounce.
    /// </summary>
    public void NewHigh(float xval, float yval, string words = "NEW HIGH SCORE!", int size = 35)
    {
        GameObject hs = (GameObject)Instantiate(miniHighScorePrefab, new Vector3(xval, yval, 0), Quaternion.Euler(Vector3.zero));
        TextMesh h = hs.GetComponent<TextMesh>();
        h.text = words;
        h.fontSize = size;
        newHighList.Add(h);
        bouncers.Add(h);
        Color tCol = dm.mainUI;
        tCol.a = 0;
        h.color = tCol;
        StartCoroutine(dm.fadeText(0, 1, 0.1f, h, true));
        StartCoroutine(BounceIn(hs, 0.05f));
        StartCoroutine(BounceNews());
    }

    IEnumerator BounceIn(GameObject obj, float t)
    {
        yield return StartCoroutine(dm.WaitForRealSeconds(t));
        dm.ePool.Bounce(obj, 1.2f, 0.5f, true);
    }

    /// <summary>
    /// After 1 s, bounces everything in bouncers every 0.75 s until leaveGameOver empties
    /// newHighList.
    /// </summary>
    IEnumerator BounceNews()
    {
        yield return StartCoroutine(dm.WaitForRealSeconds(1.0f));
        while (newHighList.Count > 0)
        {
            for (int i = 0; i < bouncers.Count; i++)
            {
                dm.ePool.Bounce(bouncers[i].gameObject, 1.1f, 0.35f, true);
            }
            yield return dm.StartCoroutine(dm.WaitForRealSeconds(0.75f));
        }
    }

    public void hideEndButtons()
    {
        gameOverScreen.SetBool("HideButtons", true);
    }




    /// <summary>
    /// Leaves the results screen: it restores the time scale, clears the white overlay, hides the
    /// animator, and destroys the banners.
    /// </summary>
    public void leaveGameOver()
    {
        DungeonMaster.dm.ResetTimeScale();
        if (!whiteForFade)
        {
            whiteForFade = white.GetComponent<Renderer>().material;
        }
        whiteForFade.SetColor("_Color", new Color(1, 1, 1, 0));
        gameOver = false;
        dm.colosseumWin = false;
        gameOverScreen.SetTrigger("Hide");
        gameOverScreen.SetBool("isColosseum", false);
        gameOverScreen.SetBool("HideButtons", true);
        foreach (TextMesh bounce in newHighList)
        {
            Destroy(bounce.gameObject);
        }
        newHighList.Clear();
        bouncers.Clear();
    }

    /// <summary>
    /// Shows the demo splash. It sets kickstart and ending, the same flags KSIntro and the run
    /// transitions use; hideSplash clears both.
    /// </summary>
    public void demoSplash()
    {
        splash2.SetActive(true);
        menuGUI.SetActive(false);
        title.gameObject.SetActive(false);
        kickstart = true;
        ending = true;
    }

    public void hideSplash()
    {
        splash2.SetActive(false);
        menuGUI.SetActive(true);
        title.gameObject.SetActive(true);
        Cursor.visible = false;
        kickstart = false;
        ending = false;
    }

    /// <summary>
    /// On the title it quits. Before the title is ready it advances the intro like startGame.
    /// </summary>
    public void quit()
    {
        if (titleFlash)
        {
            Debug.Log("Quitting");
            Application.Quit();
        }
        else
        {
            startGame();
        }
    }

    /// <summary>
    /// Applies the two UI colours to the results screen. Null entries in mainCol and subCol are
    /// skipped, endSpr entries are not. endBG takes the second colour at alpha 0.137.
    /// </summary>
    public void setCols(Color a, Color b)
    {
        for (int i = 0; i < mainCol.Length; i++)
        {
            if (mainCol[i] != null)
            {
                mainCol[i].color = a;
            }
        }
        for (int i = 0; i < endSpr.Length; i++)
        {
            endSpr[i].color = a;
        }
        for (int i = 0; i < subCol.Length; i++)
        {
            if (subCol[i] != null)
            {
                subCol[i].color = b;
            }
        }
        b.a = .137f;
        endBG.SetColor("_TintColor", b);
    }

    /// <summary>
    /// Steps the title reveal on each beat: the first beat creates the cursor, and the third opens
    /// the menu unless kickstart is set.
    /// </summary>
    void changeCols()
    {
        if (flashCount == 0)
        {
            if (menuPlayer == null)
                menuPlayer = createMenuPlayer("menuPlayer");
            flashCount = 1;
        }
        else if (flashCount == 1)
        {
            flashCount = 2;
        }
        else if (flashCount == 2)
        {
            flashCount = 3;
            if (!kickstart)
                setActiveMenuGUI();
        }
        else if (flashCount == 3)
        {
            flashCount = 4;
        }
        else
        {
            switch (flashCount % 4)
            {
                case 0:
                    flashCount++;
                    break;
                case 1:
                    flashCount++;
                    break;
                case 2:
                    flashCount++;
                    break;
                default:
                    flashCount -= 3;
                    break;
            }
        }
    }

    /// <summary>
    /// Per-beat animation while the title is active: the reveal step, the controls toggle, echo
    /// pulses from the cursor and mode icons, and the fixed pulsers.
    /// </summary>
    public void OnBeat(int major)
    {
        if (titleFlash)
        {
            if (flashCount < 3)
            {
                changeCols();
            }
            if (controls.activeInHierarchy)
            {
                switchControls();
            }
            if (menuPlayer != null && !kickstart)
            {
                // A locked difficulty on the play menu gives the cursor no echo. Elsewhere it
                // always pulses.
                if ((dm.difficulty <= dm.steam.getLockNum() || ColosseumUnlocked()) || menuID != 3)
                {
                    Effect beat = dm.ePool.getEffect(menuPlayer.myPos, false, false);
                    beat.setTex(dm.pOffset, 0);
                    // Each echo starts at 1.2 times the icon's size and 0.6 times its alpha, with
                    // negative rates passed for size and alpha.
                    beat.setSize(1.2f * menuPlayer.getSize(), -0.5f);
                    beat.setAlpha(0.6f, -1.5f);
                }
            }
            if (passiveIcon)
            {
                Effect beat = dm.ePool.getEffect(passiveIcon.myPos, false, false);
                beat.setTex(dm.pOffset, 0);
                beat.setSize(1.2f * passiveIcon.getSize(), -0.5f);
                beat.setAlpha(0.6f * passiveIcon.myAlpha, -1.5f);
            }
            if (coopIcon1)
            {
                Effect beat = dm.ePool.getEffect(coopIcon1.myPos, false, false);
                beat.setTex(dm.pOffset, 0);
                beat.setSize(1.2f * coopIcon1.getSize(), -0.5f);
                beat.setAlpha(0.6f * coopIcon1.myAlpha, -1.5f);
            }
            if (coopIcon2)
            {
                Effect beat = dm.ePool.getEffect(coopIcon2.myPos, false, false);
                beat.setTex(dm.pOffset, 0);
                beat.setSize(1.2f * coopIcon2.getSize(), -0.5f);
                beat.setAlpha(0.6f * coopIcon2.myAlpha, -1.5f);
            }

            pulsers[10].pulse(1, -0.015f, -0.1f);
            pulsers[11].pulse(1, 0.1f, 1f);
            pulsers[26].pulse(1, 0.1f, 1f);
            pulsers[27].pulse(1, 0.1f, 1f);
            dm.ePool.menuBeat();
        }
    }

    /// <summary>
    /// Alternates between the WASD and arrow-key pictures each time it is called.
    /// </summary>
    void switchControls()
    {
        if (wasd.activeInHierarchy)
        {
            wasd.SetActive(false);
            arrs.SetActive(true);
        }
        else
        {
            wasd.SetActive(true);
            arrs.SetActive(false);
        }
    }

    /// <summary>
    /// Opens or closes the controls panel on the title. Closing restores the left arrow except on
    /// difficulty 0 and the right arrow except on 7.
    /// </summary>
    public void toggleControls()
    {
        if (titleFlash)
        {
            if (viewingControls)
            {
                controls.SetActive(false);
                if (dm.difficulty != 0)
                {
                    showLeft();
                }
                if (dm.difficulty != 7)
                {
                    showRight();
                }
            }
            else
            {
                controls.SetActive(true);
                hideRight();
                hideLeft();
            }
            viewingControls = !viewingControls;

        }
    }

    /// <summary>
    /// Index into pulsers, the array assigned in the inspector. For example, 0 and 7 are the left
    /// arrows and 1 and 8 the right ones, as showLeft and showRight use.
    /// </summary>
    public void pulse(int i, float o, float f, float df)
    {
        pulsers[i].pulse(o, f, df);
    }



    public string getDiffName()
    {
        return diffNames[dm.difficulty];
    }
    /// <summary>
    /// Retints all menu text, sprites and materials to difficulty i, swaps the title sprite for
    /// diffTitles[i], sets the labels and backgrounds, and updates the lock and score panels.
    /// </summary>
    public void setPCol(int i)
    {
        if (dm.solo && dm.coop)
        {
            diff.text = "CO-OP PASSIVE " + diffNames[i];
        }
        else if (dm.solo)
        {
            diff.text = "PASSIVE " + diffNames[i];
        }
        else if (dm.coop)
        {
            diff.text = "CO-OP " + diffNames[i];
        }
        else
        {
            diff.text = diffNames[i];
        }
        diffH.text = diffNames[i];
        int foff = i;
        for (int j = 0; j < menuMats.Length; j++)
        {
            menuMats[j].SetColor("_Color", cols[foff]);
        }
        for (int j = 0; j < menuText.Length; j++)
        {
            menuText[j].color = cols[foff];
        }
        for (int j = 0; j < menuSprites.Length; j++)
        {
            menuSprites[j].color = cols[foff];
        }
        for (int j = 0; j < scoreVals.Length; j++)
        {
            scoreVals[j].color = cols[foff];
        }
        for (int j = 0; j < selections.Length; j++)
        {
            selections[j].color = cols[foff];
        }
        titleSpr.sprite = diffTitles[foff];
        Color col = cols[foff]*0.7f;
        col.a = 0.137f;
        endBG.SetColor("_TintColor", col);
        col = bigCols[foff];
        endBG2.SetColor("_TintColor", col);

        NextDiffGraphic(i);
    }

    public void NextDiffGraphic(int i)
    {
        // 1 selects the rush panel: difficulty 7 with rush unlocked (lock number at least 7). It
        // also indexes littleBlackBox and littleBlackBox2, which need two entries each.
        int isRush = dm.difficulty == 7 && dm.steam.getLockNum() >= 7 ? 1 : 0;
        if (isRush == 1)
        {
            ShowBossRushScore();
        }
        else
        {
            HideBossRushScore();
        }
        if (i <= dm.steam.getLockNum() || ColosseumUnlocked())
        {
            lockGraphic.SetActive(false);
            clearToUnlock.gameObject.SetActive(false);
            bestTimepm.gameObject.SetActive(true);
            playMenuBTScore.gameObject.SetActive(true);
            // The small box appears on the newest unlocked difficulty below 8 outside demo builds.
            // With co-op it moves left 0.4 and shows a second box.
            if (dm.difficulty == dm.steam.getLockNum() && dm.steam.getLockNum() < 8 && !dm.demo)
            {
                littleBlackBox[isRush].SetActive(true);
                if (dm.coop)
                {
                    littleBlackBox2[isRush].SetActive(true);
                    littleBlackBox[isRush].transform.localPosition = new Vector3(-0.4f, 3.759f, 0);
                }
                else
                {
                    littleBlackBox[isRush].transform.localPosition = new Vector3(0, 3.759f, 0);
                    littleBlackBox2[isRush].SetActive(false);
                }
            }
            else
            {
                littleBlackBox[isRush].SetActive(false);
                littleBlackBox2[isRush].SetActive(false);
            }
            for (int j = 0; j < littleBoxes.Length; j++)
            {
                littleBoxes[j].SetActive(true);
            }
        }
        else
        {
            // Locked difficulties are greyed only on the play menu, with the lock, the
            // clear-to-unlock hint and no score.
            if (menuID == 3)
            {
                HideBossRushScore();
                diff.color = Color.gray;
                menuText[3].color = Color.white;
                lockGraphic.SetActive(true);
                clearToUnlock.gameObject.SetActive(true);
                bestTimepm.gameObject.SetActive(false);
                playMenuBTScore.gameObject.SetActive(false);
                littleBlackBox[isRush].SetActive(false);
                littleBlackBox2[isRush].SetActive(false);
                for (int j = 0; j < littleBoxes.Length; j++)
                {
                    littleBoxes[j].SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Shows the rush boss count, with "ALL" at TotalBosses or above, and the rush time for the
    /// current mode slot.
    /// </summary>
    public void ShowBossRushScore()
    {
        if (menuID != 3)
        {
            return;
        }
        int cM = dm.coop ? 1 : 0;
        int sM = dm.solo ? 2 : 0;

        bossRushScore.SetActive(true);
        playMenuScore.SetActive(false);

        float rushScore = dm.steam.getHighScore(7, cM + sM);

        bRScoreVals[0].text = rushScore < dm.wm.TotalBosses() ? rushScore.ToString("#0") : "ALL";
        bRScoreVals[1].text = dm.steam.getHighScore(6, cM + sM).ToString("#0.00");

        foreach (TextMesh b in bRScoreVals)
        {
            b.color = cols[dm.difficulty];
        }
    }

    /// <summary>
    /// Brings back the single-score panel on the play menu for difficulties 1 to 6 and hides the
    /// rush panel.
    /// </summary>
    public void HideBossRushScore()
    {
        if (menuID == 3)
        {
            if (dm.difficulty < 7 && dm.difficulty > 0)
            {
                playMenuScore.SetActive(true);
            }
            else
            {
                playMenuScore.SetActive(false);
            }
        }
        else
        {
            playMenuScore.SetActive(false);
        }
        GetPlayMenuScore();
        bossRushScore.SetActive(false);

    }

    /// <summary>
    /// Takes an Effect from the pool and sets it up as a menu icon with the given name, alpha and
    /// size. The caller owns it and hands it back with dm.ePool.poolEff.
    /// </summary>
    public Effect createMenuPlayer(string n = "menuPlayer", float a = 0.999f, float size = 0.3f)
    {
        Effect menuPlayer = dm.ePool.getEffect(Vector2.zero, true, false);
        menuPlayer.die = false;
        menuPlayer.setTex(dm.pOffset, 0);
        menuPlayer.setAlpha(a, 0);
        menuPlayer.setSize(size, 0);
        menuPlayer.setTimeLim(-1);
        menuPlayer.name = n;
        return menuPlayer;
    }

    /// <summary>
    /// Passive icon sits at x = -1.5 on the play menu with its own orbiting dots. An existing icon
    /// is reused.
    /// </summary>
    public void CreatePassiveIcon()
    {
        if (menuID != 3)
        {
            return;
        }
        if (passiveIcon == null)
        {
            passiveIcon = createMenuPlayer("passiveIcon", .5f, 0.2f);
        }
        passiveIcon.setPos(new Vector2(-1.5f, 0));
        makePassive(passiveIcon);
    }
    public void RemovePassiveIcon()
    {
        if (passiveIcon)
        {
            dm.ePool.poolEff(passiveIcon);
            passiveIcon = null;
        }
    }
    /// <summary>
    /// Co-op icons sit at x = 1.25 and 1.75 on the play menu. Existing icons are reused.
    /// </summary>
    public void CreateCoopIcons()
    {
        if (menuID != 3)
        {
            return;
        }
        if (coopIcon1 == null)
        {
            coopIcon1 = createMenuPlayer("coopIcon1", .5f, 0.2f);
        }
        coopIcon1.setPos(new Vector2(1.25f, 0));
        if (coopIcon2 == null)
        {
            coopIcon2 = createMenuPlayer("coopIcon2", .5f, 0.2f);
        }
        coopIcon2.setPos(new Vector2(1.75f, 0));
    }
    public void RemoveCoopIcons()
    {
        if (coopIcon1)
        {
            dm.ePool.poolEff(coopIcon1);
            coopIcon1 = null;
        }
        if (coopIcon2)
        {
            dm.ePool.poolEff(coopIcon2);
            coopIcon2 = null;
        }
    }

    /// <summary>
    /// Adds four orbiting dots around e, scaled by e's size relative to 0.3. Around a 0.15 cursor
    /// the ratio is 0.5: radius 0.125, dot size 0.1 to 0.2, alpha 0.1 to 0.3 of e's alpha.
    /// </summary>
    void makePassive(Effect e)
    {
        if (!e) return;
        Effect[] icon = new Effect[4];
        for (int i = 0; i < 4; i++)
        {
            icon[i] = dm.ePool.getEffect(Vector2.zero, false, false);
            icon[i].die = false;
            icon[i].setTex(dm.pOffset, 0);
            icon[i].setAlpha(Random.Range(0.1f, 0.3f) * e.myAlpha, 0);
            icon[i].setSize(Random.Range(0.2f, 0.4f) * e.getSize() / 0.3f, 0);
            icon[i].setTimeLim(-1);
            // Each orbiter runs on its own Effect, so StopAllCoroutines on this menu does not end
            // it. Only e becoming inactive does.
            icon[i].StartCoroutine(CircleMP(icon[i], 0.25f * e.getSize() / 0.3f, i * 90, e));
        }
    }

    /// <summary>
    /// One frame of inactivity is enough to end every CircleMP loop around e, and the icon then
    /// comes back.
    /// </summary>
    IEnumerator disablePassive(Effect e)
    {
        e.active = false;
        yield return null;
        e.active = true;
    }

    /// <summary>
    /// Orbits p at radius r using angle Time.time * 125 + o, so the four dots share a speed and
    /// differ by their fixed offset. The dot is pooled when p goes inactive.
    /// </summary>
    IEnumerator CircleMP(Effect e, float r, float o, Effect p)
    {
        while (p.active)
        {
            Vector2 ang = Pixel.getDir(Time.time * 125 + o);
            e.setPos((Vector2)p.myPos + ang * r);
            yield return null;
        }
        dm.ePool.poolEff(e);
        yield break;
    }

    /// <summary>
    /// Shows the left arrow above difficulty noTuts and the right arrow below 8. The arrows then
    /// sit at ±2.6 for plain, ±4 for co-op, ±4.25 for passive and ±5.5 for both, to clear the
    /// longer label. The leaderboard moves its own pair.
    /// </summary>
    public void calcArrows(int noTuts = 0)
    {
        if (menuID == 0)
            return;
        if (dm.difficulty > noTuts)
        {
            showLeft();
        }
        else
        {
            hideLeft();
        }
        if (dm.difficulty < 8)
        {
            showRight();
        }
        else
        {
            hideRight();
        }
        GameObject firstObj, secondObj;
        if (menuID == 8)
        {
            firstObj = arrows[0];
            secondObj = arrows[1];
        }
        else
        {
            firstObj = left.gameObject;
            secondObj = right.gameObject;
        }
        if (dm.solo && dm.coop)
        {
            firstObj.transform.position = new Vector3(-5.5f, firstObj.transform.position.y, firstObj.transform.position.z);
            secondObj.transform.position = new Vector3(5.5f, secondObj.transform.position.y, secondObj.transform.position.z);
        }
        else if (dm.solo)
        {
            firstObj.transform.position = new Vector3(-4.25f, firstObj.transform.position.y, firstObj.transform.position.z);
            secondObj.transform.position = new Vector3(4.25f, secondObj.transform.position.y, secondObj.transform.position.z);
        }
        else if (dm.coop)
        {
            firstObj.transform.position = new Vector3(-4, firstObj.transform.position.y, firstObj.transform.position.z);
            secondObj.transform.position = new Vector3(4, secondObj.transform.position.y, secondObj.transform.position.z);
        }
        else
        {
            firstObj.transform.position = new Vector3(-2.6f, firstObj.transform.position.y, firstObj.transform.position.z);
            secondObj.transform.position = new Vector3(2.6f, secondObj.transform.position.y, secondObj.transform.position.z);
        }
    }

    public void showLeft()
    {
        pulse(0, 0.75f, 0, 0);
        pulse(7, 0.75f, 0, 0);
        left.GetComponent<Renderer>().enabled = true;
        left2.GetComponent<Renderer>().enabled = true;
    }

    public void hideLeft()
    {
        left.GetComponent<Renderer>().enabled = false;
        left2.GetComponent<Renderer>().enabled = false;
    }
    public void showRight()
    {
        pulse(1, 0.75f, 0, 0);
        pulse(8, 0.75f, 0, 0);
        right.GetComponent<Renderer>().enabled = true;
        right2.GetComponent<Renderer>().enabled = true;
    }

    public void hideRight()
    {
        right.GetComponent<Renderer>().enabled = false;
        right2.GetComponent<Renderer>().enabled = false;
    }
    public int getLockNum()
    {
        return dm.steam.getLockNum();
    }
    /// <summary>
    /// Raises the lock number by one. ShowUnlockScreen calls it for each difficulty unlock it
    /// shows.
    /// </summary>
    public void incLockNum()
    {
        dm.steam.setLockNum(dm.steam.getLockNum() + 1, false);
    }
    /// <summary>
    /// Sets the lock number to 8 and marks every boss unlocked. It turns off co-op and passive
    /// through their toggles and redraws the play menu if it is open.
    /// </summary>
    public void tempUnlockAll()
    {
        dm.steam.setLockNum(8, true);
        for (int i = 0; i < dm.steam.bossesUnlocked.Length; i++)
        {
            dm.steam.setBossUnlocked(i, 1);
        }
        if (dm.coop)
        {
            CoOpToggle(false);
        }
        if (dm.solo)
        {
            passiveToggle(false);
        }
        if (menuID == 3)
        {
            launchPlayMenu();
        }
    }
}
