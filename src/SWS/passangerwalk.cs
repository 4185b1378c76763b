/*
 * A passenger that stays put until the static pickup.pick flag turns true. It then enables its
 * Animator and splineMove and sets "pick", and it is destroyed on touching a "ride"-tagged
 * collider.
 */
using DG.Tweening;
using System.Collections;
using SWS;
using UnityEngine;
using UnityEngine.AI;
namespace SWS
{
	public class passangerwalk : MonoBehaviour
	{
	public Animator anim;
		void Start () 
		{
		// Clears the flag that pickup.camswitch sets, since static values outlive scene loads.
		pickup.pick = false;
			StartCoroutine (chosepath ());
			anim = gameObject.GetComponent<Animator>();
		}
		
		// Update is called once per frame
		void Update () 
		{
			if (pickup.pick == true) 
			{
				gameObject.GetComponent<Animator>().enabled = true;
				gameObject.GetComponent<splineMove>().enabled = true;
			anim.SetBool ("pick",true);
		}
	}
			IEnumerator chosepath()
	{
		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<splineMove>().pathContainer = FindObjectOfType<PathManager>();
		
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "ride") 
		{
			Destroy (gameObject); 
		}
	}
	}

	
}
