/*
 * Runs a two-step mixing sequence when a truck-carried object enters this trigger. Tag "1" or "2"
 * turns on camer, plays the Particle system, destroys one named object, then freezes and places
 * the flatbed truck at a fixed pose. After one second, wait1 or wait2 shows a mixer object and
 * raises a sand model over ten seconds. A later Invoke (wait after 6 s, or wait3 after 5 s)
 * releases the truck, stops the particles and hides camer. Meanwhile Update keeps tweening the
 * Mixer object's rotation on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class mixing : MonoBehaviour
{
   public GameObject mixin;
    public GameObject camer;
    public GameObject mixin1;
    // Use this for initialization

    void Start()
    {
		
	}
	
	// Update is called once per frame
	void Update()
    {
        // Calls RotateTo on every frame, asking for a ping-pong swing of Mixer's local x to 35
        // degrees over one second.
        iTween.RotateTo(GameObject.Find("Mixer"), iTween.Hash("x", 35f, "time", 1f, "isLocal", true, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInBack));
    }
    public void OnTriggerEnter(Collider collision)
    {
        if (collision.tag == "1")
        {
            camer.SetActive(true);
            GameObject.Find("Particle").GetComponent<ParticleSystem>().Play();
            Destroy(GameObject.Find("ddddd"));
            // The truck is made kinematic before it is moved, so physics does not push it while it
            // is placed.
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").GetComponent<Rigidbody>().isKinematic = true;
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").transform.localPosition = new Vector3(481f, 195.21f, -155.12f);
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").transform.localRotation = Quaternion.Euler(0, 180, 0);

            // Timings chain: wait1 runs at 1 s and wait at 1 + 6 = 7 s. The sand tween started at
            // 1 s lasts until 11 s, so the truck is released while the sand is still rising.
            Invoke("wait1", 1f);

        }
        if (collision.tag == "2")
        {
            camer.SetActive(true);
            GameObject.Find("Particle").GetComponent<ParticleSystem>().Play();
            Destroy(GameObject.Find("ddddd (1)"));
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").GetComponent<Rigidbody>().isKinematic = true;
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").transform.localPosition = new Vector3(478f, 195.21f, -181f);
            GameObject.Find("Model_Trucks_Flatbed 3 (1)").transform.localRotation = Quaternion.Euler(0, 180, 0);

            Invoke("wait2", 1f);

        }
    }
    /// <summary>
    /// Unlike wait3 on the tag "2" path, this also moves MixingCamera to a fixed local pose before
    /// releasing the truck.
    /// </summary>
    void wait()
    {
        GameObject.Find("MixingCamera").transform.localPosition = new Vector3(-68f, 7.5f, -45.5f);
        GameObject.Find("MixingCamera").transform.localRotation = Quaternion.Euler(0, -90, 0);
        GameObject.Find("Model_Trucks_Flatbed 3 (1)").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("Particle").GetComponent<ParticleSystem>().Stop();
        camer.SetActive(false);

    }
    void wait1()
    {
        mixin.SetActive(true);
        iTween.MoveTo(GameObject.Find("Sand 3D Model (10)"), iTween.Hash("y", 3.65f, "time", 10f, "isLocal", true));
        Invoke("wait", 6f);
    }
    void wait2()
    {
        mixin1.SetActive(true);
        iTween.MoveTo(GameObject.Find("Sand 3D Model (12)"), iTween.Hash("y", 3.3f, "time", 10f, "isLocal", true));
        Invoke("wait3", 5f);

    }
         void wait3()
    {
        GameObject.Find("Model_Trucks_Flatbed 3 (1)").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("Particle").GetComponent<ParticleSystem>().Stop();
        camer.SetActive(false);

    }
}
