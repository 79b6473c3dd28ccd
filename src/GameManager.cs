/*
 * Sets up each shot of a football kicking game and the game mode it belongs to. StartGame reads
 * selectedGame.gameMode, writes that mode's flags onto GUIManager, LevelManager, EventManager and
 * ZoomingObject, instantiates the mode's gameplay prefab and then calls GenerateFootball.
 * GenerateFootball resets the goalkeeper and flick state, places the ball through LevelManager
 * from a randomly picked stored region, updates accuracy and distance extremes, spawns the ball
 * and hands it to the other components, and may move two AI players between ball and keeper. Awake
 * resolves the other components before Start records the AI start positions, and Update turns
 * elapsed time into whole minutes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Awake stores the running component in the static instance field, so other scripts reach it as
/// GameManager.instance.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Holds the player's current choice; StartGame reads only gameMode from it.
    /// </summary>
    [Serializable]

    public class SelectedGame
    {
        /// <summary>
        /// StartGame switches on this value; none has no case and ArcadeChallanges has an empty
        /// case, so neither sets flags or spawns anything.
        /// </summary>
        public enum GameMode
        {
            none,
            CareerAuto,
            CareerPracticeAuto,
            CareerPracticeManual,
            ArcadePenalty, ArcadeFreeKickAuto,
            ArcadeFreeKickManual,
            ArcadeChallanges
        }
        [Serializable]
        public class Items
        {
            public int selectedBallIndex;
            public int selectedJersyIndex;
        }
        public GameMode gameMode;
        public Items items;
        public int[] selectedChallageIndex;
    }

    /// <summary>
    /// One stored pair of ints whose elements 0 and 1 are passed in that order as the two arguments
    /// of levelManager.Position when a shot is generated.
    /// </summary>
    [Serializable]
    public class SelectedRegionDetail
    {
        public int[] selectedArray = new int[2];
    }
    /// <summary>
    /// Indexed by FlickHandler.instance.ballIndex for every spawned ball, so it needs an entry for
    /// each index that can be chosen.
    /// </summary>
    public Texture[] ballsTexture;
    EventManager eventmanager;
    LevelManager levelManager;
    GUIManager guiManager;

    public camera camerascript;
    /// <summary>
    /// Only element 0 is instantiated, and only when practicemode is true; FootballPrefabs2 is used
    /// otherwise.
    /// </summary>
    public GameObject[] FootballPrefabs = new GameObject[4];
    public GameObject FootballPrefabs2;
    public Transform generationPoint;
    private Vector3 generationpos;
    public Vector3 cameraPos;
    public Transform goalpostmidPont;
    public Transform hiddenPlane;
    Goalkeeper goalkeeper;
    public GameObject netPrefab;
    public Transform NetGenerationPoint;
    public GameObject generatedNet;
    public Football football;
    public ZoomingObject zoomingObject;
    /// <summary>
    /// While true, GenerateFootball re-enables zoomingObject on every shot; only ArcadePenalty sets
    /// it.
    /// </summary>
    public bool penaltyzoom;
    /// <summary>
    /// While true, each shot destroys the previous zoomingObject.generatedObject and asks
    /// zoomingObject to create a new one; only ArcadePenalty sets it true.
    /// </summary>
    bool objectgeneration;
    /// <summary>
    /// SemiProAI and ProAI make GenerateFootball reposition AIFirst and AISecond respectively;
    /// ArcadePenalty clears all four AI flags.
    /// </summary>
    public bool SemiProAI;
    public bool ProAI;
    public bool WorldAI;
    public bool LegAI;
    public int missed;
    public GameObject soccer;
    public static GameManager instance;
    public GameObject AIFirst;
    public GameObject AISecond;
    public GameObject AIthird;
    /// <summary>
    /// Captured in Start and written back to the AI players at the start of every mode except
    /// CareerAuto.
    /// </summary>
    public Vector3 AIFinitialPos;
    public Vector3 AISinitialPos;
    public Vector3 AIFialRotation;
    public static bool camPos = true;
    public static bool gameover = true;
    /// <summary>
    /// Picks the ball prefab and is copied to eventmanager.practicemode; despite the name it is
    /// true for CareerAuto and the arcade modes and false for both career practice modes.
    /// </summary>
    public bool practicemode = true;
    public bool Careertime;
    public bool Practicetime;
    public bool ballaffinity;
    private Vector3 transformPosAI;
    private Vector3 AiPos1;
    private Vector3 AiPos2;
    private Vector3 AiPos3;
    private Vector3 Pointpos1;
    /// <summary>
    /// highestAccPoint is never reset here, so it only grows across shots, while smallestAccPoint
    /// restarts from the first list entry each time.
    /// </summary>
    public int highestAccPoint;
    public int smallestAccPoint;
    public List<int> saveAccPoint = new List<int>();
    public List<int> saveDistance = new List<int>();
    public List<SelectedRegionDetail> selectedRegionDetailList = new List<SelectedRegionDetail>();
    /// <summary>
    /// Both hold negated values from saveDistance; see the scan in GenerateFootball.
    /// </summary>
    public int MaxDistance;
    public int MinDistance;
    /// <summary>
    /// Whole minutes since the game began running, not since the current mode started, because
    /// Update uses Time.time.
    /// </summary>
    public float TimeSpentcar;
    public float TimeSpentprac;
    public GameObject gui;

    public GameObject careerGamePlaypref;
    public GameObject ArcadefreeGamePlaypref;
    public GameObject Arcadepenaltyprefab;
    public GameObject PracticeGamePlaypref;

    /// <summary>
    /// Holds the gameplay prefab instance most recently created by StartGame.
    /// </summary>
    public GameObject gameplayobj;

    /// <summary>
    /// When set, the next GenerateFootball destroys the current ball, zeroes the camera's yaw and
    /// clears the flag.
    /// </summary>
    public bool homereturn;

    public GameObject MainCamera;

    /// <summary>
    /// Incremented once per generated shot.
    /// </summary>
    public int tutorialCounter;

    TextureScrpt textureScript;

    public SelectedGame selectedGame;

    /// <summary>
    /// Relies on Awake having already run; a scene object named Tutorial must exist or the chained
    /// GetComponent call fails on the null result.
    /// </summary>
    void Start()
    {

        textureScript = GameObject.Find("Tutorial").GetComponent("TextureScrpt") as TextureScrpt;

        AIFinitialPos = AIFirst.transform.position;
        AISinitialPos = AISecond.transform.position;
        print(AISinitialPos.y);


    }
    /// <summary>
    /// Sets the singleton and resolves dependencies by name or tag; the objects tagged MainCamera
    /// and goalkeeper and those named GameController and Aimer must exist, and an "as" cast gives
    /// null if the component is absent.
    /// </summary>
    void Awake()
    {
        instance = this;

        // EventManager must sit on the same GameObject as this component.
        eventmanager = GetComponent("EventManager") as EventManager;
        camerascript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
        goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
        levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
        guiManager = GameObject.Find("GameController").GetComponent("GUIManager") as GUIManager;
        zoomingObject = GameObject.Find("Aimer").GetComponent("ZoomingObject") as ZoomingObject; 
    
       




    }

    /// <summary>
    /// Each handled mode ends the same way: instantiate its gameplay prefab at the prefab's own
    /// position with no rotation, then generate the first ball.
    /// </summary>
    public void StartGame()
    {
        switch (selectedGame.gameMode)
        {
            case SelectedGame.GameMode.CareerAuto:

                // Career: three lives with Maxlife copied from them, all four timers stopped, no
                // automatic difficulty, and the zoom target removed.
                objectgeneration = false;
                Careertime = true;
                Practicetime = false;
                guiManager.life = 3;
                guiManager.careergameOver = true;
                guiManager.penalygameover = false;
                guiManager.freekikgmOver = false;
                guiManager.career = true;
                guiManager.penalty = false;
                guiManager.freekick = false;
                guiManager.practice = false;
                guiManager.Maxlife = guiManager.life;
                guiManager.timerStop = true;
                guiManager.timerStop1 = true;
                guiManager.timerStop2 = true;
                guiManager.timerStop3 = true;
                practicemode = true;
                levelManager.manualballPos = false;
                levelManager.penalty = false;
                levelManager.autoSemipro = false;
                levelManager.autoPro = false;
                levelManager.autoWorld = false;
                levelManager.autoLegdry = false;
                eventmanager.practicemode = true;
                zoomingObject.enabled = false;
                penaltyzoom = false;
                Destroy(zoomingObject.generatedObject);
                

                gameplayobj = Instantiate(careerGamePlaypref, careerGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
                break;
            case SelectedGame.GameMode.CareerPracticeAuto:
                // Practice with automatic placement: one life, practice counters and missed reset,
                // and practicemode false so FootballPrefabs2 is spawned.
                penaltyzoom = false;
                Careertime = false;
                Practicetime = true;
                guiManager.career = false;
                guiManager.penalty = false;
                guiManager.freekick = false;
                guiManager.practice = true;
                guiManager.practiceGoal = 0;
                guiManager.practiceShot = 0;
                missed = 0;
                objectgeneration = false;
                guiManager.life = 1;

                
                Careertime = false;
                zoomingObject.enabled = false;
                Destroy(zoomingObject.generatedObject);

                AIFirst.transform.position = AIFinitialPos;
                AISecond.transform.position = AISinitialPos;

                // Only the first set random flag in the order semipro, professional, world class,
                // legendary is consumed and turned into its auto flag; e.g. with semiproRandom and
                // worldclsRandom both true, this call sets autoSemipro and leaves worldclsRandom
                // set for a later call. Auto flags set earlier are not cleared in this mode.
                if (levelManager.semiproRandom)
                {
                    levelManager.autoSemipro = true;
                    levelManager.semiproRandom = false;
                }
                else if (levelManager.professionalRandom)
                {
                    levelManager.autoPro = true;
                    levelManager.professionalRandom = false;
                }
                else if (levelManager.worldclsRandom)
                {
                    levelManager.autoWorld = true;
                    levelManager.worldclsRandom = false;
                }
                else if (levelManager.legdryRandom)
                {
                    levelManager.autoLegdry = true;
                    levelManager.legdryRandom = false;
                }

                practicemode = false;
                levelManager.manualballPos = false;
                levelManager.penalty = false;
                eventmanager.practicemode = false;
                
                
                gameplayobj = Instantiate(PracticeGamePlaypref, PracticeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
            
                break;
            case SelectedGame.GameMode.CareerPracticeManual:
            
                // Manual practice: manualballPos on and every random and auto difficulty flag
                // cleared, so the placement depends only on the stored regions.
                guiManager.practiceGoal = 0;
                guiManager.practiceShot = 0;
                zoomingObject.enabled = false;


                penaltyzoom = false;

                AIFirst.transform.position = AIFinitialPos;
                AISecond.transform.position = AISinitialPos;

                guiManager.career = false;
                guiManager.penalty = false;
                guiManager.freekick = false;
                guiManager.practice = true;
                Practicetime = true;
                Careertime = false;
                guiManager.life = 1;


                levelManager.amateurRandom = false;
                levelManager.manualballPos = true;
                levelManager.penalty = false;
                levelManager.autoSemipro = false;
                levelManager.autoPro = false;
                levelManager.autoWorld = false;
                levelManager.autoLegdry = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = false;
                levelManager.worldclsRandom = false;
                levelManager.legdryRandom = false;
                practicemode = false;
                eventmanager.practicemode = false;
                objectgeneration = false;
                Destroy(zoomingObject.generatedObject);
               

                gameplayobj = Instantiate(PracticeGamePlaypref, PracticeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
                break;
            case SelectedGame.GameMode.ArcadePenalty:

                // Penalty: five lives, zoom turned on, objectgeneration true so each shot creates
                // a zoom object, and all AI flags off so no AI player is repositioned.
                AIFirst.transform.position = AIFinitialPos;
                AISecond.transform.position = AISinitialPos;

                Careertime = false;
                SemiProAI = false;
                ProAI = false;
                WorldAI = false;
                LegAI = false;
                guiManager.careergameOver = false;
                guiManager.freekikgmOver = false;
                guiManager.freekick = false;
                guiManager.career = false;
                guiManager.practice = false;

                guiManager.penalygameover = true;
                objectgeneration = true;
                guiManager.life = 5;
                guiManager.Maxlife = guiManager.life;
                guiManager.penalty = true;
                zoomingObject.enabled = true;
                penaltyzoom = true;
                practicemode = true;
                eventmanager.practicemode = true;
                levelManager.penalty = true;
                levelManager.autoSemipro = false;
                levelManager.autoPro = false;
                levelManager.autoWorld = false;
                levelManager.autoLegdry = false;
                levelManager.manualballPos = false;
                levelManager.amateurRandom = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = false;
                levelManager.worldclsRandom = false;
                levelManager.legdryRandom = false;

           

                gameplayobj = Instantiate(Arcadepenaltyprefab, Arcadepenaltyprefab.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
                break;
            // Auto free kick: four lives and missedvalue 4; difficulty is chosen with the same
            // first-random-flag-wins rule as automatic practice.
            case SelectedGame.GameMode.ArcadeFreeKickAuto:


                AIFirst.transform.position = AIFinitialPos;
                AISecond.transform.position = AISinitialPos;

                Careertime = false;
                guiManager.careergameOver = false;
                guiManager.penalygameover = false;
                guiManager.freekikgmOver = true;
                guiManager.penalty = false;
                guiManager.freekick = true;
                guiManager.career = false;
                guiManager.practice = false;
                zoomingObject.enabled = false;
                penaltyzoom = false;
                Destroy(zoomingObject.generatedObject);
                objectgeneration = false;
                guiManager.freekikgmOver = true;
                guiManager.missedvalue = 4;


                guiManager.life = 4;
                practicemode = true;
                eventmanager.practicemode = true;
                guiManager.Maxlife = guiManager.life;
                guiManager.freekick = true;
                penaltyzoom = false;
                levelManager.manualballPos = false;
                levelManager.penalty = false;
                if (levelManager.semiproRandom)
                {
                    levelManager.autoSemipro = true;
                    levelManager.semiproRandom = false;
                }
                else if (levelManager.professionalRandom)
                {
                    levelManager.autoPro = true;
                    levelManager.professionalRandom = false;
                }
                else if (levelManager.worldclsRandom)
                {
                    levelManager.autoWorld = true;
                    levelManager.worldclsRandom = false;
                }
                else if (levelManager.legdryRandom)
                {
                    levelManager.autoLegdry = true;
                    levelManager.legdryRandom = false;
                }
              
                gameplayobj = Instantiate(ArcadefreeGamePlaypref, ArcadefreeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
                break;
            // Manual free kick: the same level flags as manual practice, but with free-kick UI,
            // four lives and practicemode true so FootballPrefabs[0] is spawned.
            case SelectedGame.GameMode.ArcadeFreeKickManual:

                AIFirst.transform.position = AIFinitialPos;
                AISecond.transform.position = AISinitialPos;

                Careertime = false;
                guiManager.careergameOver = false;
                guiManager.penalygameover = false;
                guiManager.freekikgmOver = true;
                guiManager.penalty = false;
                guiManager.freekick = true;
                guiManager.career = false;
                guiManager.practice = false;
                Practicetime = true;
                practicemode = true;
                eventmanager.practicemode = true;
                zoomingObject.enabled = false;
                penaltyzoom = false;
                Destroy(zoomingObject.generatedObject);
                objectgeneration = false;
                guiManager.freekikgmOver = true;
                guiManager.life = 4;
                guiManager.Maxlife = guiManager.life;


                
                levelManager.amateurRandom = false;
                levelManager.manualballPos = true;
                levelManager.penalty = false;
                levelManager.autoSemipro = false;
                levelManager.autoPro = false;
                levelManager.autoWorld = false;
                levelManager.autoLegdry = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = false;
                levelManager.worldclsRandom = false;
                levelManager.legdryRandom = false;
                gameplayobj = Instantiate(ArcadefreeGamePlaypref, ArcadefreeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                GenerateFootball();
                break;
            case SelectedGame.GameMode.ArcadeChallanges:
                break;
        }

    }
    /// <summary>
    /// Called once per shot; the order is reset state, place the ball position, update statistics,
    /// spawn the ball, share its reference, then move AI players.
    /// </summary>
    public void GenerateFootball()
    {


        tutorialCounter++;

        textureScript.enabled = true;

        // Returns the goalkeeper to its stored pose before the next kick.
        goalkeeper.transform.position = goalkeeper.goalkeeperInitialPosition;
        goalkeeper.transform.eulerAngles = goalkeeper.goalkeeperInitialRotation;

        Destroy(guiManager.tapclone);
        guiManager.Taptoskip = false;
        // Puts the flick input back into its idle status so a new flick can start.
        camerascript.gameObject.GetComponent<FlickHandler>().setStatus(eFLICK_STATUS.Ildle); ;
        guiManager.goal = false;
        guiManager.miss = false;
        // Counts every call, including the first ball of a mode.
        guiManager.numberofShots++; 
        
        if (homereturn)
        {
            Destroy(eventmanager.footBall.gameObject);
            Vector3 temp = MainCamera.transform.eulerAngles;
            temp.y = 0;
            MainCamera.transform.eulerAngles = temp;
            homereturn = false;

        }

        
        // The integer Random.Range excludes its upper bound, so with three regions the index is 0,
        // 1 or 2; with none, Position receives (0, 0).
        if (selectedRegionDetailList.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, selectedRegionDetailList.Count);
            levelManager.Position(selectedRegionDetailList[index].selectedArray[0], selectedRegionDetailList[index].selectedArray[1]);
            
        }

        else
        {
            levelManager.Position(0, 0);
        }
        // With saveAccPoint {40, 70, 55} and highestAccPoint 0, the scan gives highestAccPoint 70
        // and smallestAccPoint 40; an empty list leaves both as they were.
        if (saveAccPoint.Count > 0)
        {
            smallestAccPoint = saveAccPoint[0];
        }
        for (int i = 0; i <= saveAccPoint.Count - 1; i++)
        {
            if (saveAccPoint[i] > highestAccPoint)
            {
                highestAccPoint = saveAccPoint[i];
            }
            if (saveAccPoint[i] < smallestAccPoint)
            {
                smallestAccPoint = saveAccPoint[i];
            }

        }

        // Replaces the previous zoom object rather than stacking a new one on it.
        if (objectgeneration)
        {
            Destroy(zoomingObject.generatedObject);
            zoomingObject.Objectgeneration();

        }


       
       
        // Re-enables the zoom only in modes that set penaltyzoom.
        if (penaltyzoom)
        {
            zoomingObject.enabled = true;
        }
       
        


    

        // Marks the goalkeeper as constrained and tells the flick handler that play has started.
        goalkeeper.constraint = true;
        FlickHandler.instance.gamestart = true;
        // Distances are negated; with saveDistance {10, 25} and MaxDistance 0, MinDistance becomes
        // -10 then -25, and MaxDistance stays 0 because neither -10 nor -25 exceeds it, so
        // MaxDistance never decreases.
        if (saveDistance.Count > 0)
        {
            MinDistance = -saveDistance[0];
        }
        for (int i = 0; i <= saveDistance.Count - 1; i++)
        {
            if (-saveDistance[i] > MaxDistance)
            {
                MaxDistance = -saveDistance[i];
           
            }
            if (-saveDistance[i] < MinDistance)
            {
                MinDistance = -saveDistance[i];
            }
        }

        // Puts the goalkeeper back into its waiting state and plays the legacy idle animation on
        // both AI players.
        goalkeeper.ReadyState = false;
        goalkeeper.WormState = true;
        AIFirst.transform.animation.Play("idle");
        AISecond.transform.animation.Play("idle");
        // Both branches texture the new ball by the current ballIndex; only the prefab differs.
        if (practicemode)
        {
            soccer = Instantiate(FootballPrefabs[0], generationPoint.position, Quaternion.identity) as GameObject;
            soccer.renderer.material.SetTexture("_MainTex", ballsTexture[FlickHandler.instance.ballIndex]);
        }
        else
        {
            soccer = Instantiate(FootballPrefabs2, generationPoint.position, Quaternion.identity) as GameObject;
            soccer.renderer.material.SetTexture("_MainTex", ballsTexture[FlickHandler.instance.ballIndex]);
        }
        // Instantiate appends "(Clone)" to the name, so the ball is renamed to a fixed name.
        soccer.name = "Football";

        // Every component that acts on the ball gets the new instance here, before the player can
        // flick it.
        eventmanager.footBall = soccer;
        goalkeeper.football = soccer;
        guiManager.generatedfootball2 = soccer;
        guiManager.footBall = soccer;

        FlickHandler.instance._flickItemGO = soccer;

        // GameObject.Find returns only active objects, so these page animations are triggered only
        // when the objects are shown; each one is switched to incoming.
        if (GameObject.Find("up") != null)
        {
            GameObject.Find("up").GetComponent<PageAnimation>().outgoing = false;
            GameObject.Find("up").GetComponent<PageAnimation>().incoming = true;
        }
        if (GameObject.Find("down") != null)
        {
            GameObject.Find("down").GetComponent<PageAnimation>().outgoing = false;
            GameObject.Find("down").GetComponent<PageAnimation>().incoming = true;
        }

        if (GameObject.Find("ChangeBall") != null)
        {
            GameObject.Find("ChangeBall").GetComponent<PageAnimation>().outgoing = false;
            GameObject.Find("ChangeBall").GetComponent<PageAnimation>().incoming = true;
        }
        // Picks a point on the line from the keeper toward the ball; e.g. keeper at z 10 and ball
        // at z -20 give a distance between -8 and 12 along that direction, a point between z 18
        // and z -2. The player is then offset one unit right if the ball's x is at most 0,
        // otherwise left, and turned to face the ball.
        if (SemiProAI)
        {
            Vector3 dir = (soccer.transform.position - goalkeeper.transform.position).normalized;

            Pointpos1 = goalkeeper.transform.position + dir * UnityEngine.Random.Range(-(goalkeeper.transform.position.z - 2), -(soccer.transform.position.z + 8));
            AiPos1 = AIFirst.transform.position;


            if (soccer.transform.position.x <= 0)
            {

                AiPos1 = Pointpos1 + Vector3.right * 1;
            }
            if (soccer.transform.position.x > 0)
            {

                AiPos1 = Pointpos1 + Vector3.left * 1;
            }

            AIFirst.transform.position = AiPos1;
            AIFirst.transform.LookAt(soccer.transform);

        }

        // Uses a local Pointpos1 that hides the field, so the field keeps the value from the block
        // above. The offset is mirrored, so for a ball at x -3 AIFirst moves right of its point
        // and AISecond left of its own.
        if (ProAI)
        {
            Vector3 dir = (soccer.transform.position - goalkeeper.transform.position).normalized;

            Vector3 Pointpos1 = goalkeeper.transform.position + dir * UnityEngine.Random.Range(-(goalkeeper.transform.position.z - 5), -(soccer.transform.position.z + 5));
            AiPos2 = AISecond.transform.position;

            if (soccer.transform.position.x <= 0)
            {
                AiPos2 = Pointpos1 + Vector3.left * 1;
            }
            if (soccer.transform.position.x > 0)
            {

                AiPos2 = Pointpos1 + Vector3.right * 1;
            }
            AISecond.transform.position = AiPos2;
            AISecond.transform.LookAt(soccer.transform);


        }

    }
    /// <summary>
    /// Converts Time.time seconds to whole minutes, e.g. 130 seconds gives 2, for whichever of
    /// career or practice timing is on.
    /// </summary>
    void Update()
    {
        if (Careertime)
        {
            TimeSpentcar = Mathf.Floor(Time.time / 60);
        }
        if (Practicetime)
        {
            TimeSpentprac = Mathf.Floor(Time.time / 60);
        }



    }




}
