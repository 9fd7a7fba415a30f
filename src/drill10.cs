/*
 * Runs a single drilling stop tagged "Mission42" that needs GameManager.Instance.b to be 3.
 * OnTriggerStay pins the truck to the pose in pos and rot on every physics step, runs a one-time
 * setup gated by chek4, and starts DialogTimer when up and GameController.drilldown are both set.
 * DialogTimer waits 5 s, swaps rocked for rocks and switches the level objects. If drilldown is
 * still set, it also sets check5, and a later step that sees check5 with b equal to 3 ends the
 * level.
 */
using tk2dRuntime.TileMap;
using System.Collections;    //required IEnumerator
using System.Collections.Generic;  //required IEnumerable
using UnityEngine.UI;
using tk2dUI;
using DG.Tweening;
using UnityEngine;

public class drill10 : MonoBehaviour
{

    /// <summary>
    /// The truck's pose at this stop. rot is applied as world Euler angles through eulerAngles, not
    /// as a local rotation.
    /// </summary>
    public Vector3 pos;
    public Vector3 rot;
    public GameObject camer1;

    public GameObject rocked;
    public GameObject rocks;
    /// <summary>
    /// Set as soon as drilling starts, so later steps neither swap the arrows nor start a second
    /// timer.
    /// </summary>
    public bool check3;
    /// <summary>
    /// Records that setup has run; this class never clears it.
    /// </summary>
    public bool chek4;
    public bool check5;
    public bool check9;
    public void OnTriggerStay(Collider collision)
    {



        if (collision.tag == "Mission42")
        {


            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
            GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);

            if (GameManager.Instance.b == 3 && chek4 == false)

            {

                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;



                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

                GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;

                GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;

                GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;


                // Hides HUD entry 9 for the rest of the stop.
                bl_HudManager.instance.Huds[9].Hide = true;
                GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;

                camer1.SetActive(true);

                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;

                chek4 = true;

            }


            if (GameManager.Instance.up == true)
            {
                if (check5)
                {
                    Debug.Log("123");


                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                }
                else if (check3 == false)
                {


                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
            }


            if (check5)
            {
                Debug.Log("b");
                if (GameManager.Instance.b == 3)
                {


                    check9 = true;
                    // Unity defers Destroy to the end of the frame, so the rest of this block
                    // still runs on this step.
                    Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill10>());

                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;

                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;

                    iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
                    GameManager.Instance.up = false;
                    GameController.drilldown = false;

                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();

                }


            }



            if (GameController.drilldown && GameManager.Instance.up)
            {
                Debug.Log("nnn");
                if (check3 == false)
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

    public IEnumerator DialogTimer()
    {


        yield return new WaitForSeconds(5f);
        Debug.Log("enter");
        rocked.SetActive(false);

        rocks.SetActive(true);



        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        // If drilldown was cleared during the wait, check5 stays false and this class never
        // reaches its level-complete path.
        if (GameController.drilldown)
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

    void wait1()
    {
        Debug.Log("2");
    }


}
