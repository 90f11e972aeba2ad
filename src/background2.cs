using UnityEngine;

/// <summary>
/// The material's main texture must be a MovieTexture, otherwise movie is null.
/// </summary>
public class background2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		// Get a reference to the movie texture
		MovieTexture movie = renderer.material.mainTexture as MovieTexture;
		
		// Set the movie loop on, so it restarts after finished
		movie.loop = true;
		// Start the movie
		movie.Play();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
