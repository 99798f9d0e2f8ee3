/*
 * Holds a particles reference and an animator reference, with no behaviour of its own.
 */
using UnityEngine;

public class btnscript2 : MonoBehaviour
{
    
    public GameObject particles;
    public GameObject animator;
}
