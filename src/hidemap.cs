/*
 * Hides the object tagged "map" 1.5 seconds after start. hidemap1 then toggles it, and because
 * mapstate starts false, the first call shows the map.
 */
using UnityEngine;
using System.Collections;

public class hidemap : MonoBehaviour {
    GameObject map;
    bool mapstate;
	// Use this for initialization
	void Start () {
        StartCoroutine(hideminimap());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void hidemap1()
    {
        if (mapstate)
        {
            map.SetActive(false);
            mapstate = !mapstate;
        }
        else
        {
            map.SetActive(true);
            mapstate = !mapstate;
        }
    }
    IEnumerator hideminimap()
    {
        yield return new WaitForSeconds(1.5f);
        // The map is fetched before hiding because FindGameObjectWithTag skips inactive objects.
        map = GameObject.FindGameObjectWithTag("map");
        map.SetActive(false);
    }
}
