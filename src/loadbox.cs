/*
 * A loading point. When the player enters, it fades the screen, freezes the car and disables its
 * controller, and shows the load object. After about three more seconds it restores control,
 * removes the fade and disables itself.
 */
using UnityEngine;
using System.Collections;

public class loadbox : MonoBehaviour {
    public GameObject load;

    public GameObject fade;

    public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {


        

        if (other.tag == "Player")
        {
            
            // The car is looked up by tag rather than taken from the collider.
            car = GameObject.FindGameObjectWithTag("Player");
            fade.SetActive(true);
            StartCoroutine(loadluggage());
        
        }
    }
    IEnumerator loadluggage()
    {
        yield return new WaitForSeconds(1.5f);
        // Making the body kinematic and disabling the controller holds the car still while the
        // load appears.
        car.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        car.gameObject.GetComponent<RCCCarControllerV2>().enabled = false;
        load.SetActive(true);
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(2f);
        car.gameObject.GetComponent<RCCCarControllerV2>().enabled = true;
        car.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        fade.SetActive(false);
        // Deactivated last, so the restore steps above run before this coroutine stops, and the
        // trigger cannot fire again.
        gameObject.SetActive(false);
    }
}
