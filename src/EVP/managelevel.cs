/*
 * Sets up a driving level when the scene starts. Start picks the ambient light and skybox from the
 * static sceneManager.level. After a short wait it finds the object tagged "bus", moves it to the
 * chosen level's start point and turns that level's objects on. From then on, Update keeps camera1
 * on the bus every frame and points its RCCCarCamera at it. When the static free flag is set,
 * allLevels is hidden and the bus first goes to ref13.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVP;
namespace EVP {	public class managelevel : MonoBehaviour {	
/// <summary>
/// Level roots L1 to L15 pair by number with the start markers ref1 to ref13. Levels 14 and 15 use
/// fixed coordinates instead of a marker.
/// </summary>
public GameObject L1;
public GameObject L2;
public GameObject L3;
public GameObject L4;
public GameObject L5;
public GameObject L6;
public GameObject L7;
public GameObject L8;
public GameObject L9;
public GameObject L10;
public GameObject L11;
public GameObject L12;
public GameObject L13;
public GameObject L14;
public GameObject L15;
public Material night;
public GameObject player;
public GameObject camera1;
public GameObject camera2;
public GameObject ref1;
public GameObject ref2;
public GameObject ref3;
public GameObject ref4;
public GameObject ref5;
public GameObject ref6;
public GameObject ref7;
public GameObject ref8;
public GameObject ref9;
public GameObject ref10;
public GameObject ref11;
public GameObject ref12;
public GameObject ref13;
public GameObject allLevels;
/// <summary>
/// Static, so it keeps its value across scene loads. It is read once, in startgame.
/// </summary>
public static bool free;
public bool c;
public AudioClip impact;
public AudioSource audioSrc;
void Start ()
{
StartCoroutine (startgame());
// White is the default. Only levels 2, 5, 6, 9 and 12 switch to black ambient light with the night
// skybox, and the empty branches leave their levels on the default.
RenderSettings.ambientLight = Color.white;	
	if (sceneManager.level == 2) 
	{
		RenderSettings.ambientLight = Color.black;
		RenderSettings.skybox = night;

	}
	if (sceneManager.level == 3) 
	{
	}
	if (sceneManager.level == 4) 
	{
	}
	if (sceneManager.level == 5) 
	{
		RenderSettings.ambientLight = Color.black;
		RenderSettings.skybox = night;
	}
		if (sceneManager.level == 6) 
	{
		RenderSettings.ambientLight = Color.black;
		RenderSettings.skybox = night;
	}
		if (sceneManager.level == 7) 
	{
	}
	if (sceneManager.level == 8) 
	{
	}
		if (sceneManager.level == 9) 
	{
		RenderSettings.ambientLight = Color.black;
		RenderSettings.skybox = night;
	}
	if (sceneManager.level == 10) 
	{
	}
	if (sceneManager.level == 11) 
	{
	}
		if (sceneManager.level == 12) 
	{
		RenderSettings.ambientLight = Color.black;
		RenderSettings.skybox = night;
	}
	
	
}
	
/// <summary>
/// Runs from the first frame, before startgame has looked the bus up. For the first 0.1 s it
/// follows whatever player holds from the inspector.
/// </summary>
void Update () {
	camera1.transform.position = player.transform.position;
	camera1.transform.rotation = player.transform.rotation;
	// GetComponent is looked up again every frame, so camera1 must carry an RCCCarCamera.
	camera1.GetComponent<RCCCarCamera> ().playerCar = player.transform;
}
	
	 IEnumerator startgame()
	{
		
		
		// player is looked up only after this wait. FindGameObjectWithTag finds only active
		// objects, so the bus must be active by then.
		yield return new WaitForSeconds(0.1f);
		player = GameObject.FindGameObjectWithTag ("bus");
		if (free) 
		{
			allLevels.SetActive (false);
			// When level is 1 to 15, a level method below still runs afterwards, and its placement
			// replaces this one.
			player.transform.position = ref13.transform.position;
			player.transform.rotation = ref13.transform.rotation;
		}
		// A level outside 1 to 15 matches no branch, so no level root is turned on and the bus
		// keeps its position.
		if (sceneManager.level == 1) 
		{
			level1();
		}
		else if (sceneManager.level == 2) 
		{
			level2();
		}
		else if (sceneManager.level == 3) 
		{
			level3();
		}
		else if (sceneManager.level == 4) 
		{
			level4();
		}
		else if (sceneManager.level == 5) 
		{
			level5();
		}
		else if (sceneManager.level == 6) 
		{
			level6();
		}
		else if (sceneManager.level == 7) 
		{
			level7();
		}
		else if (sceneManager.level == 8) 
		{
			level8();
		}
		else if (sceneManager.level == 9) 
		{
			level9();
		}
		else if (sceneManager.level == 10) 
		{
			level10();
		}
		else if (sceneManager.level == 11) 
		{
			level11();
		}
		else if (sceneManager.level == 12) 
		{
			level12();
		}
		else if (sceneManager.level == 13) 
		{
			level13();
		}
		else if (sceneManager.level == 14) 
		{
			level14();
		}
		else if (sceneManager.level == 15) 
		{
			level15();
		}
		
		// The same camera hookup as Update, done at once so the camera sits on the bus in the
		// frame it is placed.
		camera1.transform.position = player.transform.position;
		camera1.transform.rotation = player.transform.rotation;
		camera1.GetComponent<RCCCarCamera> ().playerCar = player.transform;

		
		
	}
	/// <summary>
	/// Each levelN turns on LN and copies position and rotation from refN onto the bus. Only level1
	/// also logs.
	/// </summary>
	public void level1() 
	{
		L1.SetActive(true);
		Debug.Log ("1 is called");
		player.transform.position = ref1.transform.position;
		player.transform.rotation = ref1.transform.rotation;
		
	}
	public void level2() 
{
		L2.SetActive (true);
		player.transform.position = ref2.transform.position;
		player.transform.rotation = ref2.transform.rotation;
	}
	public void level3() 
{
		L3.SetActive (true);
		player.transform.position = ref3.transform.position;
		player.transform.rotation = ref3.transform.rotation;
	}
	public void level4() 
{
		L4.SetActive (true);
		player.transform.position = ref4.transform.position;
		player.transform.rotation = ref4.transform.rotation;
	}	
	public void level5() 
{
		L5.SetActive (true);
		player.transform.position = ref5.transform.position;
		player.transform.rotation = ref5.transform.rotation;
	}
	public void level6() 
{
		L6.SetActive (true);
		player.transform.position = ref6.transform.position;
		player.transform.rotation = ref6.transform.rotation;
	}
	public void level7() 
{
		L7.SetActive (true);
		player.transform.position = ref7.transform.position;
		player.transform.rotation = ref7.transform.rotation;
	}
	public void level8() 
{
		L8.SetActive (true);
		player.transform.position = ref8.transform.position;
		player.transform.rotation = ref8.transform.rotation;
	}
	public void level9() 
{
		L9.SetActive (true);
		player.transform.position = ref9.transform.position;
		player.transform.rotation = ref9.transform.rotation;
	}
	public void level10() 
{
		L10.SetActive (true);
		player.transform.position = ref10.transform.position;
		player.transform.rotation = ref10.transform.rotation;
	}
	public void level11() 
{
		L11.SetActive (true);
		player.transform.position = ref11.transform.position;
		player.transform.rotation = ref11.transform.rotation;
	}
	public void level12() 
{
		L12.SetActive (true);
		player.transform.position = ref12.transform.position;
		player.transform.rotation = ref12.transform.rotation;
	}
	public void level13() 
{
		L13.SetActive (true);
		player.transform.position = ref13.transform.position;
		player.transform.rotation = ref13.transform.rotation;
	}
	public void level14() 
{
		L14.SetActive (true);
		// Levels 14 and 15 use fixed world coordinates and the same yaw of 273.84 degrees instead
		// of a marker.
		player.transform.position = new Vector3 (415.13f, 9.420263f, 171.943f);
		player.transform.rotation = Quaternion.Euler (0, 273.84f, 0);
	}
	public void level15() 
{
		L15.SetActive (true);
		player.transform.position = new Vector3 (400.21f, 9.420263f, 216.605f);
		player.transform.rotation = Quaternion.Euler (0, 273.84f, 0);
	}
}
}
