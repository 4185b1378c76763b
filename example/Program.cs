// The start: it does the Unity engine's part for one mission played through. It builds each scene
// as its scene file would (objects, tags, scripts, wired fields), runs frames, presses buttons by
// calling the scripts' public methods and delivers triggers. Every line it prints is read back from
// the scripts' objects and the engine's state.
using System.Linq;
using EVP;
using SWS;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each object made joins the engine's list at once and stays until the next scene load; its
// scripts get Start on the next frame if they are enabled and active in the hierarchy.
GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
{
	var gameObject = new GameObject(name) { tag = tag };
	if (parent != null)
		gameObject.transform.SetParent(parent.transform);
	// An inactive object stays in the list, but frames and SendMessage skip its scripts and Find
	// and FindGameObjectWithTag pass over it; children of an inactive parent count as inactive
	// too.
	gameObject.SetActive(active);
	return gameObject;
}

void RunUntil(System.Func<bool> done)
{
	// The check runs before each frame, so nothing runs if it already holds; after 1000 frames of
	// 0.1 s the loop stops quietly and the next printed line shows the state reached.
	for (int i = 0; i < 1000 && !done(); i++)
		Engine.Frame(0.1f);
}

// "mainmenu": the menu and the level buttons with their locks.
(sceneManager, LOCKMANAGERSCRIPT) MainMenu()
{
	var menu = Make("sceneManager").AddComponent<sceneManager>();
	menu.loading = Make("loading", active: false);
	menu.MenuPanel = Make("MenuPanel");
	menu.setting = Make("setting", active: false);
	menu.carrearselection = Make("carrearselection", active: false);
	var locks = Make("LOCKMANAGERSCRIPT").AddComponent<LOCKMANAGERSCRIPT>();
	// b1 to b15 and lock1 to lock15 are set by name, so all must be public fields; only level 1
	// starts with its button shown and its lock hidden.
	for (int i = 1; i <= 15; i++)
	{
		typeof(LOCKMANAGERSCRIPT).GetField("b" + i).SetValue(locks, Make("b" + i, active: i == 1));
		typeof(LOCKMANAGERSCRIPT).GetField("lock" + i).SetValue(locks, Make("lock" + i, active: i != 1));
	}
	// This frame runs Start and Update of both scripts, so the printed buttons are those the
	// scripts leave.
	Engine.Frame(0.1f);
	return (menu, locks);
}

string Open(LOCKMANAGERSCRIPT locks)
{
	// For example "1, 2" when only b1 and b2 are active.
	return string.Join(", ", Enumerable.Range(1, 15).Where(i => ((GameObject)typeof(LOCKMANAGERSCRIPT).GetField("b" + i).GetValue(locks)).activeSelf));
}

SceneManager.LoadScene("mainmenu");
var (mainMenu, lockManager) = MainMenu();
System.Console.WriteLine("1. mainmenu: open levels " + Open(lockManager) + "; pressing mission1");
mainMenu.mission1();

// "scene 1", as that scene holds it.
var bus = Make("bus", "bus");
bus.AddComponent<Rigidbody>();
bus.AddComponent<RCCCarControllerV2>();
// Triggers get this child's collider; it stays at the origin when the bus moves, as positions here
// are world positions and a parent only decides activeness.
var busCollider = Make("bus collider", "Player", bus).AddComponent<Collider>();
var camera = Make("RCCCamera");
camera.AddComponent<RCCCarCamera>();
var level = Make("managelevel").AddComponent<managelevel>();
level.player = bus;
level.camera1 = camera;
level.allLevels = Make("allLevels");
// L1 and its children start inactive, so the enemy, pickup and drop scripts do nothing until it is
// switched on.
level.L1 = Make("L1", parent: level.allLevels, active: false);
level.ref1 = Make("ref1");
level.ref1.transform.position = new Vector3(120, 2, 40);
level.ref1.transform.rotation = Quaternion.Euler(0, 90, 0);

var gameManager = Make("GameManager").AddComponent<GameManager>();
gameManager.WinterScene = Make("WinterScene");
gameManager.MainLight = Make("MainLight");
gameManager.MainLight.AddComponent<Light>();
var thunder = Make("thundermanager").AddComponent<thundermanager>();
thunder.audio = thunder.gameObject.AddComponent<AudioSource>();
thunder.rain = Make("rain");
thunder.Snow = Make("Snow");

var levelEnd = Make("levelndscript").AddComponent<levelndscript>();
levelEnd.enemyleft = Make("enemyleft").AddComponent<Text>();
levelEnd.audioS = levelEnd.gameObject.AddComponent<AudioSource>();
levelEnd.message = new AudioClip { name = "level complete message" };
levelEnd.levelcomplete = Make("level complete", active: false);
levelEnd.ROOTUI = Make("ROOTUI");
levelEnd.MINIMAP = Make("MINIMAP");
levelEnd.CANVASmaterial = Make("CANVASmaterial");
Make("playarealockmanager").AddComponent<playarealockmanager>();
var buttons = Make("level complete buttons").AddComponent<sceneManager>();
buttons.MenuPanel = levelEnd.ROOTUI;
buttons.loading = Make("loading", active: false);
// Nothing holds these, so they are reachable only by name or tag lookup, which returns the first
// active match.
Make("animcan");
Make("finishcam");
Make("camchange");
Make("control change Button").AddComponent<changecontrol>();
Make("interior empty", "Empty");
var passengerInterior = Make("interior passengers", "passengerinterior");

Make("enemy", parent: level.L1).AddComponent<enemycount>();
var pickupPoint = Make("pickup point", parent: level.L1);
pickupPoint.transform.position = new Vector3(200, 2, 40);
var pickup = pickupPoint.AddComponent<pickup>();
pickup.audio = pickupPoint.AddComponent<AudioSource>();
pickup.impact = new AudioClip { name = "pickup bell" };
pickup.sprite = Make("pickup sprite", parent: pickupPoint);
pickup.fade = Make("pickup fade", parent: level.L1, active: false);
// A passenger walks once its Animator and splineMove are switched on.
GameObject Walker(string name, bool active)
{
	var walker = Make(name, parent: level.L1, active: active);
	walker.AddComponent<Animator>().enabled = false;
	// While disabled, splineMove gets no Start or Update; the Animator is never called by frames,
	// only read for its enabled flag and bools.
	walker.AddComponent<splineMove>().enabled = false;
	return walker;
}
var passenger = Walker("passenger", true);
passenger.AddComponent<passangerwalk>();
Make("passenger path", parent: level.L1).AddComponent<PathManager>();

var dropPoint = Make("drop point", parent: level.L1);
dropPoint.transform.position = new Vector3(400, 2, 90);
var drop = dropPoint.AddComponent<drop>();
drop.audio = dropPoint.AddComponent<AudioSource>();
drop.impact = new AudioClip { name = "drop bell" };
drop.rcccam = camera;
drop.fade = Make("drop fade", parent: level.L1, active: false);
drop.gola = Make("gola", parent: dropPoint);
GameObject DropPassenger(string name)
{
	var walker = Walker(name, false);
	walker.AddComponent<dropwalk>();
	return walker;
}
drop.passangers = DropPassenger("drop passenger 1");
drop.passangers1 = DropPassenger("drop passenger 2");
drop.passangers2 = DropPassenger("drop passenger 3");

// Five 0.1 s frames give each live script its Start and up to five Updates, and a coroutine begun
// in the first frame gets past a wait of up to 0.4 s.
for (int i = 0; i < 5; i++)
	Engine.Frame(0.1f);
System.Console.WriteLine($"2. {SceneManager.GetActiveScene().name}, level {sceneManager.level}: bus placed at {bus.transform.position}, "
	+ $"L1 on: {level.L1.activeInHierarchy}");

// Drive to the pickup point.
bus.transform.position = pickupPoint.transform.position;
// The message is dropped unless the pickup point is active, which needs L1 on; the wait below
// would then use all 1000 frames.
pickupPoint.SendMessage("OnTriggerEnter", busCollider);
RunUntil(() => !pickupPoint.activeSelf);
System.Console.WriteLine($"3. pickup: passenger walked: {passenger.GetComponent<Animator>().GetBool("pick") && passenger.GetComponent<splineMove>().enabled}, "
	+ $"passenger interior shows: {passengerInterior.activeSelf}");

// Drive to the drop point.
bus.transform.position = dropPoint.transform.position;
dropPoint.SendMessage("OnTriggerEnter", busCollider);
RunUntil(() => levelEnd.levelcomplete.activeSelf);
// PlayerPrefs and static fields are not scene objects, so they keep their values through scene
// loads, and the saved unlock is still there when the menu is rebuilt.
System.Console.WriteLine($"4. drop: enemies left {levelndscript.totalenemy}, \"level complete\" shows: {levelEnd.levelcomplete.activeSelf}, "
	+ $"saved unlock {PlayerPrefs.GetInt("unlock")}");

// Pressed like the other buttons; the menu rebuilt next again starts with only level 1 open, so
// any other level listed comes from its scripts' first frame.
buttons.Gotomainmenu();
(_, lockManager) = MainMenu();
System.Console.WriteLine($"5. {SceneManager.GetActiveScene().name}: open levels {Open(lockManager)}");
