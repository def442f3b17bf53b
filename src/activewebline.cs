using UnityEngine;

public class activewebline : MonoBehaviour {
	public Transform target;
	
	public float speed = 40;
	
	void  Start ()
	{
		
	}
	void Update()
	{
		// Starts a new half-second move of 13 units every frame, so the moves overlap.
		iTween.MoveBy(this.gameObject,iTween.Hash("x",13,"time",0.5f));
	}
}
