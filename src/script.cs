/*
 * Empty behaviour: its Start and Update hooks do nothing at all.
 */
using UnityEngine;

public class script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
