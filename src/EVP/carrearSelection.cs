/*
 * Menu buttons that choose free or career play. Each sets the static managelevel.free and loads
 * "selection_scene". On start, the object named "animcan" is found and hidden.
 */
using UnityEngine;

namespace EVP
{
    public class carrearSelection : MonoBehaviour
    {
        public GameObject animatedcam;
        // Use this for initialization
        void Start()
        {
            // GameObject.Find returns only active objects, so the camera is fetched before it is
            // deactivated.
            animatedcam = GameObject.Find("animcan");
            animatedcam.SetActive(false);

        }

        // Update is called once per frame
        void Update()
        {

        }
        public void freemode()
        {
            managelevel.free = true;
            Application.LoadLevel("selection_scene");
        }
        public void carrearmode()
        {
            managelevel.free = false;
            Application.LoadLevel("selection_scene");
        }
    }
}
