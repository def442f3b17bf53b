using UnityEngine;

/// <summary>
/// Marks an enemy as chased by a pet's projectile; AttackEnemy removes it when the projectile ends.
/// </summary>
public class target : MonoBehaviour {
}
