/*
 * Drives the attached Animator from two on-screen joysticks. Move events set the "run" flag and
 * the playback speed from how far the stick is pushed on y, and move-end events reset speed and
 * stop running. Handlers are subscribed only while the component is enabled. They rely on Start
 * having cached the QuestManager and its first player.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour
{
    FootprintSystem footprint;
    QuestManager questM;
    bool isJumping;
    GameObject player;
    /// <summary>
    /// Set true only when joystick 1 is pushed fully, and cleared only when joystick 1 is released.
    /// </summary>
    public bool ruf;

    /// <summary>
    /// One-shot flag, so the tutorial step is scheduled at most once.
    /// </summary>
    bool tutorial = true;

    void Start()
    {
        footprint = FindObjectOfType(typeof(FootprintSystem)) as FootprintSystem;
        questM = FindObjectOfType(typeof(QuestManager)) as QuestManager;
        player = questM.players[0];

    }

    void OnEnable()
    {
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    void OnDestroy()
    {
        // Be sure to unsubscribe
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    void On_JoystickMoveEnd(MovingJoystick move)
    {
        // Speed returns to 1 on any joystick release, whatever its name.
        GetComponent<Animator>().speed = 1;

        if (move.joystickName == "Move_Turn_Joystick1")
        {
            GetComponent<Animator>().SetBool("run", false);
            ruf = false;
        }

        if (move.joystickName == "Move_Turn_Joystick2")
        {
            print("Joystick2");
            GetComponent<Animator>().SetBool("run", false);
        }
    }

    void On_JoystickMove(MovingJoystick move)
    {
        // While alwJump is true, the animation state is left as it was.
        isJumping = player.GetComponent<PlayerInputControllerC>().alwJump;
        if (!isJumping)
        {
            if (move.joystickName == "Move_Turn_Joystick1")
            {
                // A y of -0.3 gives 0.3, so the player runs at speed 0.7. A y of 0 matches neither
                // branch, so nothing changes.
                if (Mathf.Abs(move.joystickAxis.y) > 0 && Mathf.Abs(move.joystickAxis.y) < 0.5)
                {
                    GetComponent<Animator>().SetBool("run", true);
                    GetComponent<Animator>().speed = 0.7f;
                }
                else if (Mathf.Abs(move.joystickAxis.y) >= 0.5)
                {
                    GetComponent<Animator>().SetBool("run", true);
                    GetComponent<Animator>().speed = 1;
                    ruf = true;
                }
            }

            if (move.joystickName == "Move_Turn_Joystick2")
            {
                // Joystick 2 plays slower when pushed lightly (0.6) and never touches ruf.
                if (Mathf.Abs(move.joystickAxis.y) > 0 && Mathf.Abs(move.joystickAxis.y) < 0.5)
                {
                    GetComponent<Animator>().SetBool("run", true);
                    GetComponent<Animator>().speed = 0.6f;
                }
                else if (Mathf.Abs(move.joystickAxis.y) >= 0.5)
                {
                    GetComponent<Animator>().SetBool("run", true);
                    GetComponent<Animator>().speed = 1;
                }
            }
        }

        // This check runs even while jumping. On the first move at tutorial progress 1, tutorialOk
        // is called two seconds later.
        if (tutorial && questM.GetComponent<Tutorials>().progress == 1)
        {
            questM.GetComponent<Tutorials>().Invoke("tutorialOk", 2);
            tutorial = false;
        }
    }
}
