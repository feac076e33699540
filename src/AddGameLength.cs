/*
 * Holds scene references for the three, five, seven, eleven and infinity game-length choices; its
 * Start and Update do nothing with them.
 */
using UnityEngine;

public class AddGameLength : MonoBehaviour
{
	public GameObject three;
	public GameObject five;
	public GameObject seven;
	public GameObject eleven;
	public GameObject infinity;

	// instance variables
    private Vector3 startPos;

    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
