/*
 * Runs the drilling stop for a trigger tagged "Mission2" once drill2 has set
 * GameManager.Instance.b to 3. The pin, freeze, prompt and DialogTimer steps follow the same flag
 * sequence as drill2. On finishing, this stop destroys its own component at once, resets "machine"
 * and the shared flags, and opens GameController's level-complete dialog without changing b.
 * DialogTimer also turns go_Level11 on and go_Level1 off.
 */
using UnityEngine;
using System.Collections;
using Mathf = UnityEngine.Mathf;
using RaycastHit = UnityEngine.RaycastHit;

public class drill3 : MonoBehaviour {
    public Vector3 pos;
    public Vector3 rot;
    public GameObject camer1;
    public GameObject rocked, rocks;
    /// <summary>
    /// check9 is set as the stop completes, so later calls are skipped before the Destroy takes
    /// effect.
    /// </summary>
    public bool check3,chek4,check5,check9;
    public void OnTriggerStay(Collider collision)
    {
        if (check9 == false && collision.tag == "Mission2")
        {
         
        // Holds the truck at pos and rot on every stay until check9 is set.
        GameObject.Find("Model_Trucks_Flatbed").transform.localPosition =new Vector3(pos.x,pos.y,pos.z);
		GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);

            // The freeze runs only while b is 3, and chek4 limits it to one time; it hides
            // Huds[2].
            if (GameManager.Instance.b == 3)
            {
                if (!chek4)
                {
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    bl_HudManager.instance.Huds[2].Hide = true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;
                    camer1.SetActive(true);

                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    chek4 = true;
                }
            }
        
        if (GameManager.Instance.up) 
        {
            // The second arrow appears only before drilling starts, while up is set.
            if (!check5 && !check3)
            {
                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
            }
        }
        if (check5)
        {
            Debug.Log("b");
      
            // This branch needs both check5 from DialogTimer and b still at 3.
            if (GameManager.Instance.b == 3)
            {
                check9 = true;
                    // Destroy is deferred to the end of the frame, so the resets and the dialog
                    // call below still run in this same call.
                    Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill3>());
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                    iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
                    GameManager.Instance.up = false;
                    GameController.drilldown = false;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
        // drilldown and up together start the particles once. check3 then blocks any second
        // DialogTimer.
        if (GameController.drilldown == true && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (!check3)
                {
                    Debug.Log("true");
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
                    check3 = true;
                    StartCoroutine(DialogTimer());
                }

            }
        }
    }

    /// <summary>
    /// Waits 5 s, swaps the rocks and stops the particles. It sets check5 only if drilldown is
    /// still true, and it toggles the two level objects either way.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5f);
		Debug.Log ("enter");
		rocked.SetActive(false);
		rocks.SetActive(true);
        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        if (GameController.drilldown == true)
        {    
            Debug.Log("1");
            check5 = true;
            Invoke("wait1", 1f);
        }
        camer1.SetActive(false);
        GameManager.Instance.go_Level11.SetActive(true);
        GameManager.Instance.go_Level1.SetActive(false);
        check3 = true;
    }

    void Update()
    {
      

    }

    /// <summary>
    /// Only logs, and nothing else is scheduled from it.
    /// </summary>
    void wait1()
    {
        Debug.Log("2");
    }

}
