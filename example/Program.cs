// Plays Unity's part.
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds the player with its input controller, Animator and JoystickEvent, then a quest object
    /// listing that player and a Tutorials starting at progress 1. Start is sent by hand because
    /// AddComponent only sends OnEnable.
    /// </summary>
    public static JoystickEvent Scene()
    {
        GameObject player = new GameObject();
        player.AddComponent<PlayerInputControllerC>();
        player.AddComponent<Animator>();
        JoystickEvent joystick = player.AddComponent<JoystickEvent>();
        GameObject quest = new GameObject();
        quest.AddComponent<QuestManager>().players = new[] { player };
        quest.AddComponent<Tutorials>().progress = 1;
        joystick.SendMessage("Start");
        return joystick;
    }

    public static void Main()
    {
        JoystickEvent joystick = Scene();
        Animator animator = joystick.GetComponent<Animator>();
        Tutorials tutorials = Object.FindObjectOfType(typeof(Tutorials)) as Tutorials;
        string line;
        // Each line is a joystick name and then either end or a y value, such as
        // Move_Turn_Joystick1 0.3. A line without a space throws at words[1].
        while ((line = System.Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            if (words[1] == "end")
            {
                EasyJoystick.MoveEnd(words[0]);
            }
            else
            {
                EasyJoystick.Move(words[0], float.Parse(words[1]));
            }
            System.Console.WriteLine($"run={animator.GetBool("run")} speed={animator.speed} ruf={joystick.ruf} tutorial={tutorials.progress}");
        }
    }
}
