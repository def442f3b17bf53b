using UnityEngine;

public class diamoneff : MonoBehaviour
{
	
		// Use this for initialization
		public GameObject eff;
		void Start ()
		{
	
		}
		/// <summary>
		/// Spawns the effect wherever this object is destroyed and removes it after one second.
		/// </summary>
		void OnDestroy(){
				
				GameObject effect= Instantiate (eff, this.transform.position, Quaternion.identity)as GameObject;
				Destroy (effect, 1f);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
