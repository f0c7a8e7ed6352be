// The minigame scenes' set-ups (Flappy, Drag, Jetpack, Classic, Complete, GameOver).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterMinigames()
    {
    }
}
