/*
 * Base component that holds a pet number, a cooldown and references to three components of a
 * cloned object. Each numbered subclass constructor copies the given prefab with Instantiate,
 * stores the copy in sp, and then calls createKey. createKey must run after sp is set, because it
 * fetches petcontroller, treeTranslate and ChangeSkinPet from that clone.
 */
using UnityEngine;
public class Suporter : MonoBehaviour {
	public int petNumber;
	public int index;
	public float coolDown;
	public petcontroller PC;
	public treeTranslate moveBack;
	public GameObject sp;
	public ChangeSkinPet CSP;
	/// <summary>
	/// GetComponent leaves a field null when the clone lacks that component.
	/// </summary>
	public void createKey(){
		PC = sp.GetComponent<petcontroller > ();
		moveBack = sp.GetComponent<treeTranslate > ();
		CSP = sp.GetComponent<ChangeSkinPet > ();
	}
	public void UpdateCoolDown(){
	}
}
public class Suporter2 : Suporter{
	public Suporter2(GameObject sp){
		petNumber = 2;
		this.sp = Instantiate(sp) as GameObject;
		createKey ();
	}
}
public class Suporter3 : Suporter{
	public Suporter3(GameObject sp){
		petNumber = 3;
		this.sp = Instantiate(sp) as GameObject;
		createKey ();
	}
}
public class Suporter4 : Suporter{
	private Transform target;
	private bool moveAttack;
	public Suporter4(GameObject sp){
		petNumber = 4;
		this.sp = Instantiate(sp) as GameObject;
		// Subclasses 4 and 5 use a 2 second cooldown and 6 uses 4, while 2, 3 and 7 keep the
		// default 0.
		coolDown = 2f;
		moveAttack = false;
		createKey ();
	}
	private ChangeSkinPet changeSkin;
}
public class Suporter5 : Suporter{
	private Transform target;
	public Suporter5(GameObject sp){
		petNumber = 5;
		this.sp = Instantiate(sp) as GameObject;
		coolDown = 2f;
		createKey ();
	}
}
public class Suporter6 : Suporter{
	private Transform target;
	public Suporter6(GameObject sp){
		petNumber = 6;
		this.sp = Instantiate(sp) as GameObject;
		coolDown = 4f;
		createKey ();
	}
}
public class Suporter7 : Suporter{
	public Suporter7(GameObject sp){
		petNumber = 7;
		this.sp = Instantiate(sp) as GameObject;
		createKey ();
	}
}
