using UnityEngine;

/// <summary>
/// One per scene: the level's state that every script reads through Instance. b is the drill stage,
/// up and dum are set by the "down" and "dumb" buttons through GameController; the rest come from
/// the scene.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public int b = 1;
    public int i;
    public int i_CurrentLevel;
    public bool up, dum, hurryup, showtag;
    // Cleared by tagScrript once it has shown the tags.
    public bool firsttimetag = true;
    public GameObject go_Level1, go_Level11, go_Level12, go_Level21;

    void Awake()
    {
        Instance = this;
    }
}
