/*
 * Empty behaviour whose Start and Update hooks perform no work at all.
 */
using UnityEngine;

public class ClearGameBoard : MonoBehaviour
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
