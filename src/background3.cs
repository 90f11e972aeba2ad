using UnityEngine;

/// <summary>
/// Needs a MovieTexture as main texture; with anything else, movie is null.
/// </summary>
public class background3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		// Get a reference to the movie texture
		MovieTexture movie = renderer.material.mainTexture as MovieTexture;
		
		// Set the movie loop off, so it plays only once
		movie.loop = false;
		// Start the movie
		movie.Play();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
