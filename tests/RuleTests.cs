/*
 * Covers edge cases that the job tests leave out: refused prefs types and missing keys, a purchase
 * one short of the price, the cap on open levels, a hit too slow to lose, the time limit, and the
 * jump that blocks flips. Each test uses the same GameTest launch and commands.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on and that a job's test does not take.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Player_prefs_helper_refuses_other_types_and_missing_keys()
    {
        // The helper saves int, float and string values only, so a double throws.
        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Save("double", 0.5));
        Assert.Throws<PlayerPrefsException>(() => PlayerPrefsHelper.Load("missing", typeof(int)));
    }

    [Fact]
    public void Buy_with_too_small_a_balance_does_nothing()
    {
        // One below the second board's price of 10000.
        Launch(("Score", 9999));
        string view = Run("SelectBoard_Action", "Action_Right", "Action_Buy");
        Assert.Contains("Balance: 9999", view);
        Assert.Contains("Action_Buy", view);
        Assert.Equal(1, PlayerPrefs.GetInt("Access Board Count"));
    }

    [Fact]
    public void Open_next_opens_no_level_past_the_tenth()
    {
        Launch(("Is Tutorial Showed", 1), ("Access Level Count", 10));
        Run("Start_Action", "OpenNext_Action");
        // Ten levels are already open, so the count stays at ten.
        Assert.Equal(10, PlayerPrefs.GetInt("Access Level Count"));
    }

    [Fact]
    public void A_hit_below_the_crash_speed_only_stops_the_rider()
    {
        Launch(("Is Tutorial Showed", 1));
        Run("Start_Action", "Level1_Action");
        GameObject character = GameObject.Find("Character");
        character.GetComponent<Rigidbody>().velocity = new Vector3(2, 4, -5);
        // A collider on a new "Bench" object is sent straight into the rider's trigger handler,
        // with no physics run.
        character.SendMessage("OnTriggerEnter", new GameObject("Bench").AddComponent<Collider>());

        Assert.DoesNotContain("Lose canvas", Run("wait 1"));
        Assert.Equal(0, character.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void Running_out_of_time_loses_the_level()
    {
        Launch(("Is Tutorial Showed", 1));
        // Level 1 allows 91 seconds: at 90.9 s the level is still going and at 91.1 s it is lost.
        // Once the level restarts a second later, the lose canvas is gone.
        Assert.DoesNotContain("Lose canvas", Run("Start_Action", "Level1_Action", "wait 90.9"));
        Assert.Contains("Lose canvas", Run("wait 0.2"));
        Assert.DoesNotContain("Lose canvas", Run("wait 1.1"));
    }

    [Fact]
    public void A_jump_blocks_flips_until_the_board_has_left_the_ground_and_landed()
    {
        Launch(("Is Tutorial Showed", 1));
        Run("Start_Action", "Level1_Action", "Jump", "ForwardFlip");
        // A flip straight after a jump is refused, and it is still refused after one trip through
        // the air.
        Assert.False(CharacterColliderController.IsForwardFlip);
        Run("air", "wait 1", "air", "ForwardFlip");
        Assert.False(CharacterColliderController.IsForwardFlip);
        Run("ground", "ForwardFlip", "ForwardFlipOff");
        // After landing, a flip can be made and released, and the jump flag is clear.
        Assert.False(Data_Game.Anim.GetBool("IsJump"));
    }
}
