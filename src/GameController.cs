/*
 * Drives a running level. It spawns obstacles from objects on a timer that shortens as the score
 * grows, and once a second it rolls for diamonds, coins, pets and power-ups. On a first play, with
 * no "tutorial" key saved, regular spawning waits while Update walks the player through jump-up,
 * jump-down and tap steps, spawning one set obstacle per step and then pets until "pet4" is saved.
 * Ending the tutorial saves the key and starts the normal spawns. Difficulty values come from
 * config, chosen by the saved "elo", and the scroll speed written to staticSpeed is read by the
 * spawned enemies.
 */
using UnityEngine;
using System.Collections;
using OnePF;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public GameObject[] objects;
    public GameObject[] power;

    private float bestScore;
    public static bool contratulation;

    public GameObject[] xu;
    public GameObject diamonds;
    public float repeatTime = 3;

    float coolDown_coin = 3;
    float coolDown_power = 5;
    float coolDown = 3;
    float timeenemy;

    public GameObject[] pet;

    public static int countEnemy;

    GameObject main;

    public static bool IsStartTutorial;
    public Text tipmes;
    int tutorialStep;
    int startcointopow;
    bool congratimetips;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("tutorialboost"))
        {
            // Coin count at level load, kept only while "tutorialboost" is not saved.
            startcointopow = PlayerPrefs.GetInt("keysu");
        }
    }

    void Start()
    {
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // awake singal tutorial
        if (PlayerPrefs.HasKey("tutorial"))
        {
            IsStartTutorial = false;
        }
        else
        {
            IsStartTutorial = true;
        }

        countEnemy = 0;
        contratulation = false;
        // setting must run before the next line, which reads config.speedY.
        setting();

        staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY, 0);

        if (!IsStartTutorial)
        {
            // createItem runs every second after a 4-second delay, and timeenemy 2 brings the
            // first obstacle about 2 seconds in; during the tutorial both are started by Update
            // instead.
            InvokeRepeating("createItem", 4f, 1f);
            timeenemy = 2;
        }
    }

    IEnumerator tutorstep()
    {
        // Praises the step just passed: step 1 earns WELL DONE only after its obstacle spawned and
        // while player.isLeft is false; otherwise PERFECT appears after a second.
        if (tutorialStep == 0)
        {
            tipmes.text = "GREAT!";
        }
        else if (tutorialStep == 1 && createcreep == 2 && !player.isLeft)
        {
            tipmes.text = "WELL DONE!";
        }
        else
        {
            yield return new WaitForSeconds(1f);
            tipmes.text = "PERFECT!";                
        }
        yield return new WaitForSeconds(1f);
        // After step 1 the tap-to-attack hint stays 2 seconds; other steps wait 1 more second.
        if(tutorialStep==1)
        {
            tipmes.text = "TAP TO ATTACK!";                
            yield return new WaitForSeconds(2f);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }
           
        tipmes.text = string.Empty;
        // Clearing congratimetips lets Update show the next step's prompt and spawn its obstacle.
        tutorialStep++;
        congratimetips = false;
    }

    int tutorialPhase = 0;
    int createcreep;

    /// <summary>
    /// Spawns a tutorial pet every 4 seconds until Update sees "pet4" saved and raises
    /// tutorialPhase to 1.
    /// </summary>
    IEnumerator createtutorialpet()
    {
		while(tutorialPhase < 1)
		{
			Debug.Log("curren tutorialPhase: " + tutorialPhase);
			// Random.Range with ints excludes the top value, so x is -10 to 9; with phase 0 this
			// is always pet[2].
			Instantiate(pet[tutorialPhase + 2], new Vector3(Random.Range(-10, 10), 50f), Quaternion.identity);
			yield return new WaitForSeconds(4f);
		}
    }

    bool blockback;

    void Update()
    {
        // While the tutorial runs, tutorialPhase 0 waits for the pet, 1 ends the tutorial, 2 means it
        // is done.
        if (IsStartTutorial && Time.timeScale != 0)
        {
            if (PlayerPrefs.HasKey("pet4") && tutorialPhase == 0)
            {
                // Phase moves to 1 here, and the next frame ends the tutorial.
                tutorialPhase++;
            }
            else if (tutorialPhase == 1)
            {
                // Saving this key makes the next Start skip the tutorial.
                PlayerPrefs.SetInt("tutorial", 0);
                IsStartTutorial = false;
                InvokeRepeating("createItem", 4f, 1f);
                // The first obstacle then comes after the shortest interval that createNew allows.
                timeenemy = 1f / config.maxenemy;
                tutorialPhase = 2;
                Debug.Log("end tutorial!");
            }
        }
		if (IsStartTutorial && Time.timeScale != 0)
		{
			// Returning to the top position during step 1 before getting down to -15 restarts the
			// lesson at step 0; blockback stops this once the player has been down.
			if (player.posplay == 16 && tutorialStep == 1 && !blockback)
			{
				tutorialStep = 0;
				createcreep = 0;
			}
			if (tutorialStep == 0 && !congratimetips)
			{
				// createcreep makes each step's spawn run once: 0 to 1 at step 0, 1 to 2 at step
				// 1, 2 to 3 at step 2, and 3 to 4 to start the pet coroutine.
				if (createcreep == 0)
				{
					createcreep = 1;
					// Prefab indices 22 to 24, top excluded; step 1 uses 25 to 27 and step 2 uses
					// 33 and 34.
					Instantiate(objects[Random.Range(22,25)]);
				}
				tipmes.text = "TAP TO JUMP UP";
			}
            else if (tutorialStep == 1 && !congratimetips && player.posplay <= -15)
			{
                blockback = true;
				tipmes.text = "TAP TO JUMP DOWN";
				if (createcreep == 1)
				{
					createcreep = 2;
					Instantiate(objects[Random.Range(25,28)]);
				}
			}
			else if (tutorialStep == 2 && !congratimetips)
			{
				if (createcreep == 2)
				{
					createcreep = 3;
					Instantiate(objects[Random.Range(33,35)]);
				}                
			}
			else if (tutorialStep == 3 && !congratimetips)
			{
				if (!congratimetips && tipmes.text != string.Empty)
					tipmes.text = string.Empty;
				if(createcreep == 3)
				{
					createcreep = 4;
					StartCoroutine(createtutorialpet());
				}
			}


			// A tap counts only while the player meets the current step's condition; a counted tap
			// hides the prompts and starts tutorstep.
			if (Input.GetKeyDown(KeyCode.Mouse0))
			{
				if (player.posplay == 16 && tutorialStep == 0)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
                else if (player.posplay <= -15 && tutorialStep == 1 && createcreep == 2)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
				else if (tutorialStep == 2 && createcreep == 3)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
				
			}
		}
        // During the tutorial timeenemy starts at 0 and neither test passes at exactly 0, so no
        // regular obstacles spawn until it is set.
        if (timeenemy > 0)
        {
            timeenemy -= Time.deltaTime;
        }
        // createNew resets the timer, so it runs once per interval.
        if (timeenemy < 0)
        {
            createNew();
        }
    }

    void createItem()
    {
        if (player.health <= 0)
        {
            return;
        }

        // Both cooldowns drop by one per call, which is once per second.
        coolDown_coin--;
        coolDown_power--;
        // The int overload gives 0 to 59; rolls of 40 to 59 spawn nothing.
        float roll = Random.Range(0, 60);
        // Rolls 0 to 9 then need a 5 percent draw, about one diamond per 120 calls; a roll of 10
        // to 19 while the coin cooldown runs falls through to the pet branch, so roll 15 with
        // coolDown_coin 2 gives a 20 percent pet chance.
        if (roll < 10f)
        {
            if (Random.Range(0, 100) < 5)
            {
                Instantiate(diamonds, new Vector3(Random.Range(-10, 10), 50f, 0), Quaternion.identity);
            }
        }
        else if (roll < 20f && coolDown_coin <= 0)
        {
            if (Random.Range(0, 100) < 100)
            {              
                Instantiate(xu[Random.Range(0, xu.Length)]);
                // Reset to coolDown (3), so coins come at most every third call.
                coolDown_coin = coolDown;
            }
        }
        else if (roll < 30)
        {
            if (Random.Range(0, 100) < 20)
            {
                createPet();
            }
        }
        else if (roll < 40f && coolDown_power <= 0)
        {
            // Power-ups spawn only while the hero is in its normal state, and the cooldown resets
            // only when one spawns.
            if (player.stateHero == player.StateHero.normal)
            {
                if (Random.Range(0, 100) < 15)
                {
                    Instantiate(power[Random.Range(0, power.Length)], new Vector3(Random.Range(-10, 10), 70f, 0), Quaternion.identity);
                    coolDown_power = 5f;
                }
            }
        }
    }

    void createPet()
    {
        // Draws pet 2 to 6 and maps it to pet[0] to pet[4]; an unsaved draw recurses with a new
        // draw, so the method returns only once it draws a saved pet key.
        int petNumber = Random.Range(2, 7);
        if (PlayerPrefs.HasKey("pet" + petNumber))
        {
            Instantiate(pet[petNumber - 2], new Vector3(Random.Range(-10, 10), 50f), Quaternion.identity);
        }
        else
        {
            createPet();
        }
    }

    void setting()
    {
        // A missing "elo" key reads as 0, which selects elo1.
        if (PlayerPrefs.GetInt("elo") < 5000)
        {
            config.elo1();
        }
        else if (PlayerPrefs.GetInt("elo") < 20000)
        {
            config.elo2();
        }
        else
        {
            config.elo3();
        }
    }

    void createNew()
    {
        if (Time.timeScale == 1)
        {
            // Speed grows with the score: with speedY 20, accel 5 and score 2000, score/1000 is 2
            // and the scroll is (0, -30, 0).
            staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY - scoreDisplayer.score / 1000 * config.accel, 0);
        }
        else if (Time.timeScale > 1)
        {
            // Above normal time scale the scroll is fixed at -30; below 1, as when paused, it
            // keeps its last value.
            staticSpeed.scrollingSpeed = new Vector3(0, -30, 0);
        }
        // The wait is 1 over the current spawn rate, and it is never allowed below 1/maxenemy.
        timeenemy = 1/(config.enemypersecond + scoreDisplayer.score / 1000 * config.acelenemy);
		if (timeenemy < 1/config.maxenemy)
			timeenemy = 1/config.maxenemy;
        // The timer is reset before this check, so it keeps cycling after death without spawning
        // anything.
        if (player.health <= 0)
        {
            return;
        }
        // The obstacle pool widens with the score: indices 0 to 36, then 0 to 38, then 0 to 44.
        if (scoreDisplayer.score < 1000f)
        {
            Instantiate(objects[Random.Range(0, 37)]);
        }
        else if (scoreDisplayer.score < 4000f)
        {
            Instantiate(objects[Random.Range(0, 39)]);
        }
        else
        {
            Instantiate(objects[Random.Range(0, 45)]);
        }
    }
}
