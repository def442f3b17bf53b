/*
 * Sets thisMat's main texture by id: 0 bird, 1 shuriken, 2 squirrel; id 3 or any other id leaves
 * the texture as it was.
 */
using UnityEngine;

public class powerDisplayer : MonoBehaviour {
	public Texture bird;
	public Texture shuriken;
	public Texture squirrel;

	public static int powerCount;
	public Material powerDisplayerMaterial;
	public Material thisMat;
	public Renderer firstRenderer;
	public Renderer secondRenderer;
	public Renderer thirdRenderer;
	public void setTextureBasedOnID (int id) {
		switch (id) {
		case 0:
			thisMat.mainTexture = bird;
			break;
		case 1:
			thisMat.mainTexture = shuriken;
			break;
		case 2:
			thisMat.mainTexture = squirrel;
			break;
		case 3:
			break;
		}
	}
	void Start () {
	
	}
	void UpdateKill () {
	
	}
}
