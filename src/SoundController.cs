/*
 * Plays game sounds from AudioSource arrays set in the Inspector, chosen by hero power state,
 * contact code or a substring of an enemy name. Every play method first reads the PlayerPrefs int
 * isturnOnSound and does nothing when it is 0, which is also what GetInt returns for a key never
 * saved, so sound stays off until some code stores a nonzero value. The three enemy methods share
 * one name-to-index table from 0 to 22, so the Start, Attack and Die arrays must keep the same
 * enemy order. Start copies the button source into a static so the static button method can play
 * it without an instance.
 */
using System;
using UnityEngine;

public class SoundController : MonoBehaviour
{
	/// <summary>
	/// Indexed by the enemy-name table: Archer is 0, Fire Mage1 to 3 are 1 to 3, and so on through
	/// Pirate3 at 22.
	/// </summary>
	public AudioSource[] SoundEnemyStart;

	/// <summary>
	/// Same index order as SoundEnemyStart; the pet's attack uses petattack instead.
	/// </summary>
	public AudioSource[] SoundEnemyAttack;

	public AudioSource[] SoundEnemyDie;

	/// <summary>
	/// createSoundTattle picks a random entry from indices 0 to 5, so at least six sources are
	/// needed.
	/// </summary>
	public AudioSource[] tattle;

	/// <summary>
	/// Played at a random index from 0 to 2.
	/// </summary>
	public AudioSource[] PlayerDie;

	public AudioSource[] PlayerJump;

	public AudioSource[] PetJump;

	/// <summary>
	/// Played at a random index from 0 to 2 for contact code 6.
	/// </summary>
	public AudioSource[] SoundCage;

	/// <summary>
	/// Indexed directly by the contact code, except that code 14 also plays index 10.
	/// </summary>
	public AudioSource[] SoundEnemyContact;

	/// <summary>
	/// One entry per power state at indices 0 to 4: power, invisibleHero, goldMonster, bigMonster,
	/// magicLight.
	/// </summary>
	public AudioSource[] powerSound;

	public AudioSource[] powerEnable;

	/// <summary>
	/// Three entries only: power 0, goldMonster 1, magicLight 2.
	/// </summary>
	public AudioSource[] powerDisable;

	public AudioSource audioButton;

	public AudioSource petattack;

	/// <summary>
	/// Set from audioButton in Start, so createSoundButton needs some instance's Start to have run
	/// first.
	/// </summary>
	public static AudioSource buttonsound;

	private void Start()
	{
		SoundController.buttonsound = this.audioButton;
	}

	public void createSoundPowerDisable(player.StateHero stateHero)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Passing normal stops every powerSound source and, since normal has no case in
		// createSoundPower, starts none, so the ending power's sound is silenced before its
		// disable cue.
		this.createSoundPower(player.StateHero.normal);
		// The isPlaying checks keep a repeated call from restarting a cue in progress;
		// invisibleHero, bigMonster and other states get no disable cue.
		switch (stateHero)
		{
		case player.StateHero.power:
			if (!this.powerDisable[0].isPlaying)
			{
				this.powerDisable[0].Play();
			}
			break;
		case player.StateHero.goldMonster:
			if (!this.powerDisable[1].isPlaying)
			{
				this.powerDisable[1].Play();
			}
			break;
		case player.StateHero.magicLight:
			if (!this.powerDisable[2].isPlaying)
			{
				this.powerDisable[2].Play();
			}
			break;
		}
	}

	public void createSoundPower(player.StateHero stateHero)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Stopping all power sounds first means at most one plays after this call.
		foreach (AudioSource audioSource in this.powerSound)
		{
			audioSource.Stop();
		}
		// States with no case, such as normal, leave every power sound stopped.
		switch (stateHero)
		{
		case player.StateHero.power:
			this.powerSound[0].Play();
			break;
		case player.StateHero.invisibleHero:
			this.powerSound[1].Play();
			break;
		case player.StateHero.goldMonster:
			this.powerSound[2].Play();
			break;
		case player.StateHero.bigMonster:
			this.powerSound[3].Play();
			break;
		case player.StateHero.magicLight:
			this.powerSound[4].Play();
			break;
		}
	}

	public void createSoundPowerEnable(player.StateHero stateHero)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Nothing is stopped first here, so enable cues can overlap each other and the power
		// sounds.
		switch (stateHero)
		{
		case player.StateHero.power:
			this.powerEnable[0].Play();
			break;
		case player.StateHero.invisibleHero:
			this.powerEnable[1].Play();
			break;
		case player.StateHero.goldMonster:
			this.powerEnable[2].Play();
			break;
		case player.StateHero.bigMonster:
			this.powerEnable[3].Play();
			break;
		case player.StateHero.magicLight:
			this.powerEnable[4].Play();
			break;
		}
	}

	public static void createSoundButton()
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		SoundController.buttonsound.Play();
	}

	public void createSoundContact(int eff)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Code 6 picks a random cage sound, 13 plays a player death sound, 14 maps to contact
		// index 10, and any other code is the index itself, e.g. code 3 plays
		// SoundEnemyContact[3].
		if (eff == 6)
		{
			this.SoundCage[UnityEngine.Random.Range(0, 3)].Play();
		}
		else if (eff == 13)
		{
			this.createSoundPlayerDie();
		}
		else if (eff == 14)
		{
			this.SoundEnemyContact[10].Play();
		}
		else
		{
			this.SoundEnemyContact[eff].Play();
		}
	}

	public void createSoundPlayerDie()
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Random.Range with int arguments excludes the upper bound, so this picks 0, 1 or 2.
		this.PlayerDie[UnityEngine.Random.Range(0, 3)].Play();
	}

	public void createSoundPlayerJump()
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		this.PlayerJump[UnityEngine.Random.Range(0, 3)].Play();
	}

	public void createSoundTattle()
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Same exclusive upper bound, so this picks 0 to 5.
		this.tattle[UnityEngine.Random.Range(0, 6)].Play();
	}

	public void createSoundAttack(string name)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// The first substring match from top to bottom wins; a name matching none of these plays
		// nothing.
		if (name.Contains("Archer"))
		{
			this.SoundEnemyAttack[0].Play();
		}
		else if (name.Contains("pet4"))
		{
			this.petattack.Play();
		}
		else if (name.Contains("Fire Mage1"))
		{
			this.SoundEnemyAttack[1].Play();
		}
		else if (name.Contains("Fire Mage2"))
		{
			this.SoundEnemyAttack[2].Play();
		}
		else if (name.Contains("Fire Mage3"))
		{
			this.SoundEnemyAttack[3].Play();
		}
		else if (name.Contains("Necromancer1"))
		{
			this.SoundEnemyAttack[4].Play();
		}
		else if (name.Contains("Necromancer2"))
		{
			this.SoundEnemyAttack[5].Play();
		}
		else if (name.Contains("Sumoner1"))
		{
			this.SoundEnemyAttack[6].Play();
		}
		else if (name.Contains("Sumoner2"))
		{
			this.SoundEnemyAttack[7].Play();
		}
		else if (name.Contains("Dwarf1"))
		{
			this.SoundEnemyAttack[8].Play();
		}
		else if (name.Contains("Dwarf2"))
		{
			this.SoundEnemyAttack[9].Play();
		}
		else if (name.Contains("Dwarf3"))
		{
			this.SoundEnemyAttack[10].Play();
		}
		else if (name.Contains("Knight1"))
		{
			this.SoundEnemyAttack[11].Play();
		}
		else if (name.Contains("Knight2"))
		{
			this.SoundEnemyAttack[12].Play();
		}
		else if (name.Contains("Knight3"))
		{
			this.SoundEnemyAttack[13].Play();
		}
		else if (name.Contains("Ninja1"))
		{
			this.SoundEnemyAttack[14].Play();
		}
		else if (name.Contains("Ninja2"))
		{
			this.SoundEnemyAttack[15].Play();
		}
		else if (name.Contains("Ninja3"))
		{
			this.SoundEnemyAttack[16].Play();
		}
		else if (name.Contains("Peasant1"))
		{
			this.SoundEnemyAttack[17].Play();
		}
		else if (name.Contains("Peasant2"))
		{
			this.SoundEnemyAttack[18].Play();
		}
		else if (name.Contains("Peasant3"))
		{
			this.SoundEnemyAttack[19].Play();
		}
		else if (name.Contains("Pirate1"))
		{
			this.SoundEnemyAttack[20].Play();
		}
		else if (name.Contains("Pirate2"))
		{
			this.SoundEnemyAttack[21].Play();
		}
		else if (name.Contains("Pirate3"))
		{
			this.SoundEnemyAttack[22].Play();
		}
	}

	public void createSoundStart(string name)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Same name table as createSoundAttack without the pet entry; unmatched names play
		// nothing.
		if (name.Contains("Archer"))
		{
			this.SoundEnemyStart[0].Play();
		}
		else if (name.Contains("Fire Mage1"))
		{
			this.SoundEnemyStart[1].Play();
		}
		else if (name.Contains("Fire Mage2"))
		{
			this.SoundEnemyStart[2].Play();
		}
		else if (name.Contains("Fire Mage3"))
		{
			this.SoundEnemyStart[3].Play();
		}
		else if (name.Contains("Necromancer1"))
		{
			this.SoundEnemyStart[4].Play();
		}
		else if (name.Contains("Necromancer2"))
		{
			this.SoundEnemyStart[5].Play();
		}
		else if (name.Contains("Sumoner1"))
		{
			this.SoundEnemyStart[6].Play();
		}
		else if (name.Contains("Sumoner2"))
		{
			this.SoundEnemyStart[7].Play();
		}
		else if (name.Contains("Dwarf1"))
		{
			this.SoundEnemyStart[8].Play();
		}
		else if (name.Contains("Dwarf2"))
		{
			this.SoundEnemyStart[9].Play();
		}
		else if (name.Contains("Dwarf3"))
		{
			this.SoundEnemyStart[10].Play();
		}
		else if (name.Contains("Knight1"))
		{
			this.SoundEnemyStart[11].Play();
		}
		else if (name.Contains("Knight2"))
		{
			this.SoundEnemyStart[12].Play();
		}
		else if (name.Contains("Knight3"))
		{
			this.SoundEnemyStart[13].Play();
		}
		else if (name.Contains("Ninja1"))
		{
			this.SoundEnemyStart[14].Play();
		}
		else if (name.Contains("Ninja2"))
		{
			this.SoundEnemyStart[15].Play();
		}
		else if (name.Contains("Ninja3"))
		{
			this.SoundEnemyStart[16].Play();
		}
		else if (name.Contains("Peasant1"))
		{
			this.SoundEnemyStart[17].Play();
		}
		else if (name.Contains("Peasant2"))
		{
			this.SoundEnemyStart[18].Play();
		}
		else if (name.Contains("Peasant3"))
		{
			this.SoundEnemyStart[19].Play();
		}
		else if (name.Contains("Pirate1"))
		{
			this.SoundEnemyStart[20].Play();
		}
		else if (name.Contains("Pirate2"))
		{
			this.SoundEnemyStart[21].Play();
		}
		else if (name.Contains("Pirate3"))
		{
			this.SoundEnemyStart[22].Play();
		}
	}

	public void createSoundEnemyDie(string name)
	{
		if (PlayerPrefs.GetInt("isturnOnSound") == 0)
		{
			return;
		}
		// Same name table again, played from SoundEnemyDie.
		if (name.Contains("Archer"))
		{
			this.SoundEnemyDie[0].Play();
		}
		else if (name.Contains("Fire Mage1"))
		{
			this.SoundEnemyDie[1].Play();
		}
		else if (name.Contains("Fire Mage2"))
		{
			this.SoundEnemyDie[2].Play();
		}
		else if (name.Contains("Fire Mage3"))
		{
			this.SoundEnemyDie[3].Play();
		}
		else if (name.Contains("Necromancer1"))
		{
			this.SoundEnemyDie[4].Play();
		}
		else if (name.Contains("Necromancer2"))
		{
			this.SoundEnemyDie[5].Play();
		}
		else if (name.Contains("Sumoner1"))
		{
			this.SoundEnemyDie[6].Play();
		}
		else if (name.Contains("Sumoner2"))
		{
			this.SoundEnemyDie[7].Play();
		}
		else if (name.Contains("Dwarf1"))
		{
			this.SoundEnemyDie[8].Play();
		}
		else if (name.Contains("Dwarf2"))
		{
			this.SoundEnemyDie[9].Play();
		}
		else if (name.Contains("Dwarf3"))
		{
			this.SoundEnemyDie[10].Play();
		}
		else if (name.Contains("Knight1"))
		{
			this.SoundEnemyDie[11].Play();
		}
		else if (name.Contains("Knight2"))
		{
			this.SoundEnemyDie[12].Play();
		}
		else if (name.Contains("Knight3"))
		{
			this.SoundEnemyDie[13].Play();
		}
		else if (name.Contains("Ninja1"))
		{
			this.SoundEnemyDie[14].Play();
		}
		else if (name.Contains("Ninja2"))
		{
			this.SoundEnemyDie[15].Play();
		}
		else if (name.Contains("Ninja3"))
		{
			this.SoundEnemyDie[16].Play();
		}
		else if (name.Contains("Peasant1"))
		{
			this.SoundEnemyDie[17].Play();
		}
		else if (name.Contains("Peasant2"))
		{
			this.SoundEnemyDie[18].Play();
		}
		else if (name.Contains("Peasant3"))
		{
			this.SoundEnemyDie[19].Play();
		}
		else if (name.Contains("Pirate1"))
		{
			this.SoundEnemyDie[20].Play();
		}
		else if (name.Contains("Pirate2"))
		{
			this.SoundEnemyDie[21].Play();
		}
		else if (name.Contains("Pirate3"))
		{
			this.SoundEnemyDie[22].Play();
		}
	}
}
