/*
 * A script with one public field, a world index, and no behaviour of its own.
 */
using UnityEngine;

public class shopHandler : MonoBehaviour
{
    public int selectedWorldIndex;
}
