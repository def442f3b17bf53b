/*
 * Counts the run's score and shows it rounded on a TextMesh. The score is kept in a static field
 * for other code. Scoring starts 2 s after Start, or continues from a saved score when
 * isloadsavescore is 1. It grows each frame in proportion to player.health. Every 2 s a check
 * reports at most one achievement to the Social API. On success it stores an unlock flag and, for
 * score milestones, adds a coin reward to keysu.
 */
using UnityEngine;

public class scoreDisplayer : MonoBehaviour
{
	public TextMesh myText;

	private bool isstartscore;

	public static float score;

	/// <summary>
	/// Must be true for the score to grow; any code can pause scoring by clearing it.
	/// </summary>
	public static bool inthealth = true;

	public float incrementSpeed;

	private float alphaCount;

	private void Start()
	{
		InvokeRepeating("checkstatus", 2f, 2f);
		// Reset on each scene start, then possibly overwritten by the saved score below.
		scoreDisplayer.score = 0f;
		this.myText = GetComponent<TextMesh>();
		Invoke("startscore", 2f);
		if (PlayerPrefs.HasKey("isloadsavescore") && PlayerPrefs.GetInt("isloadsavescore") == 1)
		{
			Debug.Log("save called!");
			scoreDisplayer.score = PlayerPrefs.GetFloat("savescore");
			this.myText.text = string.Empty + Mathf.Round(scoreDisplayer.score);
		}
	}

	private void startscore()
	{
		this.isstartscore = true;
	}

	/// <summary>
	/// Skipped in the editor. The else-if chain reports only the first unmet item per call, with
	/// the tutorial first, so a pending tutorial report holds back every score milestone. A flag is
	/// stored only on success, so a failed report is retried 2 s later. The reward is a tenth of
	/// the milestone, e.g. 2000 gives 200 coins. A score of 4500 with nothing unlocked reports 2K
	/// on one call and 4K on the next.
	/// </summary>
	private void checkstatus()
	{
		if (!Application.isEditor)
		{
			if (PlayerPrefs.HasKey("tutorial") && !PlayerPrefs.HasKey("unlocktutorial"))
			{
				Social.ReportProgress("ACHIEVEMENT_ID_TUTORIAL", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlocktutorial", 1);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock2k") && scoreDisplayer.score >= 2000f)
			{
				// The coin count is read before the report, and the callback writes this value
				// plus the reward.
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_2K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock2k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 200);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock4k") && scoreDisplayer.score >= 4000f)
			{
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_4K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock4k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 400);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock6k") && scoreDisplayer.score >= 6000f)
			{
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_6K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock6k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 600);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock8k") && scoreDisplayer.score >= 8000f)
			{
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_8K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock8k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 800);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock10k") && scoreDisplayer.score >= 10000f)
			{
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_10K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock10k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 1000);
					}
				});
			}
			else if (!PlayerPrefs.HasKey("unlock15k") && scoreDisplayer.score >= 15000f)
			{
				int currencoin = PlayerPrefs.GetInt("keysu");
				Social.ReportProgress("ACHIEVEMENT_ID_15K", 100.0, delegate(bool success)
				{
					if (success)
					{
						PlayerPrefs.SetInt("unlock15k", 1);
						PlayerPrefs.SetInt("keysu", currencoin + 1500);
					}
				});
			}
		}
	}

	private void Update()
	{
		// Eases alphaCount down to about 0.1 while the shop is open and back up to 1 otherwise, by
		// 0.03 per frame.
		if (player.enableshop)
		{
			if (this.alphaCount > 0.1f)
			{
				this.alphaCount -= 0.03f;
			}
		}
		else if (this.alphaCount < 1f)
		{
			this.alphaCount += 0.03f;
		}
		// A negative health stops scoring, and a health of 0 adds nothing.
		if (player.health < 0)
		{
			return;
		}
		if (this.isstartscore && scoreDisplayer.inthealth)
		{
			// For example, incrementSpeed 10 and health 2 add 20 points per second, whatever the
			// frame rate.
			scoreDisplayer.score += this.incrementSpeed * Time.deltaTime * player.health;
			this.myText.text = string.Empty + Mathf.Round(scoreDisplayer.score);
		}
	}
}
