/*
 * Runs a level-based driving and combat mission scene. Start reads the saved level index from
 * PlayerPrefs, turns on that level's root object, places the matching vehicle at its spawn point,
 * gives it control and points the RCC camera and minimap at it. OnTriggerEnter then reacts to
 * named trigger objects the player body touches. Most of them advance a chain of checkpoints, stop
 * the vehicle with heavy drag and schedule an Invoke callback that restores driving through
 * rcc_things. Final checkpoints call cammove to pick a camera path and run complets two seconds
 * later; a countdown coroutine shows the fail panel if time runs out. The static instance and
 * timerstop are shared with other scripts, and several methods reach back through instance.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using SWS;


public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Screen size passed to Screen.SetResolution in Start, which also requests full screen.
    /// </summary>
    public float size = 1.5f;
    private int screenWidth = 800;
    private int screenHeight = 450;
    /// <summary>
    /// Initialized true and not read by any method shown here.
    /// </summary>
    private bool entered = true;
    public GameObject buttonfinal;
    public GameObject crosshairs;
    public GameObject Vehicles;
    public GameObject Car;
    //all vehicles
    public GameObject Truck, Troller, Jipsi, MiniTank, RocketLauncher,jeep,jeeps,Wheel,Driver, MiniMap,Helicopter,Helicopter1,Choper,Tank;
    public GameObject Solider,Solider2,Solider3,Solider4,Campos,Campos2,SoliderL2,Solider2L2,Solider5,tanks,Cargo,Cargos,Cargointruck,Jeev;
    public GameObject ChangeCar,Changetotruck,Changetotank2,Minitanks,M4,fire,launch,wall,men,RocketSolider,RocketSolider1,RocketSolider2,RocketSolider3,RocketSolider4,RocketSolider5;
    public bool lookat;
    public GameObject objects,changestotruck;
    /// <summary>
    /// Two soldier groups swapped by solidersup: every Solidersss entry is hidden first, then every
    /// Soliderssss entry is shown.
    /// </summary>
    public GameObject[] Solidersss,Soliderssss;
    public GameObject launchers;
    public GameObject launcher, Launcher;
    public GameObject heli1, heli2, heli3, heli4;
    public Texture explode;
	public GameObject changejeep;
    public GameObject body;
    public Texture explode1;
    public GameObject seats;
    public GameObject box;
    public GameObject boxes;
    public GameObject Onboxes;
	public GameObject Heli10;
	public GameObject ChangeRocket;
	public GameObject Colider;
	/// <summary>
	/// Two soldier groups swapped by soliderup: Soliders are hidden one by one, then Soliderss are
	/// shown one by one.
	/// </summary>
	public GameObject[] Soliders;
	public GameObject[] Soliderss;
	public GameObject point2;
	public GameObject fire2;
	public GameObject pointlauncher;
	public GameObject dead;
    public GameObject Totank;
    public GameObject Turret;
    public GameObject Turretcam, Turretcam1;
	public GameObject firetank;
	public GameObject house,tower,oiltanker,oiltanker1;
	public GameObject house1, tower1, oiltanker2, oiltanker3;
	public GameObject arrow, arrow1, arrow2, arrow3;
	public GameObject car1,car2;
    public GameObject body1;
    public GameObject body2;
    public Texture explosing;
    public Texture explosing2;
    /// <summary>
    /// Written in every GameManager's Start, so it refers to whichever instance started last. Other
    /// scripts and the Invoke callbacks here read shared objects through it.
    /// </summary>
    public static GameManager instance;
    //Arrays
    public GameObject[] levels;
    /// <summary>
    /// Spawn transforms indexed by level in Start. Indices 10, 11 and 12 are also used for the
    /// level 9 tank, the level 10 jeep and the parked level 6 truck, so this array needs at least
    /// 13 entries.
    /// </summary>
    public GameObject[] Levelpos;
    //LEVELTIME
    public float Timer;
    public Text timer;
    /// <summary>
    /// Text updated once per second by LevelTimeDisplay as "mm:ss".
    /// </summary>
    public Text TimeDisplay;
    /// <summary>
    /// Static, so its value carries across scene loads; Start sets it back to false.
    /// </summary>
    public static bool timerstop;

    /// <summary>
    /// Set by complets when the completion panel is shown; Start clears it.
    /// </summary>
    public bool levelcomon;
    /// <summary>
    /// Set by invokes at once, two seconds before the failure screen appears; Start clears it.
    /// </summary>
    public bool levelfail;
    //Rest
    public GameObject tanklauncher;
    public GameObject minitanklauncher;
    public GameObject camra;
    public GameObject colmesh;
    /// <summary>
    /// Counter incremented on every changecar call. Only values 0 and 1 switch the active camera to
    /// rcc1.
    /// </summary>
    public int x;
    public int y;
    public GameObject ui;
    public GameObject rcc;
    public GameObject rcc1;
    public GameObject rcc2;
    public GameObject Rcc_Eqiup;
    public Animator anim;
    public Animator anim1;
    public Animator anim2;
    public GameObject door;
    public GameObject OPEN;
    public GameObject OPEN1;
    public GameObject OPEN2;
    public GameObject Doorcollider;
    public GameObject Doorcollider1;
    public GameObject Doorcollider2;
    public GameObject Doorcollider3;
    public GameObject doori;
    public GameObject LevelComplete;
    public GameObject LevelFailed;

    /// <summary>
    /// Clip played one-shot through se by open, openr and open1 when a door animation starts.
    /// </summary>
    public AudioClip ac;
    public AudioSource se;
    public GameObject rockets1, rockets2, rockets3, rockets4;
    public GameObject tank11aturret, tank11bturret, tank11cturret;
    public GameObject tankbody, tankbody1, tankbody2;
    public Texture tanktexture;
    public GameObject tanksbody;
    public Texture attext;
    public GameObject enemysoliders;
    /// <summary>
    /// rcc_things and rcc_thing move this transform to the position of brakes each time driving is
    /// restored.
    /// </summary>
    public Transform Brake;
    public Transform brakes;
    public GameObject boxeess;
    public GameObject bxs;
    public GameObject bxss;
    public GameObject Helper;
    /// <summary>
    /// Gate for atackwait, atack1wait and atack2wait: a turret shot is only scheduled while this is
    /// false. Start sets it to false.
    /// </summary>
    public bool shouldfire;
    //complete fail next retry cross camra
    public void complets()
    {
        // The PlayerPrefs key is built from the stored level index plus two. For example, with
        // "Level" stored as 3, the string key "Level5" is set to "0". Setting timeScale to 0
        // afterwards freezes scaled time, so pending Invoke calls and WaitForSeconds waits do not
        // advance until something such as Time1 resets it.
        PlayerPrefs.SetString("Level" + (PlayerPrefs.GetInt("Level",0)+2).ToString(), "0");
        levelcomon = true;
        LevelComplete.SetActive(true);
        UI.instance.PausePanel.SetActive(false);
        UI.instance.FailPanel.SetActive(false);
        // All three RCC camera rigs are disabled, so none of them keeps following a vehicle behind
        // the completion panel.
        instance.rcc.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc1.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc2.GetComponent<RCC_Camera>().enabled = false;
        Time.timeScale = 0;
    }
    public GameObject Cam;
    /// <summary>
    /// Camera paths indexed by vehicle in cammove: 0 mini tank, 1 flatbed trailer, 2 flatbed truck,
    /// 3 rocket launcher, 4 jeep, 5 car, 6 tank.
    /// </summary>
    public PathManager[] waypoint;
    /// <summary>
    /// Picks a spline path for Cam by testing each vehicle model, found by name under the object
    /// tagged "Vehicles", for being active and controllable. The checks are separate ifs, not
    /// else-ifs, so when several match, the last matching one wins. When none match, the existing
    /// pathContainer is kept. Every named child must exist, because FindChild returning null makes
    /// the following gameObject access throw.
    /// </summary>
    public void cammove()
    {
        Cam.SetActive(true);
        instance.rcc.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc1.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc2.GetComponent<RCC_Camera>().enabled = false;
        if(GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("V01").gameObject.activeInHierarchy && MiniTank.GetComponent<RCC_CarControllerV3>().canControl==true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[0];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("Model_Trucks_Flatbed (1)").gameObject.activeInHierarchy && Troller.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[1];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("Model_Trucks_Flatbed").gameObject.activeInHierarchy  && Truck.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[2];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("RocketLauncher").gameObject.activeInHierarchy && RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[3];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("JEEP").gameObject.activeInHierarchy && jeep.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[4];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("V02").gameObject.activeInHierarchy && Car.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[5];
        }
        if (GameObject.FindGameObjectWithTag("Vehicles").transform.FindChild("Tank").gameObject.activeInHierarchy && Tank.GetComponent<RCC_CarControllerV3>().canControl == true)
        {
            Cam.GetComponent<splineMove>().pathContainer = waypoint[6];
        }

    }
    /// <summary>
    /// Shows the helper overlay and starts a countdown from the stored "LevelTime". Start calls
    /// this on the first run of level 0.
    /// </summary>
    public void HealpMe()
    {
        Helper.SetActive(true);
        StartTimer(1);
    }
    /// <summary>
    /// Each level block below follows the same order: start the countdown, activate levels[n], move
    /// the chosen vehicle to its Levelpos, set canControl on it and clear it on the others,
    /// retarget the rcc camera and the minimap, then deactivate the unused vehicles. The level
    /// checks are separate ifs on the same stored value, so only one block runs. A stored index
    /// above 10 runs none of them.
    /// </summary>
    void Start()
    {
        // Only the value 1 unpauses audio. A missing "Audio" key reads as 0, so audio starts
        // paused until the key is set to 1.
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }
        AdsManager.Instance.HideBanner();
        shouldfire = false;
        levelcomon = false;
        levelfail = false;
        Screen.SetResolution(screenWidth, screenHeight, true);
        timerstop = false;
        // instance is only assigned here, so a call from another script that uses
        // GameManager.instance before this Start has run finds it unset.
        instance = this;
        lookat = false;
        if(PlayerPrefs.GetInt("Level")==0)
        {
            // "Help" starts at 0, so the helper shows only on the first load of level 0 and is
            // then marked as seen.
            if (PlayerPrefs.GetInt("Help") == 0)
            {
                HealpMe();
                PlayerPrefs.SetInt("Help", 1);
            }
            StartTimer(1);
           this.Tank.SetActive(false);
            //levels select
            levels[0].SetActive(true);
            colmesh.SetActive(true);
            //Manipulating levelpos
            Car.transform.position = Levelpos[0].transform.position;
            Car.transform.rotation = Levelpos[0].transform.rotation;
            //Selection of appropraite vehicles
            Car.GetComponent<RCC_CarControllerV3>().canControl = true;
            Truck.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            MiniTank.SetActive(false);
            Jipsi.SetActive(false);
            Rcc_Eqiup.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Level")==1)
        {
            StartTimer(1);
            this.Tank.SetActive(false);
            Rcc_Eqiup.SetActive(false);
            colmesh.SetActive(true);
            //level select
            levels[1].SetActive(true);
            //Manipulating levelpos
            Car.transform.position = Levelpos[1].transform.position;
            Car.transform.rotation = Levelpos[1].transform.rotation;
            //cam controll
            Car.GetComponent<RCC_CarControllerV3>().canControl = true;
            //Selection of appropraite vehicles
            Truck.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            MiniTank.SetActive(false);
            Jipsi.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            StartTimer(1);
            this.Tank.SetActive(false);
            rcc.SetActive(true);
					Jipsi.SetActive(true);
            colmesh.SetActive(true);
            //level select
            levels[2].SetActive(true);
            //Manipulating levelpos
            Jipsi.transform.position = Levelpos[2].transform.position;
            Jipsi.transform.rotation = Levelpos[2].transform.rotation;
            //cam controll
            jeep.GetComponent<RCC_CarControllerV3>().canControl = true;
          rcc.GetComponent<RCC_Camera>().playerCar = jeep.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = jeep.gameObject;
            Driver.SetActive(true);
            //Selection of appropraite vehicles
            Truck.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            MiniTank.SetActive(false);
            Car.SetActive(false);

        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            StartTimer(1);
            this.Tank.SetActive(false);
            //levels select
            levels[3].SetActive(true);
            rcc.SetActive(true);
            colmesh.SetActive(true);
            //Manipulating levelpos
            Truck.transform.position = Levelpos[3].transform.position;
            Truck.transform.rotation = Levelpos[3].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = true;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            rcc.GetComponent<RCC_Camera>().playerCar = Truck.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = Truck.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            MiniTank.SetActive(false);
            Jipsi.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            StartTimer(1);
            //levels select
            levels[4].SetActive(true);
            rcc.SetActive(true);
            colmesh.SetActive(true);
            //Manipulating levelpos
            Troller.transform.position = Levelpos[4].transform.position;
            Troller.transform.rotation = Levelpos[4].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            this.Tank.GetComponent<RCC_CarControllerV3>().canControl = false;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = true;
            rcc.GetComponent<RCC_Camera>().playerCar = Troller.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = Troller.gameObject;
            Jipsi.SetActive(true);
            MiniTank.SetActive(false);
            // The jeep's controller component is switched off entirely for this level. changecar
            // switches it back on when the player changes to the jeep.
            jeep.GetComponent<RCC_CarControllerV3>().enabled = false;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Truck.SetActive(false);
            RocketLauncher.SetActive(false);
            this.Tank.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            StartTimer(1);
            colmesh.SetActive(true);
            this.Tank.SetActive(false);
            wall.SetActive(true);
            //levels select
            levels[5].SetActive(true);
            Rcc_Eqiup.SetActive(true);
            MiniTank.SetActive(true);
            rcc.SetActive(true);
            //Manipulating levelpos
            MiniTank.transform.position = Levelpos[5].transform.position;
            MiniTank.transform.rotation = Levelpos[5].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = true;
            rcc.GetComponent<RCC_Camera>().playerCar = MiniTank.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = MiniTank.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            Truck.SetActive(false);
            Jipsi.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            StartTimer(1);
            colmesh.SetActive(true);
            rcc.SetActive(true);
            arrow.SetActive(false);
            arrow1.SetActive(false);
            arrow2.SetActive(false);
            arrow3.SetActive(false);
            enemysoliders.SetActive(true);
            this.Tank.SetActive(false);
            wall.SetActive(false);
            //levels select
            levels[6].SetActive(true);
            MiniTank.SetActive(true);
            men.SetActive(true);
            //Manipulating levelpos
            MiniTank.transform.position = Levelpos[6].transform.position;
            MiniTank.transform.rotation = Levelpos[6].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = true;
            rcc.GetComponent<RCC_Camera>().playerCar = MiniTank.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = MiniTank.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            Truck.SetActive(true);
            // The truck is parked at Levelpos[12] and made kinematic so physics does not move it
            // while the mini tank is driven. Changetootruck clears isKinematic when the player
            // switches into it.
            Truck.transform.position = Levelpos[12].transform.position;
            Truck.transform.rotation = Levelpos[12].transform.rotation;
            Jipsi.SetActive(false);
            Truck.GetComponent<Rigidbody>().isKinematic = true;
        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            StartTimer(1);
            colmesh.SetActive(true);
            this.Tank.SetActive(false);
            wall.SetActive(false);
            //levels select
            levels[7].SetActive(true);
            MiniTank.SetActive(true);
            Rcc_Eqiup.SetActive(true);
            rcc.SetActive(true);
            //Manipulating levelpos
            Truck.transform.position = Levelpos[7].transform.position;
            Truck.transform.rotation = Levelpos[7].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = true;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = false;
            rcc.GetComponent<RCC_Camera>().playerCar = Truck.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = Truck.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            MiniTank.SetActive(false);
            Truck.SetActive(true);
            Jipsi.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level") == 8)
        {
            StartTimer(1);
            colmesh.SetActive(true);
            this.Tank.SetActive(false);
            Choper.SetActive(false);
            wall.SetActive(true);
            //levels select
            levels[8].SetActive(true);
            MiniTank.SetActive(false);
            RocketLauncher.SetActive(true);
            Jipsi.SetActive(true);
            Car.SetActive(false);
            Troller.SetActive(false);
            MiniTank.SetActive(false);
            Truck.SetActive(false);
            Rcc_Eqiup.SetActive(true);
            rcc.SetActive(true);
            //Manipulating levelpos
            Jipsi.transform.position = Levelpos[8].transform.position;
            Jipsi.transform.rotation = Levelpos[8].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            jeep.GetComponent<RCC_CarControllerV3>().canControl = true;
            rcc.GetComponent<RCC_Camera>().playerCar = jeep.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = jeep.gameObject;
        }


        if (PlayerPrefs.GetInt("Level") == 9)
        {
            StartTimer(1);
            this.Tank.SetActive(true);

            colmesh.SetActive(true);

            wall.SetActive(true);
            //levels select
            levels[9].SetActive(true);
            MiniTank.SetActive(false);
            RocketLauncher.SetActive(true);
            Rcc_Eqiup.SetActive(true);
            rcc.SetActive(true);
            seats.SetActive(true);
            //Manipulating levelpos
            MiniTank.transform.position = Levelpos[9].transform.position;
            MiniTank.transform.rotation = Levelpos[9].transform.rotation;

            // The tank is placed at Levelpos[10] here but its controller is disabled below.
            // Trigger Level10(5) enables it again later in the level.
            this.Tank.transform.position = Levelpos[10].transform.position;
            this.Tank.transform.rotation = Levelpos[10].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = true;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;

            rcc.GetComponent<RCC_Camera>().playerCar = Truck.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = Truck.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
            this.Tank.GetComponent<RCC_CarControllerV3>().enabled = false;
            Truck.SetActive(true);
            Jipsi.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
          StartTimer(1);

            enemysoliders.SetActive(false);

            wall.SetActive(true);
            Jipsi.SetActive(true);
           this.Tank.SetActive(true);
            //levels select
            levels[10].SetActive(true);
            MiniTank.SetActive(false);
            RocketLauncher.SetActive(false);
            Rcc_Eqiup.SetActive(true);
            rcc.SetActive(true);
            //Manipulating levelpos
            jeep.transform.position = Levelpos[11].transform.position;
            jeep.transform.rotation = Levelpos[11].transform.rotation;
            //cam
            Car.GetComponent<RCC_CarControllerV3>().canControl = false;
            Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
            Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
            MiniTank.GetComponent<RCC_CarControllerV3>().canControl = false;
            RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = false;
            jeep.GetComponent<RCC_CarControllerV3>().canControl = true;
            rcc.GetComponent<RCC_Camera>().playerCar = jeep.gameObject.transform;
            MiniMap.GetComponent<bl_MiniMap>().m_Target = jeep.gameObject;
            //Selection of appropraite vehicles
            Car.SetActive(false);
            Troller.SetActive(false);
            RocketLauncher.SetActive(false);
     		// Kinematic until Changetotank switches the player into the tank.
     		this.Tank.GetComponent<Rigidbody>().isKinematic = true;
            Truck.SetActive(false);
            arrow.SetActive(false);
            arrow1.SetActive(true);
            arrow2.SetActive(false);
        arrow3.SetActive(false);

        }
	}
	void Update()
	{
		// lookat is switched on by the MissileAlert3 trigger. While it is set, every active object
		// tagged "4" or "6" is found again each frame and turned to face the mini tank, so newly
		// activated ones are picked up too.
		if(lookat)
		{

		GameObject[] attackers = GameObject.FindGameObjectsWithTag ("4");
		foreach (var attacker in attackers)
		{
					attacker.transform.LookAt (MiniTank.transform);
   		
		}
			GameObject[] shooters = GameObject.FindGameObjectsWithTag ("6");
	foreach (var shooter in shooters) {
			shooter.transform.LookAt (MiniTank.transform);
   		
		}

		}
	}
    /// <summary>
    /// A physical hit on an object tagged "Friends" fails the level at once: cameras off, time
    /// frozen, failure panel on, gameplay UI hidden. Touching "solgans" activates solidershail, the
    /// same as the trigger version below.
    /// </summary>
    public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Friends")
        {
            rcc.GetComponent<RCC_Camera>().enabled = false;
            rcc1.GetComponent<RCC_Camera>().enabled = false;
            rcc2.GetComponent<RCC_Camera>().enabled = false;
            Time.timeScale = 0;
            LevelFailed.SetActive(true);
            ui.SetActive(false);
            UI.instance.UIButtons.SetActive(false);
        }
        if (other.gameObject.name == "solgans")
        {
            solidershail.SetActive(true);
        }
    }
    public GameObject solidershail;
    public GameObject fier;
    /// <summary>
    /// Dispatches on the trigger's name or tag. Every branch is a separate if, so a tag branch and
    /// a name branch can both run for the same collider. Most checkpoint branches hide checkpoint
    /// i, remove its minimap marker, set this body's drag to 30 to bring it to a stop, hide
    /// Rcc_Eqiup and show checkpoint i+1. Driving resumes later through rcc_things, either from a
    /// delayed callback or from a vehicle-change method. The number inside a trigger's name does
    /// not always match its checkpoint index.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        print(other.name);
        print(other.gameObject.tag);
        if (other.gameObject.name == "solgans")
        {
            solidershail.SetActive(true);
        }
        if (other.gameObject.name == "LEVEL8SOUND")
        {
            levels[7].GetComponent<AudioSource>().enabled = true;
        }
        if (other.gameObject.tag == "Friends")
        {
            rcc.GetComponent<RCC_Camera>().enabled = false;
            rcc1.GetComponent<RCC_Camera>().enabled = false;
            rcc2.GetComponent<RCC_Camera>().enabled = false;
            Time.timeScale = 0;
            LevelFailed.SetActive(true);
            ui.SetActive(false);
        }
        // A named fail zone, handled the same way as touching a "Friends" object.
        if (other.gameObject.name == "failkrdysaan")
        {
            rcc.GetComponent<RCC_Camera>().enabled = false;
            rcc1.GetComponent<RCC_Camera>().enabled = false;
            rcc2.GetComponent<RCC_Camera>().enabled = false;
            Time.timeScale = 0;
            LevelFailed.SetActive(true);
            ui.SetActive(false);
        }
        // First checkpoint of the on-foot section: turns on camra, takes the RCC rig out of play
        // and moves the camera held under Movecam's fourth child onto Campos, snapping it to that
        // pose. Checkpoint 1 is then shown.
        if (other.gameObject.tag == "Checkpoint")
        {
            camra.SetActive(true);
            MovingSolider.instance.checkpoint.SetActive(false);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            MovingSolider.instance.rcc.SetActive(false);
            Movecam.instance.transform.GetChild(3).SetParent(Campos.transform);
            Campos.transform.GetChild(0).transform.position = Campos.transform.position;
            Campos.transform.GetChild(0).transform.rotation = Campos.transform.rotation;
            MovingSolider.instance.Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider.SetActive(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if(other.gameObject.name=="2nd")
        {
            MovingSolider.instance.checkpoint1.SetActive(false);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            MovingSolider.instance.rcc.SetActive(false);
            // Moves the camera that the first checkpoint placed under Campos across to Campos2, so
            // that checkpoint must have been reached first or GetChild(0) finds nothing to move.
            Campos.transform.GetChild(0).SetParent(Campos2.transform);
            Campos2.transform.GetChild(0).transform.position = Campos2.transform.position;
            Campos2.transform.GetChild(0).transform.rotation = Campos2.transform.rotation;
            MovingSolider.instance.Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider2.SetActive(true);
            Solider3.SetActive(true);
            UI.instance.UIButtons.SetActive(false);
		}
        if (other.gameObject.name == "Level2(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
            // FindGameObjectsWithTag returns only active objects, so soldiers tagged "l2" that are
            // inactive at this moment are not started.
            GameObject[] soldiers = GameObject.FindGameObjectsWithTag("l2");
            foreach(var soldier in soldiers)
            {

                soldier.GetComponent<splineMove>().StartMove();




                print("Triggered ");
                soldier.GetComponent<Animation>().Play("combat_run");
            }
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider2L2.SetActive(true);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level2(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            SoliderL2.SetActive(true);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level2(3)")
        {
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            UI.instance.UIButtons.SetActive(false);

            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            // Every final checkpoint uses this order: hide the buttons, start the camera path with
            // cammove, then run complets after two seconds so the path can play before time is
            // frozen.
            cammove();
            Invoke("complets",2f);
        }
        if (other.gameObject.name == "Level3(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            GameObject[] soldiers = GameObject.FindGameObjectsWithTag("3");
            foreach(var soldier in soldiers)
            {
                soldier.GetComponent<splineMove>().StartMove();
                print("Triggered ");
                soldier.GetComponent<Animation>().Play("combat_walk");
            }
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level3(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider4.SetActive(true);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }
        if (other.gameObject.name == "Level3(3)")
        { 
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider5.SetActive(true);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[3].SetActive(true);
        }
        if (other.gameObject.name == "Level3(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Solider5.SetActive(true);
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level4(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            // Level 4 shuffles cargo: each stop hides some cargo pieces and a callback shows other
            // pieces one second later, then calls rcc_things. Invoke matches method names with
            // case, so "Wait", "wait" and "waits" run three different methods.
            Cargo.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Invoke("Wait", 1);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level4(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Cargointruck.transform.GetChild(2).gameObject.SetActive(false);
            Invoke("wait", 1);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }
        if (other.gameObject.name == "Level4(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Cargointruck.transform.GetChild(0).gameObject.SetActive(false);
            Cargointruck.transform.GetChild(1).gameObject.SetActive(false);
            Invoke("waits", 1);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[3].SetActive(true);
        }
        if (other.gameObject.name == "Level4(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level5(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            ChangeCar.SetActive(true);
            jeep.GetComponent<RCC_CarControllerV3>().enabled = false;
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level5(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            // The jeep is given drag 5, hidden and replaced by Jeev. The first child of Jipsi
            // moves under the trailer, whose mass rises to 4000, and the jeep turns kinematic.
            // Level5(3) undoes this, restoring jeep drag 0.05, mass 1750 and a non-kinematic body.
            jeep.gameObject.GetComponent<Rigidbody>().drag = 5f;
            jeep.gameObject.SetActive(false);
            Jeev.gameObject.SetActive(true);
            anim2.Play("Supports");

	
            Troller.gameObject.GetComponent<Rigidbody>().mass = 4000f;

			Jipsi.transform.GetChild (0).SetParent (Troller.transform);
			jeep.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			Changetotruck.SetActive (true);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }

        if (other.gameObject.name == "Level5(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            Jeev.SetActive(false);
            jeep.SetActive(true);
            Troller.gameObject.GetComponent<Rigidbody>().drag = 30f;
            jeep.gameObject.GetComponent<Rigidbody>().drag = .05f;
            jeep.gameObject.GetComponent<Rigidbody>().mass = 1750f;

            jeep.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            ChangeCar.SetActive(true);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[3].SetActive(true);
        }
        if (other.gameObject.name == "Level5(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Changetotruck.SetActive(true);
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[4].SetActive(true);
        }
        if (other.gameObject.name == "Level5(6)")
        {
            // Box swap in two steps: this stop hides boxeess and boxesopen shows bxs two seconds
            // later; Level5(9) hides bxs and bxsopen then shows bxss.
            Checkpoints.instance.checkkpoints[4].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30f;
            boxeess.SetActive(false);
            Invoke("boxesopen", 2f);
            
            Checkpoints.instance.checkkpoints[4].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[5].SetActive(true);
        }
        if (other.gameObject.name == "Level5(9)")
        {
            Checkpoints.instance.checkkpoints[5].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30f;
            bxs.SetActive(false);
            Invoke("bxsopen", 2f);
            
            Checkpoints.instance.checkkpoints[5].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[6].SetActive(true);
        }
        // Although named (5), this trigger handles checkpoint 6, the last one of level 5, after
        // Level5(6) at index 4 and Level5(9) at index 5.
        if (other.gameObject.name == "Level5(5)")
        {
            Checkpoints.instance.checkkpoints[6].SetActive(false);
            Rcc_Eqiup.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Checkpoints.instance.checkkpoints[6].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level6(1)")
        {
            // The rcc rig is deactivated and M4 and fire are turned on. Checkpoint 0 of this level
            // belongs to Level6(3) below.
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            rcc.SetActive(false);
            M4.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            fire.SetActive(true);
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }
        if (other.gameObject.name == "Level6(2)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level6(3)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
            GameObject[] soldiers = GameObject.FindGameObjectsWithTag("sit");
            foreach (var soldier in soldiers)
            {
                
                soldier.GetComponent<splineMove>().StartMove();
                soldier.GetComponent<Animation>().CrossFade("combat_run");
            }
        }
        if (other.gameObject.name == "Level7(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            changestotruck.SetActive(true);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }

        if (other.gameObject.name == "Level7(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            GameObject[] groupA = GameObject.FindGameObjectsWithTag("GROUPA");
                foreach (var soldier in groupA)
            {
                // moveToPath is set before StartMove for all three groups, the same way as the
                // trucks and convoys below.
                soldier.GetComponent<splineMove>().moveToPath=true;
                soldier.GetComponent<splineMove>().StartMove();
                soldier.GetComponent<Animation>().CrossFade("combat_run");
            }

            GameObject[] groupB = GameObject.FindGameObjectsWithTag("GROUPB");
            foreach (var soldier in groupB)
            {
                soldier.GetComponent<splineMove>().moveToPath = true;
                soldier.GetComponent<splineMove>().StartMove();
                soldier.GetComponent<Animation>().CrossFade("combat_run");
            }

            GameObject[] groupC = GameObject.FindGameObjectsWithTag("GROUPC");
            foreach (var soldier in groupC)
            {
                soldier.GetComponent<splineMove>().moveToPath = true;
                soldier.GetComponent<splineMove>().StartMove();
                soldier.GetComponent<Animation>().CrossFade("combat_run");
            }
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
			// StartTimer(0) returns without starting a coroutine, so this branch only rewrites the
			// display text. A countdown started from Start keeps running and writes the text again
			// on its next tick.
			StartTimer (0);
			TimeDisplay.text = " 00:00";
        }
        if (other.gameObject.name == "Level7(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level8(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
            GameObject[] soldiers = GameObject.FindGameObjectsWithTag("8");
            foreach (var soldier in soldiers)
            {
					soldier.GetComponent<splineMove>().moveToPath = true;
                soldier.GetComponent<splineMove>().StartMove();
                soldier.GetComponent<Animation>().Play("combat_run");
            }
        }
        if (other.gameObject.name == "Level8(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            // Starts the staggered soldier swap, and schedules rcc_things two seconds later to let
            // the vehicle drive again.
            StartCoroutine(solidersup());
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
            Invoke("rcc_things", 2f);
        }
        if (other.gameObject.name == "Level8(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        if (other.gameObject.name == "Level9(1)")
        {
        
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            // Shows the changejeep control. Changejeep then switches the player to the rocket
            // launcher and calls rcc_things.
            changejeep.SetActive(true);
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level9(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            // Launcher view: the rcc1 rig and the launchers object go off while Launcher, a
            // helicopter and launch come on. Level9(3) and Level9(4) do the same with other
            // helicopters, and play reverses it.
            rcc1.SetActive(false);
            launchers.SetActive(false);
            Launcher.SetActive(true);
            heli1.SetActive(true);
            launch.SetActive(true);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level9(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            rcc1.SetActive(false);
            launchers.SetActive(false);
            Launcher.SetActive(true);
            heli2.SetActive(true);
            launch.SetActive(true);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level9(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            rcc1.SetActive(false);
            launchers.SetActive(false);
            Launcher.SetActive(true);
            heli4.SetActive(true);
            launch.SetActive(true);
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[4].SetActive(true);
        }
        if (other.gameObject.name == "Level9(5)")
        {
            Checkpoints.instance.checkkpoints[4].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Checkpoints.instance.checkkpoints[4].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
		if (other.gameObject.name == "Level10(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
			// Objects tagged "10" that are active at this moment start their spline paths with the
			// combat_walk animation.
			GameObject[] soldiers = GameObject.FindGameObjectsWithTag("10");
			foreach (var soldier in soldiers)
			{
				soldier.GetComponent<splineMove>().StartMove();
				soldier.GetComponent<Animation>().Play("combat_walk");
			}

            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level10(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            box.SetActive(false);
            // Hides box; lastwait shows boxes one second later. Level10(4) then hides boxes, and
            // last1wait shows Onboxes.
            Invoke("lastwait", 1f);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }
        if (other.gameObject.name == "Level10(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
			StartCoroutine (soliderup ());
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[3].SetActive(true);
        }
        
			if (other.gameObject.name == "Level10(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            boxes.SetActive(false);
            Invoke("last1wait", 1);
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[4].SetActive(true);
        }
        if (other.gameObject.name == "Level10(5)")
        {
            Checkpoints.instance.checkkpoints[4].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            // Shows the Totank control and turns the tank and rocket launcher controllers back on.
            // Their controllers were disabled in Start for level 9.
            Totank.SetActive(true);
			Tank.GetComponent<RCC_CarControllerV3>().enabled = true;
            Colider.SetActive(false);
            RocketLauncher.GetComponent<RCC_CarControllerV3>().enabled = true;
            Checkpoints.instance.checkkpoints[4].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[5].SetActive(true);
        }
        if (other.gameObject.name == "Level10(6)")
        {
            Checkpoints.instance.checkkpoints[5].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            // Turret view: rcc1 off, Turretcam and firetank on, turret model hidden. reactive,
            // scheduled by reactivating, restores the driving view.
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			Heli10.SetActive (true);
			firetank.SetActive (true);
            Turret.SetActive(false);
            Checkpoints.instance.checkkpoints[5].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[6].SetActive(true);
        }
        if (other.gameObject.name == "Level10(7)")
        {
            Checkpoints.instance.checkkpoints[6].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Tank.GetComponent<RCC_CarControllerV3>().enabled = false;
            Checkpoints.instance.checkkpoints[6].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
            Invoke("complets", 2f);
        }
        // The Level11 triggers run inside Start's level 10, whose root is levels[10]: branches
        // (10) to (12) enable and activate children 2, 3 and 4 of that root.
        if (other.gameObject.name == "Level11(1)")
        {
            Checkpoints.instance.checkkpoints[0].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Totank.SetActive(true);
            // The jeep turns kinematic here. The shown Changetotank call unfreezes the tank body,
            // not the jeep.
            jeep.GetComponent<Rigidbody>().isKinematic = true;
            Checkpoints.instance.checkkpoints[0].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[1].SetActive(true);
        }
        if (other.gameObject.name == "Level11(2)")
        {
            Checkpoints.instance.checkkpoints[1].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[1].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[2].SetActive(true);
        }
        if (other.gameObject.name == "Level11(3)")
        {
            Checkpoints.instance.checkkpoints[2].SetActive(false);
            // Hides colmesh for the turret stops (3) to (6). Stops (8) onward turn it back on.
            colmesh.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[2].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level11(4)")
        {
            Checkpoints.instance.checkkpoints[3].SetActive(false);
            colmesh.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[3].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level11(5)")
        {
            Checkpoints.instance.checkkpoints[4].SetActive(false);
            colmesh.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[4].GetComponent<bl_MiniMapItem>().DestroyItem(true);
        }
        if (other.gameObject.name == "Level11(6)")
        {
            Checkpoints.instance.checkkpoints[5].SetActive(false);
            colmesh.SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
			firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[5].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[6].SetActive(true);
        }
       
        if (other.gameObject.name == "Level11(8)")
        {
            Checkpoints.instance.checkkpoints[6].SetActive(false);
            colmesh.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            // From this stop the second turret camera and fier are used instead of Turretcam and
            // firetank. reactive switches off both cameras and fier.
            Turretcam1.SetActive(true);
            fier.SetActive(true);
            Checkpoints.instance.checkkpoints[6].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[7].SetActive(true);
        }
        if (other.gameObject.name == "Level11(9)")
        {
            Checkpoints.instance.checkkpoints[7].SetActive(false);
            colmesh.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam1.SetActive(true);
            fier.SetActive(true);
            Checkpoints.instance.checkkpoints[7].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[8].SetActive(true);
        }
        if (other.gameObject.name == "Level11(10)")
        {
            Checkpoints.instance.checkkpoints[8].SetActive(false);
            instance.levels[10].transform.GetChild(2).GetComponent<splineMove>().enabled = true;
            instance.levels[10].transform.GetChild(2).gameObject.SetActive(true);
            colmesh.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam1.SetActive(true);
            fier.SetActive(true);
            Checkpoints.instance.checkkpoints[8].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[9].SetActive(true);
        }
        if (other.gameObject.name == "Level11(11)")
        {
            Checkpoints.instance.checkkpoints[9].SetActive(false);
            instance.levels[10].transform.GetChild(3).GetComponent<splineMove>().enabled = true;
            instance.levels[10].transform.GetChild(3).gameObject.SetActive(true);
            colmesh.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam.SetActive(true);
            firetank.SetActive(true);
            Checkpoints.instance.checkkpoints[9].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[10].SetActive(true);
        }
        if (other.gameObject.name == "Level11(12)")
        {
           
            instance.levels[10].transform.GetChild(4).GetComponent<splineMove>().enabled = true;
            instance.levels[10].transform.GetChild(4).gameObject.SetActive(true);
            Checkpoints.instance.checkkpoints[10].SetActive(false);
            colmesh.SetActive(true);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Turret.SetActive(false);
            rcc1.SetActive(false);
            Turretcam1.SetActive(true);
            fier.SetActive(true);
            Checkpoints.instance.checkkpoints[10].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Checkpoints.instance.checkkpoints[11].SetActive(true);
        }
        if (other.gameObject.name == "Level11(7)")
        {
            Checkpoints.instance.checkkpoints[11].SetActive(false);
            gameObject.GetComponent<Rigidbody>().drag = 30;
            Rcc_Eqiup.SetActive(false);
            Checkpoints.instance.checkkpoints[11].GetComponent<bl_MiniMapItem>().DestroyItem(true);
            UI.instance.UIButtons.SetActive(false);
            cammove();
			// The final button is hidden as well, and completion follows two seconds after the
			// camera path starts.
			buttonfinal.SetActive(false);
            Invoke("complets", 2f);
        }


        if (other.gameObject.name == "MissileAlert")
        {
            // Each MissileAlert zone fires its rocket soldier on entry. OnTriggerExit clears
            // canFire for the same soldier when the body leaves.
            RocketSolider.GetComponent<Weapon>().Launch();
        }
        if (other.gameObject.name == "MissileAlert1")
        {
            RocketSolider1.GetComponent<Weapon>().Launch();
        }
        if (other.gameObject.name == "MissileAlert2")
        {
            RocketSolider2.GetComponent<Weapon>().Launch();
        }
        if (other.gameObject.name == "MissileAlert3")
        {
            // Switches on the per-frame aiming in Update. Objects tagged "4" get their Animation
            // enabled and start their paths, and objects tagged "6" play a burst-fire animation.
            lookat = true;
            RocketSolider3.GetComponent<Weapon>().Launch();
            GameObject[] attackers = GameObject.FindGameObjectsWithTag("4");
            foreach (var attacker in attackers)
            {
                attacker.GetComponent<Animation>().enabled = true;
                
                
                    attacker.GetComponent<splineMove>().StartMove();
                
            }
            GameObject[] shooters =GameObject.FindGameObjectsWithTag("6");
            foreach(var shooter in shooters)
            {
                shooter.GetComponent<Animation>().Play("combat_shoot_burst");
            }
        }
        if (other.gameObject.name == "MissileAlert4")
        {
            RocketSolider4.GetComponent<Weapon>().Launch();
        }
        if (other.gameObject.name == "MissileAlert5")
        {
            RocketSolider5.GetComponent<Weapon>().Launch();
        }
        if(other.gameObject.name=="ArmyAlert")
        {
            GameObject[] armys = GameObject.FindGameObjectsWithTag("5");
            foreach(var army in armys)
            {
                army.GetComponent<Animation>().Play("combat_shoot_burst");
            }
        }
        // Paired zones: Callthetanks/colend3, Callconvo/Endconvo, l2tank/colend and
        // callcar/colend5 start a group and later hide it. Hidden objects drop out of
        // FindGameObjectsWithTag, so a second end zone finds nothing.
        if(other.gameObject.name=="Callthetanks")
        {
            tanks.SetActive(true);
        }
        if (other.gameObject.name == "colend3")
        {
            tanks.SetActive(false);
        }
        if (other.gameObject.name == "Calltruck")
        {
           GameObject[] trucks= GameObject.FindGameObjectsWithTag("TRUCK");
            foreach (var truck in trucks)
            {
                truck.GetComponent<splineMove>().moveToPath = true;
                truck.GetComponent<splineMove>().StartMove();
            }
        }
        if(other.gameObject.name=="Callconvo")
        {
            GameObject[] convos = GameObject.FindGameObjectsWithTag("convo");
            foreach(var convo in convos)
            {
                convo.GetComponent<splineMove>().moveToPath = true;
                convo.GetComponent<splineMove>().StartMove();
            }
        }
        if(other.gameObject.name=="Endconvo")
        {
            GameObject[] convos = GameObject.FindGameObjectsWithTag("convo");
            foreach (var convo in convos)
            {
                convo.SetActive(false);
            }
        }
        if (other.gameObject.name == "l2tank")
        {
            GameObject[] l2 = GameObject.FindGameObjectsWithTag("2objects");
            foreach (var tank in l2)
            {
                tank.GetComponent<splineMove>().moveToPath=true;
                tank.GetComponent<splineMove>().StartMove();
            }
        }
        if (other.gameObject.name == "colend")
        {
            GameObject[] l2 = GameObject.FindGameObjectsWithTag("2objects");
            foreach (var tank in l2)
            {
                tank.SetActive(false);
            }
        }
        if (other.gameObject.name == "colend5")
        {
            GameObject[] cars = GameObject.FindGameObjectsWithTag("car");
            foreach (var car in cars)
            {
                car.SetActive(false);
            }
        }
        if (other.gameObject.name == "objects")
        {
            objects.SetActive(true);
        }
        if (other.gameObject.name == "callcar")
        {
            GameObject[] cars = GameObject.FindGameObjectsWithTag("car");
            foreach (var car in cars)
            {
                car.GetComponent<splineMove>().StartMove();
            }
        }
        if (other.gameObject.name == "SoundAlertL1")
        {
            levels[0].GetComponent<AudioSource>().enabled = true;
        }
        if (other.gameObject.name == "SoundAlertL2")
        {
            levels[1].GetComponent<AudioSource>().enabled = true;
        }
        if (other.gameObject.name == "SoundAlertL3")
        {
            levels[2].GetComponent<AudioSource>().enabled = true;
        }
        if (other.gameObject.name == "SOUNDALERT")
        {
            levels[6].GetComponent<AudioSource>().enabled = true;
        }
        if (other.gameObject.name == "HeliCall")
        {
            Debug.Log("asd");
            Helicopter.SetActive(true);
            Debug.Log(other.name);
        }
        if (other.gameObject.name == "Stopheli")
        {
            Helicopter.SetActive(false);
            Helicopter1.SetActive(false);
            // Both helicopters are deactivated and their Targetshoot flags set, so shooting stays
            // stopped if they are turned on again.
            instance.Helicopter.GetComponent<Targetshoot>().StopShooting = true;
            instance.Helicopter1.GetComponent<Targetshoot>().StopShooting = true;
        }
        // A "seeker" mine hit on the mini tank: the explosion shows, mass drops to 50, driving is
        // disabled and the body texture swaps. Waitfail shows the failure panel two seconds later
        // and sets mass back to 1750, without freezing time.
        if(other.tag=="seeker")
        {
            Mines.instance.explosion.SetActive(true);
            instance.MiniTank.GetComponent<Rigidbody>().mass = 50;
            instance.Rcc_Eqiup.SetActive(false);
            instance.MiniTank.gameObject.transform.GetChild(1).gameObject.SetActive(false);
            instance.MiniTank.GetComponent<RCC_CarControllerV3>().enabled = false;
            Mines.instance.body.GetComponent<Renderer>().material.mainTexture = Mines.instance.explose;
            Invoke("Waitfail", 2);
        }
        // Door zones toggle the four Doorcollider objects and show the OPEN controls. The matching
        // close animations play from OnTriggerExit.
        if(other.name=="door")
        {
            OPEN.SetActive(true);

            Doorcollider1.SetActive(true);
            Doorcollider2.SetActive(false);
            Doorcollider3.SetActive(false);
        }
        if (other.name == "doorr")
        {
            OPEN2.SetActive(true);
            Doorcollider.SetActive(false);
            Doorcollider1.SetActive(false);
            Doorcollider3.SetActive(true);
        }
        if (other.name == "dooropencol")
        {
            Doorcollider1.SetActive(false);
            Doorcollider2.SetActive(true);
        }
        if (other.name == "door1")
        {
            OPEN1.SetActive(true);
        }
    }
	/// <summary>
	/// Deactivates every Soliders entry, then activates every Soliderss entry, with 0.1 seconds of
	/// scaled time between steps. With five in each array the swap takes about one second, and it
	/// stalls while timeScale is 0.
	/// </summary>
	IEnumerator soliderup()
	{
		foreach (var solider in Soliders) {
			solider.SetActive (false);
			yield return new WaitForSeconds (.1f);
		}
		foreach (var solider in Soliderss) {
			solider.SetActive (true);
			yield return new WaitForSeconds (.1f);
		}
	}
	IEnumerator solidersup()
	{
		foreach (var solider in Solidersss) {
			solider.SetActive (false);
			yield return new WaitForSeconds (.1f);
		}
		foreach (var solider in Soliderssss) {
			solider.SetActive (true);
			yield return new WaitForSeconds (.1f);
		}
	}
    /// <summary>
    /// Unlike failed, this leaves timeScale unchanged, so the scene keeps running behind the panel.
    /// </summary>
    public void Waitfail()
    {
        instance.LevelFailed.SetActive(true);
        instance.MiniTank.GetComponent<Rigidbody>().mass = 1750;
    }
    /// <summary>
    /// Close animations are played on anim and anim1 by state name. The MissileAlert exits stop the
    /// soldier that the matching entry launched.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (other.name == "doorclose")
        {
            anim.Play("Door1");
            Doorcollider2.SetActive(true);
            Doorcollider.SetActive(false);
            Doorcollider3.SetActive(false);
            Doorcollider1.SetActive(false);

        }
        if (other.name == "doorrclose")
        {
            anim.Play("Door100");
            Doorcollider2.SetActive(false);
            Doorcollider3.SetActive(false);
            Doorcollider1.SetActive(false);
            Doorcollider.SetActive(true);

        }
        if (other.name == "doorclose1")
        {
            anim1.Play("doos1");
        }
        if (other.gameObject.name == "MissileAlert")
        {
            RocketSolider.GetComponent<Weapon>().canFire = false;
        }
        if (other.gameObject.name == "MissileAlert1")
        {
          RocketSolider1.GetComponent<Weapon>().canFire = false;
        }
        if (other.gameObject.name == "MissileAlert2")
        {
            RocketSolider2.GetComponent<Weapon>().canFire = false;
        }
        if (other.gameObject.name == "MissileAlert3")
        {
          RocketSolider3.GetComponent<Weapon>().canFire = false;
        }
        if (other.gameObject.name == "MissileAlert4")
        {
          RocketSolider4.GetComponent<Weapon>().canFire = false;
        }
        if (other.gameObject.name == "MissileAlert5")
        {
          RocketSolider5.GetComponent<Weapon>().canFire = false;
        }
    }
    /// <summary>
    /// Public wrappers that delay complets, failed and play by two seconds.
    /// </summary>
    public void invoke()
    {
        Invoke("complets", 2);
    }
    public void invokes()
    {
        // levelfail is set at once, while the failure screen waits two seconds.
        Invoke("failed", 2f);
        levelfail = true;
    }
    public void invoking()
    {
        Invoke("play", 2f);
    }
    /// <summary>
    /// Callback from Level5(6): shows bxs, then lets the vehicle drive again.
    /// </summary>
    public void boxesopen()
    {
        bxs.SetActive(true);
        Rcc_Eqiup.SetActive(true);

        rcc_things();
    }
    public void bxsopen()
    {
        bxss.SetActive(true);
        rcc_things();
    }
    /// <summary>
    /// Undoes the launcher view from the Level9 triggers: the rocket launcher drag returns to 0.05,
    /// the RCC rig and launchers come back, and Launcher and launch are hidden.
    /// </summary>
    public void play()
    {
        instance.RocketLauncher.GetComponent<Rigidbody>().drag = .05f;

        instance.Rcc_Eqiup.SetActive(true);

        instance.rcc1.SetActive(true);
        instance.launchers.SetActive(true);
        instance.Launcher.SetActive(false);
        instance.launch.SetActive(false); 

    }
    /// <summary>
    /// Same as the collision fail path, except that ui and the buttons stay visible.
    /// </summary>
    public void failed()
    {
        instance.rcc.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc1.GetComponent<RCC_Camera>().enabled = false;
        instance.rcc2.GetComponent<RCC_Camera>().enabled = false;
        LevelFailed.SetActive(true);
        Time.timeScale = 0;
    }
    public void wait()
    {
    Cargos.transform.GetChild(0).gameObject.SetActive(true);
        rcc_things();
    }
    public void waits()
    {
        Cargos.transform.GetChild(1).gameObject.SetActive(true);
            Cargos.transform.GetChild(2).gameObject.SetActive(true);
        rcc_things();
    }
    public void Wait()
    {
    

        Cargointruck.SetActive(true);
        rcc_things();
    }
    public void lastwait()
    {
        boxes.SetActive(true);
        rcc_things();
    }
    public void last1wait()
    {
        Onboxes.SetActive(true);
        rcc_things();
    }
    /// <summary>
    /// Sets the "Mainmenu" flag and reloads build index 0.
    /// </summary>
    public void next()
    {
        PlayerPrefs.SetInt("Mainmenu", 1);
        Application.LoadLevel(0);
    }
    
    /// <summary>
    /// Counterpart to the drag of 30 set by the checkpoint triggers. It brings back the driving UI,
    /// moves Brake to brakes and sets this body's drag to 0.05, so the vehicle can roll again.
    /// </summary>
    public void rcc_things()
    {
        Rcc_Eqiup.SetActive(true);
        Brake.position = brakes.position;
        gameObject.GetComponent<Rigidbody>().drag = .05f;
    }
    /// <summary>
    /// Same as rcc_things, but it resets the trailer's drag instead of this body's.
    /// </summary>
    public void rcc_thing()
    {
        Rcc_Eqiup.SetActive(true);
        Brake.position = brakes.position;
        Troller.gameObject.GetComponent<Rigidbody>().drag = .05f;
    }
    /// <summary>
    /// For x equal to 0 or 1, the follow camera moves from rcc to rcc1 and targets the jeep. For x
    /// of 2 and above that switch is skipped, and the control handover to the jeep still runs. The
    /// distance and height set on rcc are kept while rcc is inactive.
    /// </summary>
    public void changecar()
    {
        if (x == 0)
        {
            rcc1.SetActive(true);
            rcc.SetActive(false);
            rcc1.GetComponent<RCC_Camera>().playerCar = jeep.gameObject.transform;
        }

        if (x == 1)
        {
            rcc1.SetActive(true);
            rcc.SetActive(false);
            rcc1.GetComponent<RCC_Camera>().playerCar = jeep.gameObject.transform;
        }

        rcc.GetComponent<RCC_Camera>().distance=6;
        rcc.GetComponent<RCC_Camera>().height=2.5f;
        Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
        Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
        jeep.GetComponent<RCC_CarControllerV3>().canControl = true;
        jeep.GetComponent<RCC_CarControllerV3>().enabled = true;
        MiniMap.GetComponent<bl_MiniMap>().m_Target = jeep.gameObject;
        anim2.Play("Supports1");
        x = x + 1;

    }
	/// <summary>
	/// Hands control to the trailer vehicle and puts rcc back as the only active camera, pulled out
	/// to distance 14. rcc_things then releases the drag brake on this body.
	/// </summary>
	public void ChangeCAr()
	{
		Car.GetComponent<RCC_CarControllerV3>().canControl = false;
		Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
		Troller.GetComponent<RCC_CarControllerV3>().canControl = true;
		jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
        rcc.GetComponent<RCC_Camera>().distance = 14;
        rcc1.SetActive(false);
		rcc2.SetActive(false);
		rcc.SetActive(true);
		rcc.GetComponent<RCC_Camera>().playerCar = Troller.gameObject.transform;
		MiniMap.GetComponent<bl_MiniMap>().m_Target=Troller.gameObject;
		 anim2.Play("Supports");
		rcc_things();

	}
    public void ChangeTruck()
    {
        rcc.SetActive(false);
        rcc1.SetActive(true);
        Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
        Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
        jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
        RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = true;
        rcc1.GetComponent<RCC_Camera>().playerCar = RocketLauncher.gameObject.transform;
        MiniMap.GetComponent<bl_MiniMap>().m_Target = RocketLauncher.gameObject;
        rcc_things();
        Colider.SetActive(false);
    }
    public void Changejeep()
    {
        rcc.SetActive(false);
        rcc1.SetActive(true);
        Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
        Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
        jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
        // The GameManager on the jeep is disabled, which stops its Update loop.
        jeep.GetComponent<GameManager>().enabled = false;
        RocketLauncher.GetComponent<RCC_CarControllerV3>().canControl = true;
        rcc1.GetComponent<RCC_Camera>().playerCar = RocketLauncher.gameObject.transform;
        MiniMap.GetComponent<bl_MiniMap>().m_Target = RocketLauncher.gameObject;
        rcc_things();
    }
    /// <summary>
    /// Also clears the tank's kinematic flag and drag, which Start set for level 10 and the
    /// Level10/11 triggers raised, so the tank moves under physics once it is controlled.
    /// </summary>
    public void Changetotank()
    {
        rcc.SetActive(false);
        rcc1.SetActive(true);
        Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
        Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
        jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
        jeep.GetComponent<GameManager>().enabled = false;
        Tank.GetComponent<RCC_CarControllerV3>().canControl = true;
        rcc1.GetComponent<RCC_Camera>().playerCar = Tank.gameObject.transform;
        MiniMap.GetComponent<bl_MiniMap>().m_Target = Tank.gameObject;
		Tank.GetComponent<Rigidbody>().drag=.05f;
        rcc_things();
        Tank.GetComponent<Rigidbody>().isKinematic = false;
    }
	/// <summary>
	/// Moves to the third camera rig and gives control to the mini tank.
	/// </summary>
	public void Changetootank2()
	{
		rcc.SetActive(false);
		rcc1.SetActive(false);
		rcc2.SetActive(true);
		Car.GetComponent<RCC_CarControllerV3>().canControl = false;
		Truck.GetComponent<RCC_CarControllerV3>().canControl = false;
		Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
		jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
		jeep.GetComponent<GameManager>().enabled = false;
		MiniTank.GetComponent<RCC_CarControllerV3>().canControl = true;
		rcc2.GetComponent<RCC_Camera>().playerCar = MiniTank.gameObject.transform;
		MiniMap.GetComponent<bl_MiniMap>().m_Target = MiniTank.gameObject;
		rcc_things();
		anim2.Play ("Supports1");
    }

	public void Changetootruck()
	{
		rcc.SetActive(false);
		rcc1.SetActive(false);
		rcc2.SetActive(true);
		Car.GetComponent<RCC_CarControllerV3>().canControl = false;
		Truck.GetComponent<RCC_CarControllerV3>().canControl = true;
		Troller.GetComponent<RCC_CarControllerV3>().canControl = false;
		jeep.GetComponent<RCC_CarControllerV3>().canControl = false;
		jeep.GetComponent<GameManager>().enabled = false;
		MiniTank.GetComponent<RCC_CarControllerV3>().canControl = false;
		rcc2.GetComponent<RCC_Camera>().playerCar = Truck.gameObject.transform;
		MiniMap.GetComponent<bl_MiniMap>().m_Target = Truck.gameObject;
		rcc_things();
	   // Releases the truck that Start parked as kinematic for level 6.
	   Truck.GetComponent<Rigidbody>().isKinematic = false;
    }
    public void kinematic()
    {
        MiniTank.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// Resumes scaled time. Pending Invoke calls and WaitForSeconds waits only advance while
    /// timeScale is above 0.
    /// </summary>
    public void Time1()
    {
        Time.timeScale = 1;
      
    }
    public void time2()
    {
        Time.timeScale = 0;
    }
    /// <summary>
    /// Plays a door opening state on anim together with the door sound. openr and open1 do the same
    /// with other states and animators.
    /// </summary>
    public void open()
    {
        anim.Play("Door");
        se.PlayOneShot(ac);
    }
    public void openr()
    {
        anim.Play("Door10");
        se.PlayOneShot(ac);
    }
    public void open1()
    {
        anim1.Play("doos");
        se.PlayOneShot(ac);
    }
    /// <summary>
    /// Undoes the turret view from the Level10/11 triggers: turret model and rcc1 back on, both
    /// turret cameras off, the tank's drag back to 0.05 and the driving UI shown. It then
    /// deactivates the GameObject this component sits on and hides this component's fier.
    /// </summary>
    public void reactive()
    {
        instance.Turret.SetActive(true);
        instance.Turretcam.SetActive(false);
		instance.Turretcam1.SetActive(false);
        instance.rcc1.SetActive(true);
        instance.Tank.GetComponent<Rigidbody>().drag = .05f;
        instance.Rcc_Eqiup.SetActive(true);
		gameObject.SetActive (false);
		fier.SetActive (false );
    }
    public void reactivating()
    {
        Invoke("reactive", 2f);
    }
    /// <summary>
    /// Counts down from time seconds, updating the text once per scaled second until time reaches 1
    /// or the "Complete" child under the "UI"-tagged object is active. Example from 125: minute
    /// starts at 2. The first tick shows "02:04"; at 119, 119 % 60 is 59, so minute drops to 1 and
    /// "01:59" shows. At the end the first "GameController"-tagged object is hidden and this body's
    /// drag is set to 50. The Fail panel shows only if Complete is not up. With time 0 or 1 the
    /// loop never runs, and the end steps happen at once.
    /// </summary>
    public IEnumerator LevelTimeDisplay(int time)
    {
        int minute = time / 60;
        while (time > 1 && !(GameObject.FindGameObjectWithTag("UI").transform.FindChild("Complete").gameObject.activeInHierarchy))
        {
            time--;
            if (time % 60 == 59)
            {
                minute--;
            }
            if (time >= 60)
            {
                if (time - (time / 60 * 60) > 9)
                {
                    TimeDisplay.text = "0" + minute + ":" + (time - (time / 60 * 60));
                }
                else
                {
                    TimeDisplay.text = "0" + minute + ":" + "0" + (time - (time / 60 * 60));
                }
            }
            else if (time > 9)
            {
                TimeDisplay.text = "0" + minute + ":" + time;
            }
            else
            {
                TimeDisplay.text = "0" + minute + ":" + "0" + time;
            }
            yield return new WaitForSeconds(1f);
        }
        TimeDisplay.text = "00:00";
        if (GameObject.FindGameObjectWithTag("GameController"))
        {
            GameObject.FindGameObjectWithTag("GameController").SetActive(false);
        }
        gameObject.GetComponent<Rigidbody>().drag = 50;

        if (!(GameObject.FindGameObjectWithTag("UI").transform.FindChild("Complete").gameObject.activeInHierarchy))
        {
            GameObject.FindGameObjectWithTag("UI").transform.FindChild("Fail").gameObject.SetActive(true);
            if (GameObject.FindGameObjectWithTag("MapCam"))
            {
                GameObject.FindGameObjectWithTag("MapCam").gameObject.SetActive(false);
            }
            GameObject.FindGameObjectWithTag("UI").transform.FindChild("Pause").gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("UI").transform.FindChild("Setting").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Only 1 starts a countdown. Every call with 1 starts another independent coroutine, and each
    /// of them writes TimeDisplay.
    /// </summary>
    public void StartTimer(int x)
    {
        if (x == 0)
        {
            return;
        }
        if (x == 1)
        {
            StartCoroutine(LevelTimeDisplay(PlayerPrefs.GetInt("LevelTime")));
        }
    }
	/// <summary>
	/// Active objects tagged "caravan" are set to move onto their path and then started.
	/// caravanwait runs this one second later.
	/// </summary>
	public void caravan()
	{
			GameObject[] caravans = GameObject.FindGameObjectsWithTag ("caravan");
			foreach (var caravan in caravans) {
            caravan.GetComponent<splineMove>().moveToPath=true;
				caravan.GetComponent<splineMove> ().StartMove ();
			}
	}
    public void caravanwait()
    {
        Invoke("caravan",1f);
    }
    public void attackwait()
    {
        StartCoroutine(attack());
    }
    public void attackwait1()
    {
        StartCoroutine(attack1());
    }
    public void attackwait2()
    {
        StartCoroutine(attack2());
    }
    public void attackwait3()
    {
        StartCoroutine(attack3());
    }
    /// <summary>
    /// activeInHierarchy is checked once, before the wait. An inactive launcher ends the coroutine
    /// at once, and one that is active at the start fires three seconds later even if it was hidden
    /// in between.
    /// </summary>
    IEnumerator attack()
    {
        if(rockets1.activeInHierarchy)
        {
            yield return new WaitForSeconds(3f);
            rockets1.GetComponent<Weapon>().Launch();
        }
    }
    IEnumerator attack1()
    {
        if (rockets2.activeInHierarchy)
        {
            yield return new WaitForSeconds(3f);
            rockets2.GetComponent<Weapon>().Launch();
        }
    }
    IEnumerator attack2()
    {
        if (rockets3.activeInHierarchy)
        {
            yield return new WaitForSeconds(3f);
            rockets3.GetComponent<Weapon>().Launch();
        }
    }
    IEnumerator attack3()
    {
        if (rockets4.activeInHierarchy)
        {
            yield return new WaitForSeconds(3f);
            rockets4.GetComponent<Weapon>().Launch();
        }
    }
    /// <summary>
    /// Fires the first tank turret three seconds later, only while shouldfire is false when this is
    /// called. atack1wait and atack2wait do the same for the other two turrets.
    /// </summary>
    public void atackwait()
    {
        if (!shouldfire)
        {
            Invoke("atack", 3f);
        }
    }
    public void atack()
    {
        tank11aturret.GetComponent<Weapon>().Launch();
    }
    
    public void atack1wait()
    {
        if (!shouldfire)
        {
            Invoke("atack1", 3f);
        }
    }
    public void atack1()
    {
        tank11bturret.GetComponent<Weapon>().Launch();
    }
    
    public void atack2wait()
    {
        if (!shouldfire)
        {
            Invoke("atack2", 3f);
        }
    }
    public void atack2()
    {
        tank11cturret.GetComponent<Weapon>().Launch();
    }


}
