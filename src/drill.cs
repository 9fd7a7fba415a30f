/*
 * Runs a truck-drilling sequence across four trigger stops tagged "1" to "4". While the truck
 * stays in a stop's trigger, OnTriggerStay pins it to that stop's fixed pose and runs a one-time
 * setup gated by chek1: it freezes the truck, shows the down and dri buttons, stops the scrolling
 * textures and switches on camer. It then reacts to the shared flags GameManager.Instance.up and
 * GameController.drilldown. up alone swaps arrowpoint11 for arrowpoint21, and up with drilldown
 * grows that stop's drilling object and starts DialogTimer. DialogTimer clears both flags at once,
 * waits 15 s, then advances finishedDrills and re-arms chek1 and check for the next stop.
 */
using UnityEngine;
using tk2dRuntime.TileMap;
using System.Collections;    //required IEnumerator
using System.Collections.Generic;  //required IEnumerable
using UnityEngine.UI;
using tk2dUI;
using DG.Tweening;

/// <summary>
/// Drives a four-stop drilling run. finishedDrills goes from 0 to 4. The arrows and boxes are
/// switched as each stop completes, and the fourth finish opens the level-complete dialog.
/// </summary>
public class drill : MonoBehaviour
{
    /// <summary>
    /// Switched on during each stop's setup and off again by DialogTimer after its 15 s wait.
    /// </summary>
    public GameObject camer;
    /// <summary>
    /// arrow to arrow3 are shown in that order: each of the first three finished drills hides the
    /// current one and shows the next, and the fourth finish hides arrow3 without showing another.
    /// </summary>
    public GameObject arrow;
    public GameObject arrow1;
    public GameObject arrow2;
    public GameObject arrow3;
    /// <summary>
    /// box appears after the first finished drill and box2 after the third.
    /// </summary>
    public GameObject box;
    public GameObject box2;
    /// <summary>
    /// Must be false for a stop to start drilling; DialogTimer sets it and clears it again while
    /// finishedDrills is 1 to 4.
    /// </summary>
    public bool check;
    /// <summary>
    /// Records that the current stop's setup block has run, so it runs once per stop rather than on
    /// every physics step; DialogTimer clears it after each finished drill.
    /// </summary>
    public bool chek1;
    /// <summary>
    /// Only read in this class: when true, the up step just logs and leaves the arrows and the down
    /// button as they are.
    /// </summary>
    public bool check2;
    public bool check3;
    /// <summary>
    /// Set by stop "1" after it disables the Camera component on the "Camera" object; this class
    /// never clears it, so that happens only on the first such step.
    /// </summary>
    public bool chek4;
    public bool check5;
    int finishedDrills;
    float speed1;

    /// <summary>
    /// Unity calls this on every physics step while another collider stays in this trigger, so each
    /// branch repeats its pose snap every step and relies on flags to do its one-time work once.
    /// </summary>
    public void OnTriggerStay(Collider collision)
    {



        // Stop "1" snaps the truck to local (657.3, 195.2, -117.06) facing 90° on Y on every step,
        // so the truck cannot drift while it stays here.
        if (collision.tag == "1")
        {

            if (!chek4)
            {
                Debug.Log("eee");
                GameObject.Find("Camera").GetComponent<Camera>().enabled = false;


                chek4 = true;
            }

            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(657.3f, 195.2f, -117.06f);
            GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, 90, 0);

            // Needs b to be 1 already. This is the only stop whose setup also disables
            // RCCCarControllerV2, and unlike the other three it does not clear up.
            if (GameManager.Instance.b == 1 && chek1 == false)

            {

                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;

                GameObject.Find("Model_Trucks_Flatbed").GetComponent<RCCCarControllerV2>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

                Debug.Log("12122");

                GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;

                camer.SetActive(true);

                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;




                chek1 = true;

            }


            // While up is set and check2 is false, this runs on every step: it hides arrowpoint11,
            // disables the down button and shows arrowpoint21, moving the prompt from the first
            // button to the second.
            if (GameManager.Instance.up == true)
            {
                if (check2)
                {
                    Debug.Log("car");


                }
                else
                {

                    Debug.Log("11111");


                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
            }

            // Needs both shared flags. StartCoroutine runs DialogTimer up to its first yield
            // immediately, and that part clears up and drilldown, so the next physics step fails
            // this test and only one timer starts.
            if (GameManager.Instance.up && GameController.drilldown)
            {
                Debug.Log("nnn");
                if (check == false)
                {
                    Debug.Log("true");
                    // Grows drilling1 linearly to local scale (1, 1, 1) over 15 s, the same length
                    // as DialogTimer's wait, so the growth ends when the timer resumes.
                    iTween.ScaleTo(GameObject.Find("drilling1"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 15f, "isLocal", true));

                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    // Played here and stopped by DialogTimer after the wait.
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();

                    StartCoroutine(DialogTimer());






                }
            }




        }


        else if (collision.tag == "2")
        {
            Debug.Log("2");



            // Stop "2" pins the truck to local (665.28, 195.2, -117.03) facing 90° on Y.
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(665.28f, 195.2f, -117.03f);
            GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, 90, 0);
            // Because b is forced to 1 on every step, the b test below always passes for this
            // stop, and only chek1 decides whether setup runs.
            GameManager.Instance.b = 1;

            if (GameManager.Instance.b == 1)
            {

                if (chek1 == false)
                {
                    Debug.Log("22");
                    // Clearing up on the setup step keeps the arrow swap and the drill below from
                    // running until up is set again.
                    GameManager.Instance.up = false;

                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;

                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;

                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;

                    camer.SetActive(true);

                    // Each of stops "2", "3" and "4" moves CameraLevel1 to its own local position
                    // with the same rotation; stop "1" leaves it where it is.
                    GameObject.Find("CameraLevel1").transform.localPosition = new Vector3(685, 196.1f, -108.18f);
                    GameObject.Find("CameraLevel1").transform.localRotation = Quaternion.Euler(-3.144f, -119.17f, 5.886f);



                    chek1 = true;
                    // This value lasts only until the next physics step in this branch, which sets
                    // b back to 1 above.
                    GameManager.Instance.b = 2;
                    check3 = false;

                }

                if (GameManager.Instance.up == true)
                {
                    if (check2)
                    {
                        Debug.Log("car");


                    }
                    else
                    {
                        if (check3 == false)
                        {
                            check3 = true;


                        }
                        Debug.Log("11111");

                        GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


                        GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                    }
                }
            }

            if (GameManager.Instance.up && GameController.drilldown)
            {
                Debug.Log("nnn");
                if (check == false)
                {
                    Debug.Log("true");
                    // Stop "2" grows drilling2; stop "3" grows drilling4 and stop "4" grows
                    // drilling3.
                    iTween.ScaleTo(GameObject.Find("drilling2"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 15f, "isLocal", true));

                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();

                    StartCoroutine(DialogTimer());






                }
            }




        }


        else if (collision.tag == "3")
        {
            Debug.Log("2");



            // Stop "3" faces -90° on Y; this is the same pose DialogTimer snaps the truck to after
            // the second finished drill.
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(684, 195.2f, -125.8f);
            GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, -90, 0f);
            // As with stop "2", b is forced to 1 so only chek1 gates the setup.
            GameManager.Instance.b = 1;

            if (GameManager.Instance.b == 1)
            {

                if (chek1 == false)
                {
                    Debug.Log("22");
                    GameManager.Instance.up = false;

                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;



                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;

                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;

                    camer.SetActive(true);

                    GameObject.Find("CameraLevel1").transform.localPosition = new Vector3(694.6f, 196.1f, -108.18f);
                    GameObject.Find("CameraLevel1").transform.localRotation = Quaternion.Euler(-3.144f, -119.17f, 5.886f);


                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;



                    chek1 = true;

                }


                if (GameManager.Instance.up == true)
                {
                    if (check2)
                    {
                        Debug.Log("car");


                    }
                    else
                    {

                        Debug.Log("11111");


                        GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


                        GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                    }
                }
            }

            if (GameManager.Instance.up && GameController.drilldown)
            {
                Debug.Log("nnn");
                if (check == false)
                {
                    Debug.Log("true");
                    iTween.ScaleTo(GameObject.Find("drilling4"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 15f, "isLocal", true));

                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();

                    StartCoroutine(DialogTimer());






                }
            }




        }


        else if (collision.tag == "4")
        {
            Debug.Log("2");



            // Stop "4" uses the pose DialogTimer snaps the truck to after the third finished
            // drill.
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(676, 195.2f, -125.8f);
            GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, -90, 0f);


            // Unlike stops "2" and "3", this stop does not force b, so setup runs only if b is
            // already 1; DialogTimer sets it to 1 after the third and fourth finishes.
            if (GameManager.Instance.b == 1 && chek1 == false)
            {

                Debug.Log("22");
                GameManager.Instance.up = false;

                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;



                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

                GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;

                GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;

                camer.SetActive(true);

                GameObject.Find("CameraLevel1").transform.localPosition = new Vector3(690.6f, 198.67f, -108.18f);
                GameObject.Find("CameraLevel1").transform.localRotation = Quaternion.Euler(-3.144f, -119.17f, 5.886f);

                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;



                chek1 = true;

            }


            if (GameManager.Instance.up == true)
            {
                if (check2)
                {
                    Debug.Log("car");


                }
                else
                {

                    Debug.Log("11111");


                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
            }

            if (GameManager.Instance.up && GameController.drilldown)
            {
                Debug.Log("nnn");
                if (check == false)
                {
                    Debug.Log("true");
                    iTween.ScaleTo(GameObject.Find("drilling3"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 15f, "isLocal", true));

                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();

                    StartCoroutine(DialogTimer());






                }
            }




        }
    }

    void Update()
    {


    }
    /// <summary>
    /// Everything before the yield runs at once when the coroutine starts, and the rest runs 15 s
    /// later. The collider destroyed depends on finishedDrills at the start: 0 gives point1colider,
    /// 1 point3colider, 2 point4colider, 3 point2colider.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        // Any count other than 1, 2 or 3, including 4 or more, falls through to the last branch
        // and looks up point1colider.
        if (finishedDrills == 1)
        {
            Destroy(GameObject.Find("point3colider"));
            GameManager.Instance.up = false;
            GameController.drilldown = false;
        }
        else if (finishedDrills == 2)
        {
            Destroy(GameObject.Find("point4colider"));
            GameManager.Instance.up = false;
            GameController.drilldown = false;
        }
        else if (finishedDrills == 3)
        {
            Destroy(GameObject.Find("point2colider"));
            GameManager.Instance.up = false;
            GameController.drilldown = false;
        }
        else
        {
            Destroy(GameObject.Find("point1colider"));
            GameManager.Instance.up = false;
            GameController.drilldown = false;
        }




        // WaitForSeconds counts scaled game time, so a time scale of 0 holds the coroutine here.
        yield return new WaitForSeconds(15f);
        Debug.Log("enter");


        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();

        camer.SetActive(false);

        // check is set and then tested at once, so this block always runs. Each branch for
        // finishedDrills from 1 to 4 clears check and chek1 again to re-arm the next stop. Past 4,
        // no branch matches and check stays true.
        check = true;
        if (check)
        {
            // After this, finishedDrills is the number of completed drills: 1 after the first run,
            // 4 after the last.
            finishedDrills++;
            Debug.Log(finishedDrills);
            if (finishedDrills == 1)
            {
                box.SetActive(true);
                arrow.SetActive(false);
                arrow1.SetActive(true);
                check = false;
                chek1 = false;

            }
            else if (finishedDrills == 2)
            {
                arrow1.SetActive(false);
                arrow2.SetActive(true);
                check = false;
                chek1 = false;


            }
            else if (finishedDrills == 3)
            {
                box2.SetActive(true);
                arrow2.SetActive(false);
                arrow3.SetActive(true);
                check = false;
                chek1 = false;
                // Resetting b to 1 lets stop "4", which does not set b itself, pass its setup
                // test.
                GameManager.Instance.b = 1;


            }
            else if (finishedDrills == 4)
            {

                arrow3.SetActive(false);
                check = false;
                chek1 = false;
                GameManager.Instance.b = 1;

                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }


            Debug.Log("aya");
            // Runs after every finish. It turns off the down button, turns the pause button back
            // on and hides the down and dri meshes until the next stop's setup shows them again.
            GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;

            GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;




            // machine tilts to local x = -10. After the second and third drills it snaps there at
            // once (time 0); after any other it turns over 2 s.
            if (finishedDrills == 2)
            {
                iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -10f, "easeType", iTween.EaseType.linear, "time", 0f, "isLocal", true));

            }

            else if (finishedDrills == 3)
            {
                iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -10f, "easeType", iTween.EaseType.linear, "time", 0f, "isLocal", true));

            }
            else
            {
                iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -10f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
            }

            // After the first drill, texture scrolling restarts at 0.3 and the truck slides along
            // local x to 669.19 over 4 s. After the second and third drills it is instead snapped
            // straight to the pose of stop "3" or stop "4".
            if (finishedDrills == 1)
            {
                GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0.3f;
                GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0.3f;


                iTween.MoveTo(GameObject.Find("Model_Trucks_Flatbed"), iTween.Hash("x", 669.19f, "easeType", iTween.EaseType.linear, "time", 4f, "isLocal", true));
            }



            else if (finishedDrills == 2)
            {
                // Calls wait by name after 3 s; wait has an empty body, so the call has no effect.
                Invoke("wait", 3f);

                GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(684f, 195.2f, -125.8f);
                GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, -90, 0);

            }


            else if (finishedDrills == 3)
            {
                GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(676, 195.2f, -125.8f);
                GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, -90, 0);
            }





        }

    }
    void wait()
    {
    }

    void arrows()
    {

    }


}
