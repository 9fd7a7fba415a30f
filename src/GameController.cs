using UnityEngine;

/// <summary>
/// Sits on "GamePlay". The buttons' presses reach its handlers, and the scripts open the
/// level-complete dialog through it.
/// </summary>
public class GameController : MonoBehaviour
{
    public static bool drilldown;
    // True while the harvester's drill is lowered.
    public static bool down1;
    public GameObject levelCompleteDialog;

    public void ShowLevelCompleteDialog()
    {
        levelCompleteDialog.SetActive(true);
    }

    // "down": lowers the drill.
    public void OnDownPressed()
    {
        GameManager.Instance.up = true;
    }

    // "dri": runs the drill.
    public void OnDrillPressed()
    {
        drilldown = true;
    }

    // "dumb": tips the load.
    public void OnDumpPressed()
    {
        GameManager.Instance.dum = true;
    }

    // The harvester's drill button lowers and raises its drill.
    public void OnHarvesterDrillPressed()
    {
        down1 = !down1;
    }
}
