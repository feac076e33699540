/*
 * Logs once at start and stores fixed left and right positions for two win-tick objects; nothing
 * here reads those positions or moves the ticks.
 */
using UnityEngine;

public class AddWinTick : MonoBehaviour
{
    public GameObject tick1;
    public GameObject tick2;

    // instance variables
    private Vector3 tick1pos;
    private Vector3 tick2pos;

    // Start is called before the first frame update
    void Start()
    {
        print("ADD WIN TICK SCRIPT INITIALIZED");
        tick1pos = new Vector3(-8.48f, -4.31f, 0f); // left
        tick2pos = new Vector3(8.48f, -4.31f, 0f); // right
    }

    // Update is called once per frame
    void Update()
    {

    }
}
