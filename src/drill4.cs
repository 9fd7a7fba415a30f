/*
 * Runs the drilling stop for a trigger tagged "Mission3" while GameManager.Instance.b is 1. It
 * keeps drill2's flow under other field names: chek1 is the freeze, check is drilling started and
 * check2 is drilling finished. On finishing, it sets b to 2, enables drill5 and swaps Huds[3] for
 * Huds[4]. Release and reset happen in destroy, which wait schedules.
 */
using UnityEngine;
using System.Collections;
using Mathf = UnityEngine.Mathf;
using RaycastHit = UnityEngine.RaycastHit;

public class drill4 : MonoBehaviour {
    public Vector3 pos;
    public Vector3 rot;
    public GameObject camer;
    public GameObject rock, rock1;
    /// <summary>
    /// check marks drilling started, chek1 marks the one-time freeze and check2 marks drilling
    /// finished.
    /// </summary>
    public bool check,chek1,check2;
    public void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission3") 
        {
        
        // Holds the truck at pos and rot on every stay inside the trigger.
        GameObject.Find("Model_Trucks_Flatbed").transform.localPosition =new Vector3(pos.x,pos.y,pos.z);
		GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);
            // The freeze only runs while b is 1, and chek1 limits it to one time.
            if (GameManager.Instance.b == 1)
            {
                if (chek1 == false) {
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[3].Hide = true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;
                    camer.SetActive(true);

                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    chek1 = true;

                }
            }
        if (GameManager.Instance.up) 
        {
            // Before drilling starts, the first arrow and the down button give way to the second
            // arrow.
            if (check2 == false && check == false) {
                    Debug.Log("11111");
                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
            }
        }
        // Setting b to 2 stops the b == 1 freeze and matches drill5's b == 2 test, and drill5 is
        // enabled here.
        if (check2 == true)
            {
                Debug.Log("b");
                GameManager.Instance.b = 2;

                GameManager.Instance.go_Level21.SetActive(true);
                GameManager.Instance.i = 2;
                // Reset waits 2 s here and 1 s more in destroy, so it happens 3 s after the first
                // finishing stay.
                Invoke("wait", 2f);
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill5>().enabled = true;
                bl_HudManager.instance.Huds[3].Hide = true;
                bl_HudManager.instance.Huds[4].Hide = false;
            }
            // Needs both drilldown and up. check is set before the coroutine, so it starts only
            // once.
            if (GameController.drilldown == true && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (!check)
                {
                    Debug.Log("true");
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
                    check = true;
                    StartCoroutine(DialogTimer());
                }

            }
        }
    }

    /// <summary>
    /// After 5 s it swaps rock for rock1 and stops the particles. It sets check2 only if drilldown
    /// is still true, then schedules wait1.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5f);
		Debug.Log ("enter");
		rock.SetActive(false);
		rock1.SetActive(true);
        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        if (GameController.drilldown == true)
        {    
            Debug.Log("1");
            check2=true;
            Invoke("wait1",1f);
        }
        camer.SetActive (false);
        check = true;
    }

    void Update()
    {
   

    }

    void wait()
    {
       Invoke("destroy",1f);
    }

    void wait1()
    {
        Debug.Log("2");
        Invoke("wait2",1f);
    }

    /// <summary>
    /// The component is destroyed at the end of the frame, so the release, button hiding, "machine"
    /// turn and flag resets below still run.
    /// </summary>
    void destroy() { Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill4>());
        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
        GameManager.Instance.up = false;
        GameController.drilldown = false;
    }

    /// <summary>
    /// Turns PauseBtn back on 2 s after check2 is set, undoing the freeze step.
    /// </summary>
    void wait2() { Debug.Log("3");
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;}
}
