/*
 * Holds one public flag, alwJump, which the tests set to freeze running.
 */
using UnityEngine;

public class PlayerInputControllerC : MonoBehaviour
{
    public bool alwJump;
}
