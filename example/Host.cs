// The example: does Unity's part for the game. It builds each scene as its scene file would, opens Start,
// runs frames of 1/60 s and takes taps, the back key and the physics' part as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// A wait turns seconds into frames with this: "wait 0.5" runs round(0.5 × 60) = 30 frames, and
    /// "wait 0.005" rounds to 0 and runs none.
    /// </summary>
    const float FrameTime = 1f / 60;

    /// <summary>
    /// Tap commands by the method name of the wired action, each with the button object whose
    /// visibility and interactable flag decide if the tap counts; NewScene empties it.
    /// </summary>
    static readonly Dictionary<string, (Action action, GameObject button)> taps = new Dictionary<string, (Action, GameObject)>();
    /// <summary>
    /// Each listed object's parent canvas, which may itself be a button, so Shown can walk upward;
    /// an object without an entry depends on its own flag alone.
    /// </summary>
    static readonly Dictionary<GameObject, GameObject> canvasOf = new Dictionary<GameObject, GameObject>();
    /// <summary>
    /// Every object made through Add, in build order, which is the order View lists them in.
    /// </summary>
    static readonly List<GameObject> shown = new List<GameObject>();

    /// <summary>
    /// Set by Rider; character is null outside the Tutorial and the Game, and only that field is
    /// checked before the rider commands and the rider line.
    /// </summary>
    static GameObject character;
    static GameObject ragdoll;
    static GameObject sedan;
    static GameObject howerboardCOM;
    static GameObject downTrigger;
    static GameObject headTrigger;
    static Collider road;
    static Collider obstacle;
    /// <summary>
    /// While true, each frame first sends OnTriggerStay with the road to the down trigger, as
    /// ground contact would in Unity; NewScene sets it true again.
    /// </summary>
    static bool onGround;
    static int loads;

    public static void Main()
    {
        Console.WriteLine(Open());
        string line;
        // hasQuit is tested before each read, so after a command quits the game no further line is
        // read.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>Launches the game: opens the Start scene and runs its first frame.</summary>
    public static string Open()
    {
        // These statics survive scene loads, so Open puts them back before launching.
        Time.timeScale = 1;
        Application.hasQuit = false;
        // Load calls the builder registered under the name, so LoadScene with any other name
        // throws KeyNotFoundException at the end of that frame.
        PlayerLoop.scenes["Start"] = BuildStart;
        PlayerLoop.scenes["SelectBoard"] = BuildSelectBoard;
        PlayerLoop.scenes["SelectLevel"] = BuildSelectLevel;
        PlayerLoop.scenes["Tutorial"] = BuildTutorial;
        PlayerLoop.scenes["Game"] = BuildGame;
        // Load only builds the objects; Awake, Start and Update run in a frame, which is why one
        // frame runs before View.
        PlayerLoop.Load("Start");
        Frames(1);
        return View();
    }

    /// <summary>Carries out one typed command, then runs a frame and tells what a player sees.</summary>
    public static string Run(string command)
    {
        // Repeated spaces give no empty words; a blank line returns the view and runs no frame.
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = string.Empty;
        if (words.Length == 0)
        {
            return View();
        }
        if (words[0] == "wait")
        {
            // A wait with no number throws IndexOutOfRangeException, and one that isn't a number
            // throws FormatException.
            Frames((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime));
            return View();
        }
        if (words[0] == "Escape")
        {
            // Frames clears the key after one frame, so Input.GetKeyDown(KeyCode.Escape) is true
            // in that frame only.
            Input.keyDown = KeyCode.Escape;
        }
        else if (character == null && Array.IndexOf(new[] { "air", "ground", "x", "crash", "head" }, words[0]) >= 0)
        {
            // The command is refused with this note, but a frame still runs.
            said = "(no rider in this scene)\n";
        }
        else if (words[0] == "air")
        {
            // Clearing onGround stops the per-frame OnTriggerStay before the exit is sent.
            onGround = false;
            downTrigger.SendMessage("OnTriggerExit", road);
        }
        else if (words[0] == "ground")
        {
            // Only the flag changes; the next frame's OnTriggerStay tells the down trigger.
            onGround = true;
        }
        else if (words[0] == "x")
        {
            // Parsed with the invariant culture, so "x 2.5" means 2.5 on any locale.
            character.transform.position.x = float.Parse(words[1], CultureInfo.InvariantCulture);
        }
        else if (words[0] == "crash")
        {
            // A z speed of 10 is over the limit of 5, and the name Obstacle is on no ignore list,
            // so in the Game CharacterColliderController swaps in the ragdoll and sets isFailing.
            character.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
            character.SendMessage("OnTriggerEnter", obstacle);
        }
        else if (words[0] == "head")
        {
            headTrigger.SendMessage("OnTriggerEnter", obstacle);
        }
        else if (taps.TryGetValue(words[0], out var tap) && Shown(tap.button) && tap.button.GetComponent<Button>().interactable)
        {
            tap.action();
        }
        else
        {
            said = "(no button " + words[0] + " to tap)\n";
        }
        // Every command but a blank line and wait runs exactly one frame, after the command has
        // acted.
        Frames(1);
        return said + View();
    }

    /// <summary>Runs the frames; a scene that loads in the last of them gets its first frame too.</summary>
    static void Frames(int count)
    {
        // Stops early once the game quits, skipping the rest of a wait.
        for (int i = 0; i < count && !Application.hasQuit; i++)
        {
            int loaded = loads;
            // Sent before the player loop's frame, so Update in that same frame already reads the
            // contact; menu scenes have no down trigger.
            if (onGround && downTrigger != null)
            {
                downTrigger.SendMessage("OnTriggerStay", road);
            }
            PlayerLoop.Frame(FrameTime);
            Input.keyDown = KeyCode.None;
            // A requested scene is built at the end of PlayerLoop.Frame. If that happens in the
            // last frame, one more frame runs the new scene's Awake, Start and first Update before
            // View, so a tap that loads a scene runs two frames.
            if (loads != loaded && i == count - 1)
            {
                count++;
            }
        }
    }

    static bool Shown(GameObject o)
    {
        // Example: Price hangs under the buy button, so while that button is inactive Price stays
        // hidden though its own flag is true.
        return o.activeSelf && (!canvasOf.TryGetValue(o, out GameObject canvas) || Shown(canvas));
    }

    static string View()
    {
        if (Application.hasQuit)
        {
            return "(the game has quit)";
        }
        List<string> seen = new List<string>();
        foreach (GameObject o in shown)
        {
            if (Shown(o))
            {
                Text text = o.GetComponent<Text>();
                Button button = o.GetComponent<Button>();
                // For example, a locked level button reads "Level_2_Action (locked)".
                seen.Add(o.name + (text != null ? ": " + text.text : string.Empty)
                    + (button != null && !button.interactable ? " (locked)" : string.Empty));
            }
        }
        string view = "[" + PlayerLoop.sceneName + "] " + string.Join(" | ", seen);
        if (character != null)
        {
            // The board turn is HowerboardCOM's rotation and the flip is Sedan's, which the rider
            // scripts turn.
            view += "\nrider at " + character.transform.position + (onGround ? " on the ground" : " in the air")
                + ", board turn " + howerboardCOM.transform.rotation + ", flip " + sedan.transform.rotation;
        }
        return view;
    }

    // The scenes, as their scene files would build them; blank objects stand for the art.

    static GameObject Add(string name, bool active = true, GameObject canvas = null)
    {
        // The constructor adds the object to PlayerLoop.objects, and an inactive object gets no
        // Awake, Start or Update until something activates it.
        GameObject o = new GameObject(name);
        o.SetActive(active);
        if (canvas != null)
        {
            canvasOf[o] = canvas;
        }
        shown.Add(o);
        return o;
    }

    static Text Text(string name, GameObject canvas)
    {
        return Add(name, true, canvas).AddComponent<Text>();
    }

    /// <summary>A button named after the first action wired to it; the others are its release.</summary>
    static Button Button(GameObject canvas, params Action[] actions)
    {
        // The method name becomes the object's name and the tap command, so actions.Jump gives
        // "Jump"; a repeated name replaces the earlier tap entry.
        Button button = Add(actions[0].Method.Name, true, canvas).AddComponent<Button>();
        foreach (Action action in actions)
        {
            taps[action.Method.Name] = (action, button.gameObject);
        }
        return button;
    }

    static GameObject[] Boards()
    {
        return new[] { Add("Board 1", false), Add("Board 2", false), Add("Board 3", false) };
    }

    static GameObject NewScene()
    {
        // Every builder calls this first: Load has already cleared the loop's objects, and here
        // the Host's own tables and rider references go too.
        taps.Clear();
        canvasOf.Clear();
        shown.Clear();
        loads++;
        character = null;
        downTrigger = null;
        onGround = true;
        return new GameObject("Scripts");
    }

    static void BuildStart()
    {
        GameObject scripts = NewScene();
        // SendMessage reaches components in the order they were added, so Init_Start gets Start
        // before UserActions_Start does.
        scripts.AddComponent<Init_Start>();
        UserActions_Start actions = scripts.AddComponent<UserActions_Start>();
        scripts.AddComponent<UnityAdsExample>();

        GameObject canvas = Add("Main canvas");
        Button(canvas, actions.Start_Action);
        Button(canvas, actions.SelectBoard_Action);
    }

    static void BuildSelectBoard()
    {
        GameObject scripts = NewScene();
        Init_SelectBoard init = scripts.AddComponent<Init_SelectBoard>();
        UserActions_SelectBoard actions = scripts.AddComponent<UserActions_SelectBoard>();

        // One array serves both scripts, as the Balance text does below.
        init.howerboards = actions.howerboards = Boards();
        GameObject canvas = Add("Main canvas");
        init.textScore = actions.textScore = Text("Balance", canvas);
        Button(canvas, actions.Action_Left);
        Button(canvas, actions.Action_Right);
        actions.buttonBuy = Button(canvas, actions.Action_Buy).gameObject;
        // Hidden at build, which hides the Price text made under it as well.
        actions.buttonBuy.SetActive(false);
        actions.textPrize = Text("Price", actions.buttonBuy);
        actions.buttonPlay = Button(canvas, actions.Action_Next).gameObject;
        Button(canvas, actions.Action_GetMoney);
    }

    static void BuildSelectLevel()
    {
        GameObject scripts = NewScene();
        Init_SelectLevel init = scripts.AddComponent<Init_SelectLevel>();
        UserActions_SelectLevel actions = scripts.AddComponent<UserActions_SelectLevel>();

        GameObject canvas = Add("Main canvas");
        Action[] levels =
        {
            actions.Level1_Action, actions.Level_2_Action, actions.Level_3_Action, actions.Level_4_Action, actions.Level_5_Action,
            actions.Level_6_Action, actions.Level_7_Action, actions.Level_8_Action, actions.Level_9_Action, actions.Level_10_Action
        };
        actions.buttonsLevels = new Button[levels.Length];
        for (int i = 0; i < levels.Length; i++)
        {
            actions.buttonsLevels[i] = Button(canvas, levels[i]);
            // Only level 1 starts interactable; the other nine show as locked.
            actions.buttonsLevels[i].interactable = i == 0;
        }
        // The range skips level 1, so init gets nine buttons: its index 0 is level 2, its index 8
        // is level 10.
        init.buttonsLevels = actions.buttonsLevels[1..];
        Button(canvas, actions.Back_Action);
        Button(canvas, actions.OpenNext_Action);
    }

    /// <summary>The rider, its ragdoll, the board and the triggers, which the Tutorial and the Game share.</summary>
    static void Rider()
    {
        character = Add("Character");
        character.AddComponent<Rigidbody>();
        ragdoll = Add("Ragdoll", false);
        // These are made without Add, so View never lists them.
        sedan = new GameObject("Sedan");
        howerboardCOM = new GameObject("HowerboardCOM");
        downTrigger = new GameObject("DownTrigger");
        headTrigger = new GameObject("HeadTrigger");
        HeadTrigger head = headTrigger.AddComponent<HeadTrigger>();
        head.gameObject_Character = character;
        head.gameObject_CharacterRagdoll = ragdoll;
        // The names Road and Obstacle match none that DownTriggerScript or
        // CharacterColliderController ignore.
        road = new GameObject("Road").AddComponent<Collider>();
        obstacle = new GameObject("Obstacle").AddComponent<Collider>();
    }

    static void BuildTutorial()
    {
        GameObject scripts = NewScene();
        UserActions_Tutorial actions = scripts.AddComponent<UserActions_Tutorial>();
        Rider();
        TutorialController controller = character.AddComponent<TutorialController>();
        controller.gameObject_Sedan = sedan;
        controller.gameObject_Character = character;
        controller.gameObject_CharacterRagdoll = ragdoll;
        controller.gameObject_HowerboardCOM = howerboardCOM;
        controller.rigidbody_Character = character.GetComponent<Rigidbody>();
        DownTrigger_Tutorial trigger = downTrigger.AddComponent<DownTrigger_Tutorial>();
        trigger.character = character;
        actions.ragd = ragdoll;

        GameObject canvas = Add("Main canvas");
        // Plain objects: View lists them, but no tap reaches them.
        trigger.buttonGas = Add("Gas", true, canvas);
        trigger.buttonBrake = Add("Brake", true, canvas);
        trigger.buttonLeft = Add("Left", true, canvas);
        trigger.buttonRight = Add("Right", true, canvas);
        // Its Off action is a second tap name on the same button.
        trigger.buttonForwardFlip = Button(canvas, actions.ForwardFlip, actions.ForwardFlipOff).gameObject;
        trigger.buttonBackFlip = Button(canvas, actions.BackFlip, actions.BackFlipOff).gameObject;
        trigger.buttonLeftRotation = Button(canvas, actions.LeftRotation, actions.LeftRotationOff).gameObject;
        trigger.buttonRightRotation = Button(canvas, actions.RightRotation, actions.RightRotationOff).gameObject;
        // Hint 1 starts shown, so TutorialOk1 is the only hint button that can be tapped at first.
        actions.canvasTutorial1 = trigger.canvasTutorial_1 = Add("Hint 1");
        Button(actions.canvasTutorial1, actions.TutorialOk1);
        actions.canvasTutorial2 = trigger.canvasTutorial_2 = Add("Hint 2", false);
        Button(actions.canvasTutorial2, actions.TutorialOk2);
        actions.canvasTutorialFinish = trigger.canvasTutorialFinish = Add("Finish canvas", false);
        Button(actions.canvasTutorialFinish, actions.TutorialStartFinish);
    }

    static void BuildGame()
    {
        GameObject scripts = NewScene();
        Init_Game init = scripts.AddComponent<Init_Game>();
        UserActions_Game actions = scripts.AddComponent<UserActions_Game>();
        FailController fail = scripts.AddComponent<FailController>();
        Rider();
        character.AddComponent<Animator>();
        CharacterColliderController controller = character.AddComponent<CharacterColliderController>();
        controller.gameObject_Sedan = sedan;
        // The chained assignment gives every one of these fields the same object.
        controller.gameObject_Character = fail.gameObject_Character = fail.gameObject_Character1 = init.character_GameObject = character;
        controller.gameObject_CharacterRagdoll = fail.gameObject_CharacterRagdoll = ragdoll;
        controller.gameObject_HowerboardCOM = howerboardCOM;
        controller.rigidbody_Character = fail.rigidbody_Character1 = character.GetComponent<Rigidbody>();
        downTrigger.AddComponent<DownTriggerScript>();
        init.boardObjects = Boards();

        GameObject canvas = fail.mainCanvas = Add("Main canvas");
        init.score_Text = controller.textScore = fail.textScore = Text("Score", canvas);
        init.scoreNeed_Text = Text("Score needed", canvas);
        Button(canvas, actions.Jump);
        Button(canvas, actions.RightRotation, actions.RightRotationOff);
        Button(canvas, actions.LeftRotation, actions.LeftRotationOff);
        Button(canvas, actions.ForwardFlip, actions.ForwardFlipOff);
        Button(canvas, actions.BackFlip, actions.BackFlipOff);
        Button(canvas, actions.Pause_Action);
        // These canvases start hidden, so Resume_Action, Next_Action and Resume_Menu can't be
        // tapped until theirs is active.
        actions.canvasPause = Add("Pause canvas", false);
        Button(actions.canvasPause, actions.Resume_Action);
        actions.canvasSuccess = Add("Success canvas", false);
        Button(actions.canvasSuccess, actions.Next_Action);
        Button(actions.canvasSuccess, actions.Resume_Menu);
        fail.loseCanvas = Add("Lose canvas", false);
    }
}
