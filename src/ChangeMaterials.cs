/*
 * At start, puts one texture on all three materials according to SwipeSimpleCS.bikeType:
 * textures[0], [1] or [2] for types 1, 2 or 3. Any other value leaves the materials as they are.
 */
using UnityEngine;

public class ChangeMaterials : MonoBehaviour {
	
	public Material[] materials;
	public Texture[] textures;

	
	// Use this for initialization
	void Start () {
		if (SwipeSimpleCS.bikeType == 1) {		
			materials [0].mainTexture = textures[0];
			materials [1].mainTexture = textures[0];
			materials [2].mainTexture = textures[0];
		} else if (SwipeSimpleCS.bikeType == 2) {
			materials [0].mainTexture = textures [1];
			materials [1].mainTexture = textures [1];
			materials [2].mainTexture = textures [1];
		} else if (SwipeSimpleCS.bikeType == 3) {
			materials [0].mainTexture = textures [2];
			materials [1].mainTexture = textures [2];
			materials [2].mainTexture = textures [2];
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
