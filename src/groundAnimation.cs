using UnityEngine;

/// <summary>
/// Scrolls the ground; moving up by 136 once below -68 wraps it seamlessly for tiles 136 units
/// tall.
/// </summary>
public class groundAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(staticSpeed.scrollingSpeed*Time.deltaTime);

		if(this.transform.position.y <-68){
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y+136,this.transform.position.z);
		}
	}
}
