// The host's part: builds the objects, calls Start once and Update each frame, as the engine does.
using System;
using UnityEngine;

public static class Program
{
    public static GameObject Player()
    {
        GameObject player = new GameObject();
        player.AddComponent<CharacterController>().isGrounded = true;
        player.AddComponent<tk2dAnimatedSprite>();
        // The controller field is set before Start is sent below, so Start already sees it.
        player.AddComponent<animasjonsskript>().controller = player.GetComponent<CharacterController>();
        player.SendMessage("Start");
        return player;
    }

    /// <summary>
    /// The Renderer holding the movie is added before T, so T's Start, sent last, can reach the
    /// movie through its renderer; the movie is returned so the caller can read isPlaying and loop.
    /// </summary>
    public static MovieTexture Background<T>() where T : MonoBehaviour, new()
    {
        GameObject background = new GameObject();
        MovieTexture movie = new MovieTexture();
        background.AddComponent<Renderer>().material.mainTexture = movie;
        background.AddComponent<T>();
        background.SendMessage("Start");
        return movie;
    }

    public static string Frame(GameObject player, string line)
    {
        // Clearing first makes a press or release count for this frame only.
        Input.keysDown.Clear();
        Input.keysUp.Clear();
        // For example, "D -A air" presses D, releases A and sets isGrounded false; a word that
        // names no KeyCode makes Enum.Parse throw.
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (word == "air" || word == "ground") player.GetComponent<CharacterController>().isGrounded = word == "ground";
            else (word[0] == '-' ? Input.keysUp : Input.keysDown).Add(Enum.Parse<KeyCode>(word.TrimStart('-')));
        }
        player.SendMessage("Update");
        // Null until something has called Play on the sprite.
        return player.GetComponent<tk2dAnimatedSprite>().clipName;
    }

    static void Main()
    {
        GameObject player = Player();
        MovieTexture looping = Background<background2>(), once = Background<background3>();
        Console.WriteLine($"background2: playing {looping.isPlaying}, loop {looping.loop}");
        Console.WriteLine($"background3: playing {once.isPlaying}, loop {once.loop}");
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine("clip: " + Frame(player, line));
    }
}
