using UnityEngine;

/// <summary>
/// Sits on "cutt", disabled until TruckTrigger enables it on level 2 to set the cutter going; then
/// it turns cutt about its y axis every frame.
/// </summary>
public class start : MonoBehaviour
{
    public float speed = 400;

    void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
