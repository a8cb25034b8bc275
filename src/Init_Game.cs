/*
 * Sets up the Game scene in Awake, so it is done before any Start. It unfreezes time, zeroes the
 * score, caches the Animator of the object named "Character" in Data_Game.Anim, and enables the
 * selected board model. It then applies the level's target score, time limit and start pose,
 * resets statics and requests the large ad banner. Start then shows the target score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Init_Game : MonoBehaviour
{
    /// <variables>

    public GameObject character_GameObject;

    /// <summary>
    /// Indexed by CommonData.selectedBoard, so it needs an entry at every index the board shop can
    /// select, including 0.
    /// </summary>
    public GameObject[] boardObjects;

    public Text score_Text;

    public Text scoreNeed_Text;

    /// <variables>

    void Awake()
    {
        Init();
    }

    void Start ()
    {
        // Start runs after every Awake, so ScoreNeed has already been set by SwitchLevel.
        scoreNeed_Text.text = Data_Game.ScoreNeed + string.Empty;
    }

    void Init()
    {
        // timeScale is global and persists across scene loads, and other scenes leave it at 0 when
        // pausing, showing success or showing tutorial canvases.
        Time.timeScale = 1f;

        // InitData runs before InitComponents so that the score text reads 0.
        InitData();
        InitComponents();
        SwitchLevel();

        ResetHelper.ResetStatics("Game", true);

        AdsController.Instance().TryToShowLargeBanner();
    }
    

    void InitData()
    {
        Data_Game.Score = 0;
    }

    void InitComponents()
    {
        // If no active object is named "Character", Find returns null and the GetComponent call
        // throws.
        Data_Game.Anim = GameObject.Find("Character").GetComponent<Animator>();
        
        score_Text.text = Data_Game.Score + string.Empty;
        
        boardObjects[CommonData.selectedBoard].SetActive(true);
    }

    void SwitchLevel()
    {
        /// <Default character parameters>
        character_GameObject.transform.Rotate(new Vector3(0, 0 , 0));
        /// <Default character parameters>

        switch (CommonData.levelNumber)
        {
            // ScoreNeed runs 100, 120, 150, then rises by 50 per level up to 500. TimeNeed is 81
            // plus 10 per level, so level 3 gives 111.
            case 1:
                Data_Game.ScoreNeed = 100;
                Data_Game.TimeNeed = 91;

                character_GameObject.transform.position = new Vector3(-45f, 1.35f, 180f);
                // Rotate is relative, so this yaw is added to the orientation the character
                // already has in the scene.
                character_GameObject.transform.Rotate(new Vector3(0, 180, 0));
                break;

            case 2:
                Data_Game.ScoreNeed = 120;
                Data_Game.TimeNeed = 101;

                character_GameObject.transform.position = new Vector3(203.8f, 1.35f, -68f);
                character_GameObject.transform.Rotate(new Vector3(0, 90, 0));
                break;

            case 3:
                Data_Game.ScoreNeed = 150;
                Data_Game.TimeNeed = 111;

                character_GameObject.transform.position = new Vector3(132f, 1.35f, -68f);
                character_GameObject.transform.Rotate(new Vector3(0, 90, 0));
                break;

            case 4:
                Data_Game.ScoreNeed = 200;
                Data_Game.TimeNeed = 121;

                character_GameObject.transform.position = new Vector3(203.8f, 1.35f, -10f);
                character_GameObject.transform.Rotate(new Vector3(0, 90, 0));
                break;

            case 5:
                Data_Game.ScoreNeed = 250;
                Data_Game.TimeNeed = 131;

                character_GameObject.transform.position = new Vector3(35f, 1.35f, 142f);
                character_GameObject.transform.Rotate(new Vector3(0, 180, 0));
                break;

            case 6:
                Data_Game.ScoreNeed = 300;
                Data_Game.TimeNeed = 141;

                character_GameObject.transform.position = new Vector3(35.45f, 5.2f, 198.9f);
                character_GameObject.transform.Rotate(new Vector3(0, 180, 0));
                break;

            case 7:
                Data_Game.ScoreNeed = 350;
                Data_Game.TimeNeed = 151;

                character_GameObject.transform.position = new Vector3(190f, 54f, 50.175f);
                character_GameObject.transform.Rotate(new Vector3(0, -35f, 0));
                break;

            case 8:
                Data_Game.ScoreNeed = 400;
                Data_Game.TimeNeed = 161;

                character_GameObject.transform.position = new Vector3(140, 1.35f, 118.6f);
                character_GameObject.transform.Rotate(new Vector3(0, 90, 0));
                break;

            case 9:
                Data_Game.ScoreNeed = 450;
                Data_Game.TimeNeed = 171;

                character_GameObject.transform.position = new Vector3(221.7f, 41.7f, 121.6f);
                character_GameObject.transform.Rotate(new Vector3(0, 90, 0));
                break;

            case 10:
                Data_Game.ScoreNeed = 500;
                Data_Game.TimeNeed = 181;

                character_GameObject.transform.position = new Vector3(80f, 59.75f, 34.9f);
                character_GameObject.transform.Rotate(new Vector3(0, 0, 0));
                break;

            // Any other level number sets no targets and leaves the character at its scene
            // position.
            default:
                break;
        }
    }
}
