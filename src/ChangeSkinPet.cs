/*
 * Drives a pet's skeleton animation, with its skin, run, fly and attack clips, and an Animator
 * flag for invisibility. Update scales the animation to real time and switches between flying and
 * running depending on the x position. ChangeSkinName or ChangeSkinGold choose the skin and set
 * initialSkinName. ChangeSkinAttack and ChangeSkinRun read that name to pick clips, so they depend
 * on a skin having been chosen first. Both start Delay, which resets the skeleton after 0.667
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChangeSkinPet : MonoBehaviour
{
    public GameObject petSkin;
    /// <summary>
    /// Cached in Awake. The skin setters fetch it again if it is still null, in case they run
    /// before Awake.
    /// </summary>
    private SkeletonAnimation skeletonAnimation;
    Animator animator;
    public bool activestatus = true;
    public GameObject status;


    void Awake()
    {
        skeletonAnimation = petSkin.GetComponent<SkeletonAnimation>();
        animator = this.GetComponent<Animator>();
    }

	void Update () {
        // Waits until an animation is assigned, since Contains on null would throw.
        if (skeletonAnimation.AnimationName == null) return;
        string animationName = skeletonAnimation.AnimationName;
        if (Time.timeScale > 0f)
        {
            // This cancels global slow motion for the pet: at timeScale 0.5 the skeleton plays at
            // 2, so clips keep their real-time speed. When paused, the last value stays.
            skeletonAnimation.timeScale = 1f / Time.timeScale;
        }

        // At x < −10 a run clip becomes the shared fly clip. Back at x ≥ −10 the skin's run clip
        // returns. Each switch fires only from the opposite state, so it does not restart every
        // frame.
        if ((this.transform.position.x < -10) && (animationName.Contains("Run"))) ChangeSkinFly();
        else if ((this.transform.position.x >= -10) && (skeletonAnimation.AnimationName == "Fly-Alll")) ChangeSkinRun();
    }

    public void ChangeSkinInvi()
    {
        animator.SetBool("invi", true);
    }
    public void ResetSkinInvi()
    {
        animator.SetBool("invi", false);
    }
    public void ChangeSkinName(int i)
    {
        // Guards calls that arrive before Awake has cached the component.
        if(skeletonAnimation == null)
        {
            skeletonAnimation = petSkin.GetComponent<SkeletonAnimation>();
        }
        switch (i)
        {
            case 1:
                skeletonAnimation.initialSkinName = "Forestworrior";
                // Resets right after changing initialSkinName so the new skin is applied before
                // the run clip is set. A second Reset follows the switch.
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Forestworrior";
                break;
            case 2:
                skeletonAnimation.initialSkinName = "Spartan";
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Spartan";
                break;
            case 3:
                skeletonAnimation.initialSkinName = "Healer";
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Healer";
                break;
            case 4:
                skeletonAnimation.initialSkinName = "Secret";
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Secret";
                break;
            case 5:
                skeletonAnimation.initialSkinName = "CleRic";
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Cleric";
                break;
            case 6:
                skeletonAnimation.initialSkinName = "Witch";
                skeletonAnimation.Reset();
                skeletonAnimation.AnimationName = "Run-Witch";
                break;
            default:
                // An index outside 1–6 leaves the skin untouched and skips the final Reset.
                return;
        }
        skeletonAnimation.Reset();
    }
    public void ChangeSkinGold()
    {
        if (skeletonAnimation == null)
        {
            skeletonAnimation = petSkin.GetComponent<SkeletonAnimation>();
        }
        skeletonAnimation.initialSkinName = "Goldman";
        skeletonAnimation.AnimationName = "Run-Goldman";
        skeletonAnimation.Reset();
    }

    public void ChangeSkinAttack()
    {
        // On an inactive object StartCoroutine would fail, so an inactive pet does nothing.
        if (!gameObject.activeSelf) return;

        // Some skins use track 0 and others track 1. Spartan plays its clip only while running or
        // flying. Goldman and unknown names return without scheduling Delay.
        switch (skeletonAnimation.initialSkinName)
        {
            case "Forestworrior":
                skeletonAnimation.state.SetAnimation(0, "Run-Forestworrior", false);
                break;
            case "Spartan":
                if ((skeletonAnimation.AnimationName == "Run-Spartan") || (skeletonAnimation.AnimationName == "Fly-Alll"))
                {
                    skeletonAnimation.state.SetAnimation(0, "EarnCoin-Spartan2", false);
                }
                break;
            case "Healer":
                skeletonAnimation.state.SetAnimation(0, "Run-Healer", false);
                break;
            case "Secret":
                skeletonAnimation.state.SetAnimation(1, "Attack-Secret", false);
                break;
            case "CleRic":
                skeletonAnimation.state.SetAnimation(1, "Attack-Cleric", false);
                break;
            case "Paladin":
                skeletonAnimation.state.SetAnimation(1, "Attack-Paladin", false);
                break;
            case "Witch":
                skeletonAnimation.state.SetAnimation(1, "Attack-Witch", false);
                break;
            default:
                return;
        }
        StartCoroutine(Delay());
    }

    void ChangeSkinRun()
    {
        switch (skeletonAnimation.initialSkinName)
        {
            case "Forestworrior":
                skeletonAnimation.state.SetAnimation(0, "Run-Forestworrior", true);
                break;
            case "Spartan":
                skeletonAnimation.state.SetAnimation(0, "Run-Spartan", true);
                break;
            case "Healer":
                skeletonAnimation.state.SetAnimation(0, "Run-Healer", true);
                break;
            case "Secret":
                skeletonAnimation.state.SetAnimation(0, "Run-Secret", true);
                break;
            case "CleRic":
                skeletonAnimation.state.SetAnimation(0, "Run-Cleric", true);
                break;
            case "Paladin":
                skeletonAnimation.state.SetAnimation(0, "Run-Paladin", true);
                break;
            case "Witch":
                skeletonAnimation.state.SetAnimation(0, "Run-Witch", true);
                break;
            case "Goldman":
                skeletonAnimation.state.SetAnimation(0, "Run-Goldman", true);
                break;
            default:
                return;
        }
        // Shares the 0.667-second Delay with attacks, so the skeleton is reset shortly after
        // switching back to running.
        StartCoroutine(Delay());
    }

    void ChangeSkinFly()
    {
        skeletonAnimation.state.SetAnimation(0, "Fly-Alll", true);
    }

    /// <summary>
    /// Shows or hides the status object to match the cooldown flag.
    /// </summary>
    public void ChangeSkinCoolDown(bool cooldown)
    {
        if (cooldown)
        {
            status.SetActive(true);
        }
        else
        {
            status.SetActive(false);
        }
    }

    void activecooldown()
    {
        activestatus = true;
    }
    IEnumerator Delay()
    {
        // The 0.667-second wait is timed in scaled time, so slow motion lengthens it and a pause
        // holds it.
        yield return new WaitForSeconds(0.667f);
        skeletonAnimation.Reset();
    }
}
