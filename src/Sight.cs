/*
 * Passes trigger contacts to the linked player by the other collider's tag: tags containing enemy1
 * or enemy2 go to the matching check method, and coins are ignored.
 */
using UnityEngine;
using System;

public class Sight : MonoBehaviour
{
	public player main;

	private void Start ()
	{
	}

	private void Update ()
	{
	}

	private void OnTriggerEnter (Collider c)
	{
		if (c.tag.Contains("enemy1"))
		{
			this.main.CheckAttackEnemy1(c.gameObject);
		}
		else if (c.tag.Contains("enemy2"))
		{
			this.main.CheckAttackEnemy2(c.gameObject);
		}
		else if (c.tag.Contains("coins"))
		{
		}
	}
}
