using UnityEngine;

public class changeBrige : MonoBehaviour
{
	
		int char_index;
		public Texture[] textures;
		// Use this for initialization
		void Start ()
		{
				// An unset CHAR_INDEX reads as 0; the value must be a valid index into textures.
				char_index = PlayerPrefs.GetInt ("CHAR_INDEX");
				this.renderer.material.mainTexture = textures [char_index];
				enabled = false;
		}
	
		void OnBecameInvisible ()
		{
	
				Destroy (this.gameObject);
		}

		// Update is called once per frame
		void Update ()
		{

		}
}
