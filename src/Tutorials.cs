/*
 * Counts tutorial steps in progress; the private tutorialOk, called by name through SendMessage or
 * Invoke, adds one.
 */
using UnityEngine;

public class Tutorials : MonoBehaviour
{
    public int progress;

    void tutorialOk()
    {
        progress++;
    }
}
