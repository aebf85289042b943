/*
 * Holds the players array, which Program.Scene fills with the player object.
 */
using UnityEngine;

public class QuestManager : MonoBehaviour
{
    public GameObject[] players;
}
