/*
 * Keeps the player's diamond count, reachable through a static field that Awake sets.
 */
using UnityEngine;

public class GameControl : MonoBehaviour {

    public const bool DEBUG_MODE = false;

    public static GameControl script;

    public int Diamonds;

    void Awake()
    {
        script = this;
    }

    public void AddDiamonds(int count)
    {
        Diamonds += count;
    }
}
