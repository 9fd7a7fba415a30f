/*
 * Runs the drilling stop for a trigger tagged "Mission31" while GameManager.Instance.b is 2, which
 * drill4 sets. Pinning, the one-time freeze, the prompt swap and DialogTimer follow the same flags
 * as the other drill classes. On finishing, it destroys its own component, hides the buttons,
 * turns "machine", clears up and drilldown, and opens GameController's level-complete dialog
 * without changing b. DialogTimer also turns go_Level11 on and go_Level1 off.
 */
using UnityEngine;
using System.Collections;
using Mathf = UnityEngine.Mathf;
using RaycastHit = UnityEngine.RaycastHit;

public class drill5 : MonoBehaviour {
    public Vector3 pos;
    public Vector3 rot;
    public GameObject camer1;
    public GameObject rocked, rocks;
    /// <summary>
    /// chek4 marks the one-time freeze, check3 marks drilling started and check5 marks drilling
    /// finished.
    /// </summary>
    public bool check3, chek4, check5;

    public void OnTriggerStay(Collider collision)
    {
            if (collision.tag == "Mission31")
            {

                // Holds the truck at pos and rot on every stay inside the trigger.
                GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
                GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);
                // The freeze needs b to be 2, and chek4 limits it to one time; it hides Huds[4].
                if (GameManager.Instance.b == 2)
                {

                    if (chek4 == false)
                    {
                        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                        Debug.Log("123gg");
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                        bl_HudManager.instance.Huds[4].Hide = true;
                        GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                        GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;
                        camer1.SetActive(true);
                        GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                        chek4 = true;
                    }
                }

                // Once up is set, and before drilling starts or ends, the second arrow replaces
                // the first arrow and the down button.
                if (GameManager.Instance.up)
                {
                if (check5 == false && check3 == false) {
                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
                }
                if (check5)
                {
                    Debug.Log("b");

                    // Finishing needs check5 from DialogTimer and b still at 2.
                    if (GameManager.Instance.b == 2)
                    {
                        // Destroy is deferred to the end of the frame, so the rest of this block,
                        // including the dialog call, still runs.
                        Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill5>());
                        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
                        GameManager.Instance.up = false;
                        GameController.drilldown = false;
                        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    }
            }
            // drilldown and up together start drilling. check3 is set first, so only one
            // DialogTimer runs.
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
    /// After 5 s it swaps the rocks and stops the particles. It sets check5 only if drilldown is
    /// still true, and it toggles the level objects either way.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5f);
        Debug.Log("enter");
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
