/*
 * Drives the game through GameTest as a player would, one test per job: each test starts from its
 * own saved progress with Launch, types commands with Run and checks the text view it gets back.
 * The tests also read the game's statics, PlayerPrefs and object rotations directly. Calling
 * Launch again within one test reopens the game on the prefs already written, so progress carries
 * across. Timings come from "wait" commands, and several checks bracket a moment between two
 * waits.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, typed into the example as a player would.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Saved once, this skips the tutorial, so Start_Action leads to level select.
    /// </summary>
    static readonly (string, int) TutorialShown = ("Is Tutorial Showed", 1);

    /// <summary>
    /// Finds the object by name each time, so it reads the rotation of the object as it stands
    /// after the last command.
    /// </summary>
    static Quaternion Turn(string name)
    {
        return GameObject.Find(name).transform.rotation;
    }

    [Fact]
    public void Launch_loads_the_progress_and_saves_the_defaults_of_missing_keys()
    {
        // Only two keys are saved, so the other keys are missing when the game launches.
        Launch(("Score", 700), ("Access Board Count", 2));
        Assert.Equal(700, CommonData.score);
        Assert.Equal(2, CommonData.accessedBoardsCount);
        // The -1 fallbacks would come back if the keys were absent, so getting 0 proves the
        // defaults were written, not merely assumed.
        Assert.Equal(1, PlayerPrefs.GetInt("Access Level Count"));
        Assert.Equal(0, PlayerPrefs.GetInt("Selected Board", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("Is Tutorial Showed", -1));
    }

    [Fact]
    public void Play_opens_the_tutorial_until_it_was_finished_then_select_level()
    {
        Launch();
        Assert.StartsWith("[Tutorial]", Run("Start_Action"));
        // The second Launch keeps the first launch's prefs and adds the tutorial flag.
        Launch(TutorialShown);
        Assert.StartsWith("[SelectLevel]", Run("Start_Action"));
    }

    [Fact]
    public void Back_key_on_start_quits()
    {
        Launch();
        Assert.Equal("(the game has quit)", Run("Escape"));
    }

    [Fact]
    public void Ad_service_starts_with_the_game()
    {
        // The statics outlive each test, so the flag is cleared first and only this launch can set
        // it.
        Advertisement.isInitialized = false;
        Launch();
        Assert.True(Advertisement.isInitialized);
    }

    [Fact]
    public void Tutorial_hints_close_with_ok_and_hint_two_stops_time_past_the_mark_in_the_air()
    {
        Launch();
        Assert.DoesNotContain("Hint 1", Run("Start_Action", "TutorialOk1"));
        // The second hint holds back through "x 19" and shows only at "x 20", so the mark lies
        // between those two values.
        Assert.DoesNotContain("Hint 2", Run("air", "wait 1", "air", "x 19"));
        Assert.Contains("Hint 2", Run("x 20"));
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("Hint 2", Run("TutorialOk2"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Tutorial_shows_drive_buttons_on_the_ground_and_turns_the_board_only_in_the_air()
    {
        Launch();
        string view = Run("Start_Action", "TutorialOk1");
        Assert.Contains("Gas", view);
        Assert.DoesNotContain("ForwardFlip", view);
        // Before any jump the board still has its starting rotation.
        Assert.Equal(Quaternion.identity, Turn("HowerboardCOM"));

        view = Run("air", "wait 1", "air", "ForwardFlip", "wait 0.5");
        Assert.DoesNotContain("Gas", view);
        Assert.NotEqual(Quaternion.identity, Turn("Sedan"));

        // Whatever turn the board has when it lands must stay unchanged for half a second on the
        // ground.
        Quaternion landed = Turn("Sedan");
        Run("ground", "wait 0.5");
        Assert.Equal(landed, Turn("Sedan"));
    }

    [Fact]
    public void Landing_after_hint_two_finishes_the_tutorial_for_good()
    {
        Launch();
        string view = Run("Start_Action", "TutorialOk1", "air", "wait 1", "air", "x 20", "TutorialOk2", "ground");
        Assert.Contains("Finish canvas", view);
        // Finishing the tutorial leads to level select and saves the tutorial flag, so later plays
        // skip it.
        Assert.StartsWith("[SelectLevel]", Run("TutorialStartFinish"));
        Assert.Equal(1, PlayerPrefs.GetInt("Is Tutorial Showed"));
    }

    [Fact]
    public void Tutorial_restarts_after_a_crash_or_a_head_hit_and_back_opens_select_level()
    {
        Launch();
        Assert.Contains("Hint 1", Run("Start_Action", "TutorialOk1", "crash"));
        // Each restart brings back the first hint, which has to be closed again.
        Assert.Contains("Hint 1", Run("TutorialOk1", "head"));
        Assert.StartsWith("[SelectLevel]", Run("Escape"));
    }

    [Fact]
    public void Select_level_opens_the_opened_levels_only_and_goes_back_to_start()
    {
        // With three levels open, level 3 is playable and level 4 is shown as locked.
        Launch(TutorialShown, ("Access Level Count", 3));
        string view = Run("Start_Action");
        Assert.Contains("Level_3_Action |", view);
        Assert.Contains("Level_4_Action (locked)", view);
        // Choosing a locked level leaves the player on level select.
        Assert.Contains("[SelectLevel]", Run("Level_4_Action"));
        Assert.Contains("Score needed: 150", Run("Level_3_Action"));

        // Escape leaves level 3 for the start screen, so Back_Action is tried from a fresh level
        // select.
        Assert.StartsWith("[Start]", Run("Escape", "Start_Action", "Back_Action"));
        Assert.StartsWith("[Start]", Run("Start_Action", "Escape"));
    }

    [Fact]
    public void Open_next_opens_one_more_level_after_a_rewarded_video()
    {
        Launch(TutorialShown);
        // The count goes from the default of one open level to two.
        Assert.Contains("Level_2_Action |", Run("Start_Action", "OpenNext_Action"));
        Assert.Equal(2, PlayerPrefs.GetInt("Access Level Count"));
    }

    [Fact]
    public void Select_board_shows_the_saved_board_and_browses_round_with_prices()
    {
        Launch(("Score", 300));
        string view = Run("SelectBoard_Action");
        // Board indexes count from 0 and boards are shown from 1, so saved board 0 appears as
        // "Board 1".
        Assert.Contains("Board 1 |", view);
        Assert.Contains("Balance: 300", view);
        Assert.Contains("Action_Next", view);

        // Going left from the first board wraps round to Board 3, which is not owned, so Buy with
        // its price replaces Next.
        view = Run("Action_Left");
        Assert.Contains("Board 3", view);
        Assert.Contains("Action_Buy | Price: $ 25000", view);
        Assert.DoesNotContain("Action_Next", view);

        // Going right from the last board wraps back to the first.
        Assert.Contains("Board 1 |", Run("Action_Right"));
    }

    [Fact]
    public void Buy_spends_the_balance_on_the_board()
    {
        Launch(("Score", 10500));
        string view = Run("SelectBoard_Action", "Action_Right", "Action_Buy");
        // 10500 minus a balance of 500 puts the second board's price at 10000.
        Assert.Contains("Balance: 500", view);
        Assert.Contains("Action_Next", view);
        Assert.Equal(2, PlayerPrefs.GetInt("Access Board Count"));
    }

    [Fact]
    public void Get_money_adds_1000_after_a_rewarded_video()
    {
        Launch(("Score", 50));
        Assert.Contains("Balance: 1050", Run("SelectBoard_Action", "Action_GetMoney"));
        Assert.Equal(1050, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void Next_saves_the_chosen_board_and_back_opens_start()
    {
        Launch(("Access Board Count", 2));
        // The tutorial has not been shown, so Next leads into it. The saved index 1 is the board
        // shown as "Board 2".
        Assert.StartsWith("[Tutorial]", Run("SelectBoard_Action", "Action_Right", "Action_Next"));
        Assert.Equal(1, PlayerPrefs.GetInt("Selected Board"));
        // The first Escape leaves the tutorial for level select and the second goes on to the
        // start screen.
        Assert.StartsWith("[Start]", Run("Escape", "Escape", "SelectBoard_Action", "Escape"));
    }

    [Fact]
    public void Level_starts_with_its_goal_time_place_board_and_large_ad()
    {
        Launch(TutorialShown, ("Access Board Count", 3), ("Selected Board", 2));
        Run("Start_Action");
        // The console is captured because the ad is only printed to it, and it is given back
        // before the asserts.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        string view = Run("Level1_Action");
        Console.SetOut(console);

        Assert.Contains("Ad shown: video", output.ToString());
        // Saved board index 2 shows as "Board 3".
        Assert.Contains("Board 3", view);
        Assert.Contains("Score needed: 100", view);
        Assert.Contains("rider at (-45.0, 1.4, 180.0)", view);
        Assert.Equal(91, Data_Game.TimeNeed);
    }

    [Fact]
    public void Game_turns_the_board_only_in_the_air_and_tricks_score_faster()
    {
        Launch(TutorialShown);
        Run("Start_Action", "Level1_Action", "RightRotation", "wait 1");
        // A second of turning on the ground leaves the board unturned.
        Assert.Equal(Quaternion.identity, Turn("HowerboardCOM"));
        Run("RightRotationOff", "air", "wait 1", "air");

        int before = Data_Game.Score;
        Run("wait 5");
        int plain = Data_Game.Score - before;
        Run("RightRotation", "wait 5", "RightRotationOff");
        int tricks = Data_Game.Score - before - plain;
        // Five seconds with a trick held must score more than 20 points above five plain seconds
        // in the air.
        Assert.True(tricks > plain + 20);

        Run("RightRotation", "wait 0.1");
        Assert.NotEqual(Quaternion.identity, Turn("HowerboardCOM"));
        Run("RightRotationOff", "Jump");
        // The jump sets the rider's upward speed to exactly 4.
        Assert.Equal(4, GameObject.Find("Character").GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void Reaching_the_score_adds_the_points_opens_the_next_level_and_shows_success()
    {
        Launch(TutorialShown, ("Score", 1000));
        Run("Start_Action", "Level1_Action", "air", "wait 1", "air", "RightRotation", "wait 12", "RightRotationOff");
        Assert.True(Data_Game.Score >= 100);
        Assert.Contains("Success canvas", Run("wait 5"));
        // The level's points are added to the 1000 saved before.
        Assert.Equal(1000 + Data_Game.Score, PlayerPrefs.GetInt("Score"));
        Assert.Equal(2, PlayerPrefs.GetInt("Access Level Count"));
        Assert.Contains("Score needed: 120", Run("Next_Action"));

        // Forcing the goal score times the success canvas: it is hidden at 4.9 s and shown at 5.1
        // s, so it appears about five seconds after the goal is reached.
        Data_Game.Score = Data_Game.ScoreNeed;
        Assert.DoesNotContain("Success canvas", Run("wait 4.9"));
        Assert.Contains("Success canvas", Run("wait 0.2"));
        Assert.StartsWith("[Start]", Run("Resume_Menu"));
    }

    [Fact]
    public void Pause_stops_time_and_resume_goes_on()
    {
        Launch(TutorialShown);
        // The turn is still held while paused, so any clock tick would change the time or the
        // score.
        Run("Start_Action", "Level1_Action", "RightRotation");
        Assert.Contains("Pause canvas", Run("Pause_Action"));
        float time = Time.time;
        int score = Data_Game.Score;
        Run("wait 2");
        Assert.Equal(time, Time.time);
        Assert.Equal(score, Data_Game.Score);

        Assert.DoesNotContain("Pause canvas", Run("Resume_Action", "wait 1"));
        Assert.True(Time.time > time);
    }

    [Fact]
    public void A_fast_crash_or_a_head_hit_loses_and_restarts_the_level_a_second_later()
    {
        Launch(TutorialShown);
        Run("Start_Action", "Level1_Action");
        foreach (string hit in new[] { "crash", "head" })
        {
            // The lose canvas shows within 0.9 s and is gone by 1.1 s, when the view opens on the
            // level again.
            Assert.Contains("Lose canvas", Run(hit, "wait 0.9"));
            string view = Run("wait 0.2");
            Assert.DoesNotContain("Lose canvas", view);
            Assert.StartsWith("[Game] Character |", view);
        }
    }

    [Fact]
    public void Back_key_in_a_level_opens_start()
    {
        Launch(TutorialShown);
        Assert.StartsWith("[Start]", Run("Start_Action", "Level1_Action", "Escape"));
    }

    [Fact]
    public void Player_prefs_helper_saves_loads_and_removes_values()
    {
        // These calls run without Launch, on this test's own empty prefs file.
        PlayerPrefsHelper.Save("int", 3);
        PlayerPrefsHelper.Save("float", 0.5f);
        PlayerPrefsHelper.Save("string", "board");
        // Load returns the value boxed as an object, so it is compared with a boxed int, float or
        // string.
        Assert.Equal(3, PlayerPrefsHelper.Load("int", typeof(int)));
        Assert.Equal(0.5f, PlayerPrefsHelper.Load("float", typeof(float)));
        Assert.Equal("board", PlayerPrefsHelper.Load("string", typeof(string)));

        Assert.True(PlayerPrefsHelper.Remove("int"));
        Assert.False(PlayerPrefs.HasKey("int"));
        Assert.True(PlayerPrefsHelper.RemoveAll());
        Assert.False(PlayerPrefs.HasKey("string"));
    }
}
