using UnityEngine;

public class activewebline : MonoBehaviour {
	public Transform target;
	
	public float speed = 40;
	
	void  Start ()
	{
		// One half-second move of 13 units.
		iTween.MoveBy(this.gameObject,iTween.Hash("x",13,"time",0.5f));
	}
	void Update()
	{
	}
}
