/*
 * Hides the RCC canvas and silences audio shortly after the scene starts. start1 then plays a
 * start sound, brings the canvas back and removes this object.
 */
using UnityEngine;
using System.Collections;

public class carstart : MonoBehaviour {
    public GameObject rcccanvas;
    public AudioClip impact;
    public AudioSource audio;
	// Use this for initialization
	void Start () {
        rcccanvas = GameObject.Find("RCCCanvas");
        StartCoroutine(disablecanvas());
	}
	
	// Update is called once per frame
	void Update () {
      
	
	}
    IEnumerator disablecanvas()
    {
        yield return new WaitForSeconds(0.16f);
        AudioListener.volume = 0;
        rcccanvas.SetActive(false);
        
    }
    public void start1()
    {

       
        StartCoroutine(startcar());

    }
    public IEnumerator startcar()
    {
        AudioListener.volume = 1;
        audio.PlayOneShot(impact,0.7f);
        // Scaling to zero hides the object while leaving it active. Deactivating it here would
        // stop this coroutine before the canvas is restored.
        transform.localScale = new Vector3(0, 0, 0);
        yield return new WaitForSeconds(0.5f);
        rcccanvas.SetActive(true);
        // Deactivation comes last, after the canvas is back on, because it ends this coroutine.
        gameObject.SetActive(false);
    }

}
