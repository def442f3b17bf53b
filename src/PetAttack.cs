using UnityEngine;

/// <summary>
/// Off until the player turns it on for a pet's attack or coin pick-up. While on, petcontroller
/// lets enemy hits pass. It plays the pet's attack and turns itself off when the attack is over.
/// </summary>
public class PetAttack : MonoBehaviour {
	// Length of one attack, the same as ChangeSkinPet's Delay.
	public float attackTime = 0.667f;

	void OnEnable () {
		GetComponent<ChangeSkinPet>().ChangeSkinAttack();
		Invoke("endattack", attackTime);
	}

	void endattack () {
		enabled = false;
	}
}
