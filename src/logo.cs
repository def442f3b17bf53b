/*
 * Shows a full-screen splash texture whose alpha doubles each frame, then loads levelId after two
 * seconds or on a left click.
 */
using UnityEngine;

public class logo : MonoBehaviour 
{
	public float speed = 0;
	public int levelId = 1;
	// Use this for initialization
	void Start () 
	{
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		Invoke("loadLevel", 2);
	}
	
	void loadLevel()
	{
		Application.LoadLevel(levelId);
	}
	void Update () 
	{
		guiTexture.color = new Color(1,1,1,speed);
		speed += speed;
		if (Input.GetKeyDown(KeyCode.Mouse0)) {
			Application.LoadLevel(levelId);
		}
	}
}
