/*
 * Keeps its object alive across scene loads, and destroys it once the scene with build index 3 is
 * loaded.
 */
using UnityEngine;

public class MusicSR : MonoBehaviour

{

		void Awake ()
		{
				DontDestroyOnLoad (transform.gameObject);
				if (Application.loadedLevel == 3) {
						Destroy (this.gameObject);
				}
		}


		void Start ()
		{
		
		}

		void Update ()
		{
				if (Application.loadedLevel == 3) {
						Destroy (this.gameObject);
				}

		}
}
