/*
 * Runs the player-setup screen where two, three or four players enter names and districts and pick
 * profile pictures before a game starts. Start reads the chosen language and player count from
 * PlayerPrefs, then shows the one matching panel and sets its labels and Back button text. The
 * profile dialog has three steps: an open handler records which player slot is being edited, a
 * picture handler highlights one of nine choices and stores its index, and
 * saveProfilePicturePlayer applies that index to the slot. The play handlers copy the input fields
 * into PlayerPrefs and load the game scene, while GoToBack returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerSelection : MonoBehaviour
{
    /// <summary>
    /// Set in Start from PlayerPrefs "languageType", which defaults to an empty string when the key
    /// is missing. It is read again in selectProfilePictureTitle, so every dialog opening uses the
    /// language that Start loaded.
    /// </summary>
    public string languageType = "";
    /// <summary>
    /// Set in Start from PlayerPrefs "howManyPlayers" to choose a panel. Each play handler
    /// overwrites it with its own fixed count before saving that count under a different key.
    /// </summary>
    int howManyPlayers;
    /// <summary>
    /// Start hides all three panels and then shows only one of them, despite the English names.
    /// Both language branches reuse these same panels and their input fields.
    /// </summary>
    public GameObject EnglishTwoPlayerSelection;
    public GameObject EnglishThreePlayerSelection;
    public GameObject EnglishFourPlayerSelection;

    /// <summary>
    /// Start switches the title objects as a group: it shows all three Text titles for English and
    /// all three Image titles for the other language, hidden panels included.
    /// </summary>
    public Text TwotitleTextEnglish;
    public Text ThreetitleTextEnglish;
    public Text FourtitleTextEnglish;

    public Image TwotitleTextPashto;
    public Image ThreetitleTextPashto;
    public Image FourtitleTextPashto;

    /// <summary>
    /// selectProfilePictureTitle turns these dialog button images on, one pair per language. It
    /// never turns the other pair off.
    /// </summary>
    public Image ChooseProfilePictureYesImageEnglish;
    public Image ChooseProfilePictureNoImageEnglish;

    public Image ChooseProfilePictureYesImagePashto;
    public Image ChooseProfilePictureNoImagePashto;

    /// <summary>
    /// Inputs for the two-player panel, one name and one district field per player.
    /// callTwoPlayerGame reads them, and Start fills the name fields with default labels.
    /// </summary>
    public InputField TwoPlayer1NameEnglish;
    public InputField TwoPlayer1DistrictEnglish;
    public InputField TwoPlayer2NameEnglish;
    public InputField TwoPlayer2DistrictEnglish;
    public Image TwoPlayerPlayButtonEnglish;
    public Image TwoPlayerPlayButtonPashto;

    public InputField ThreePlayer1NameEnglish;
    public InputField ThreePlayer1DistrictEnglish;
    public InputField ThreePlayer2NameEnglish;
    public InputField ThreePlayer2DistrictEnglish;
    public InputField ThreePlayer3NameEnglish;
    public InputField ThreePlayer3DistrictEnglish;
    public Image ThreePlayerPlayButtonEnglish;
    public Image ThreePlayerPlayButtonPashto;

    public InputField FourPlayer1NameEnglish;
    public InputField FourPlayer1DistrictEnglish;
    public InputField FourPlayer2NameEnglish;
    public InputField FourPlayer2DistrictEnglish;
    public InputField FourPlayer3NameEnglish;
    public InputField FourPlayer3DistrictEnglish;
    public InputField FourPlayer4NameEnglish;
    public InputField FourPlayer4DistrictEnglish;
    public Image FourPlayerPlayButtonEnglish;
    public Image FourPlayerPlayButtonPashto;

    public Text ChooseProfilePictureTitleText;

    /// <summary>
    /// Copies of the input text taken just before saving to PlayerPrefs. Nothing reads them after
    /// the play handler returns.
    /// </summary>
    private string strTwoPlayer1NameEnglish;
    private string strTwoPlayer1DistrictEnglish;
    private string strTwoPlayer2NameEnglish;
    private string strTwoPlayer2DistrictEnglish;
    private string strThreePlayer1NameEnglish;
    private string strThreePlayer1DistrictEnglish;
    private string strThreePlayer2NameEnglish;
    private string strThreePlayer2DistrictEnglish;
    private string strThreePlayer3NameEnglish;
    private string strThreePlayer3DistrictEnglish;
    private string strFourPlayer1NameEnglish;
    private string strFourPlayer1DistrictEnglish;
    private string strFourPlayer2NameEnglish;
    private string strFourPlayer2DistrictEnglish;
    private string strFourPlayer3NameEnglish;
    private string strFourPlayer3DistrictEnglish;
    private string strFourPlayer4NameEnglish;
    private string strFourPlayer4DistrictEnglish;

    /// <summary>
    /// Dialog shared by all nine player slots. playerProfileSlot records which slot it is currently
    /// editing.
    /// </summary>
    public GameObject chooseProfilePictureDialog;
    public Image userProfilePicture;
    /// <summary>
    /// The ProfileImage fields are the nine choices in the dialog. Each ProfileImageBg field is the
    /// highlight behind one choice, and a callProfileImageN handler shows exactly one highlight.
    /// </summary>
    public Image ProfileImage1;
    public Image ProfileImage2;
    public Image ProfileImage3;
    public Image ProfileImage4;
    public Image ProfileImage5;
    public Image ProfileImage6;
    public Image ProfileImage7;
    public Image ProfileImage8;
    public Image ProfileImage9;
    public Image ProfileImageBg1;
    public Image ProfileImageBg2;
    public Image ProfileImageBg3;
    public Image ProfileImageBg4;
    public Image ProfileImageBg5;
    public Image ProfileImageBg6;
    public Image ProfileImageBg7;
    public Image ProfileImageBg8;
    public Image ProfileImageBg9;

    /// <summary>
    /// Sprite pool indexed by selectedImageIndex. The pickers use indexes 1 to 9, so picture 9
    /// needs at least ten entries, and entry 0 is used only when saving with nothing picked yet.
    /// </summary>
    public Sprite[] images;
    /// <summary>
    /// Preview inside the dialog, updated by SetImage on every pick before anything is saved.
    /// </summary>
    public Image imageContainer;
    /// <summary>
    /// Per-slot avatars on the setup panels, set only by saveProfilePicturePlayer.
    /// </summary>
    public Image imageContainerTwoPlayer1;
    public Image imageContainerTwoPlayer2;
    public Image imageContainerThreePlayer1;
    public Image imageContainerThreePlayer2;
    public Image imageContainerThreePlayer3;
    public Image imageContainerFourPlayer1;
    public Image imageContainerFourPlayer2;
    public Image imageContainerFourPlayer3;
    public Image imageContainerFourPlayer4;

    /// <summary>
    /// One of nine slot tags set by the open handlers, such as "FourPlayer3". It stays null until a
    /// dialog has been opened, and saveProfilePicturePlayer calls Contains on it.
    /// </summary>
    private string playerProfileSlot;

    /// <summary>
    /// Starts at 0 and is set to 1–9 by the picture handlers. It is not reset on close or save, so
    /// a later save for another slot reuses the last pick.
    /// </summary>
    private int selectedImageIndex;

    private ADManager ADManager = new ADManager();

    // Start is called before the first frame update
    void Start()
    {
        // An interstitial ad is requested as soon as the screen starts, before any of the UI is
        // configured.
        ADManager.Display_InterstitialAD();

        // Only the exact strings compared below are handled. Any other value, including the empty
        // default, leaves all three panels hidden and the titles unchanged.
        languageType = PlayerPrefs.GetString("languageType");

        // GetInt returns 0 when the key is missing. Because only 2 and 3 are tested, 0 or any
        // other value falls through to the four-player panel.
        howManyPlayers = PlayerPrefs.GetInt("howManyPlayers");

        // All panels are hidden first so that exactly one is active after the branches below. In
        // the unmatched-language case none is active.
        EnglishTwoPlayerSelection.SetActive(false);
        EnglishThreePlayerSelection.SetActive(false);
        EnglishFourPlayerSelection.SetActive(false);

        if (languageType == "English")
        {

            TwotitleTextEnglish.gameObject.SetActive(true);
            ThreetitleTextEnglish.gameObject.SetActive(true);
            FourtitleTextEnglish.gameObject.SetActive(true);

            TwotitleTextPashto.gameObject.SetActive(false);
            ThreetitleTextPashto.gameObject.SetActive(false);
            FourtitleTextPashto.gameObject.SetActive(false);

            // Example: "howManyPlayers" = 3 shows the three-player panel with names "Player 1" to
            // "Player 3" and the English play button.
            if (howManyPlayers == 2)
            {
                TwoPlayer1NameEnglish.text = "Player 1";
                TwoPlayer2NameEnglish.text = "Player 2";
                EnglishTwoPlayerSelection.SetActive(true);
                TwoPlayerPlayButtonEnglish.gameObject.SetActive(true);
            }
            else if (howManyPlayers == 3)
            {
                ThreePlayer1NameEnglish.text = "Player 1";
                ThreePlayer2NameEnglish.text = "Player 2";
                ThreePlayer3NameEnglish.text = "Player 3";
                EnglishThreePlayerSelection.SetActive(true);
                ThreePlayerPlayButtonEnglish.gameObject.SetActive(true);
            }
            else
            {
                // Default branch, reached for 4 and for any value other than 2 or 3.
                FourPlayer1NameEnglish.text = "Player 1";
                FourPlayer2NameEnglish.text = "Player 2";
                FourPlayer3NameEnglish.text = "Player 3";
                FourPlayer4NameEnglish.text = "Player 4";
                EnglishFourPlayerSelection.SetActive(true);
                FourPlayerPlayButtonEnglish.gameObject.SetActive(true);
            }
            // GameObject.Find only finds active objects, so a Back button that is inactive here
            // makes the chained calls throw. The object is looked up again for each property that
            // is set.
            GameObject.Find("BackButton").GetComponentInChildren<Text>().text = "Back";
            GameObject.Find("BackButton").GetComponentInChildren<Text>().fontSize = 40;

        } else if (languageType == "پښتو") {
            // This branch hides the English titles, shows the image titles and sets both the field
            // text and the placeholder text to the localized labels shown below.
            TwotitleTextEnglish.gameObject.SetActive(false);
            ThreetitleTextEnglish.gameObject.SetActive(false);
            FourtitleTextEnglish.gameObject.SetActive(false);

            TwotitleTextPashto.gameObject.SetActive(true);
            ThreetitleTextPashto.gameObject.SetActive(true);
            FourtitleTextPashto.gameObject.SetActive(true);

            if (howManyPlayers == 2) {
                EnglishTwoPlayerSelection.SetActive(true);
                TwoPlayer1NameEnglish.text = "پلیر 1";
                TwoPlayer2NameEnglish.text = "پلیر 2";
                // Setting the placeholder matters for the district fields, which get no text. It
                // also matters for a name field the player clears, where the placeholder is what
                // then shows.
                TwoPlayer1NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 1";
                TwoPlayer2NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 2";
                TwoPlayer1DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                TwoPlayer2DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                TwoPlayerPlayButtonPashto.gameObject.SetActive(true);
            }
            else if (howManyPlayers == 3)
            {
                EnglishThreePlayerSelection.SetActive(true);
                ThreePlayer1NameEnglish.text = "پلیر 1";
                ThreePlayer2NameEnglish.text = "پلیر 2";
                ThreePlayer3NameEnglish.text = "پلیر 3";
                ThreePlayer1NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 1";
                ThreePlayer2NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 2";
                ThreePlayer3NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 3";
                ThreePlayer1DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                ThreePlayer2DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                ThreePlayer3DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                ThreePlayerPlayButtonPashto.gameObject.SetActive(true);
            }
            else
            {
                EnglishFourPlayerSelection.SetActive(true);
                FourPlayer1NameEnglish.text = "پلیر 1";
                FourPlayer2NameEnglish.text = "پلیر 2";
                FourPlayer3NameEnglish.text = "پلیر 3";
                FourPlayer4NameEnglish.text = "پلیر 4";
                FourPlayer1NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 1";
                FourPlayer2NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 2";
                FourPlayer3NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 3";
                FourPlayer4NameEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "پلیر 4";
                FourPlayer1DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                FourPlayer2DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                FourPlayer3DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                FourPlayer4DistrictEnglish.gameObject.GetComponent<InputField>().placeholder.GetComponent<Text>().text = "ولسوالۍ";
                FourPlayerPlayButtonPashto.gameObject.SetActive(true);
            }
            // This language uses a larger font (80 against 40) and a bold style for the Back
            // label.
            GameObject.Find("BackButton").GetComponentInChildren<Text>().text = "شاته";
            GameObject.Find("BackButton").GetComponentInChildren<Text>().fontSize = 80;
            GameObject.Find("BackButton").GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is also what Unity reports for the Android back button, so that button behaves
        // like the on-screen Back button.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            GoToBack();
        }
    }

    public void callTwoPlayerGame() {
        // The fields are read as typed, with no check, so an empty name or district is saved as an
        // empty string.
        strTwoPlayer1NameEnglish = TwoPlayer1NameEnglish.text;
        strTwoPlayer1DistrictEnglish= TwoPlayer1DistrictEnglish.text;
        strTwoPlayer2NameEnglish = TwoPlayer2NameEnglish.text;
        strTwoPlayer2DistrictEnglish = TwoPlayer2DistrictEnglish.text;

        // buttonAudioSource is a static member reached through the class name, so a
        // SoundManagerScript must already have set it for this call to work.
        SoundManagerScript.buttonAudioSource.Play();
        howManyPlayers = 2;
        PlayerPrefs.SetString("strTwoPlayer1NameEnglish", strTwoPlayer1NameEnglish);
        PlayerPrefs.SetString("strTwoPlayer1DistrictEnglish", strTwoPlayer1DistrictEnglish);
        PlayerPrefs.SetString("strTwoPlayer2NameEnglish", strTwoPlayer2NameEnglish);
        PlayerPrefs.SetString("strTwoPlayer2DistrictEnglish", strTwoPlayer2DistrictEnglish);
        // The count is saved under "playercount", not the "howManyPlayers" key that Start reads.
        // Which key the next scene uses depends on code outside this file.
        PlayerPrefs.SetInt("playercount", howManyPlayers);
        // LoadScene completes on the following frame, so the line after it still runs in this
        // scene.
        SceneManager.LoadScene("LudoMain");
        // The reward video is requested after the scene change is queued, so it plays over the
        // transition rather than blocking it.
        ADManager.Display_Reward_Video();
    }
    public void callThreePlayerGame()
    {
        strThreePlayer1NameEnglish = ThreePlayer1NameEnglish.text;
        strThreePlayer1DistrictEnglish = ThreePlayer1DistrictEnglish.text;
        strThreePlayer2NameEnglish = ThreePlayer2NameEnglish.text;
        strThreePlayer2DistrictEnglish = ThreePlayer2DistrictEnglish.text;
        strThreePlayer3NameEnglish = ThreePlayer3NameEnglish.text;
        strThreePlayer3DistrictEnglish = ThreePlayer3DistrictEnglish.text;

        SoundManagerScript.buttonAudioSource.Play();
        howManyPlayers = 3;
        PlayerPrefs.SetString("strThreePlayer1NameEnglish", strThreePlayer1NameEnglish);
        PlayerPrefs.SetString("strThreePlayer1DistrictEnglish", strThreePlayer1DistrictEnglish);
        PlayerPrefs.SetString("strThreePlayer2NameEnglish", strThreePlayer2NameEnglish);
        PlayerPrefs.SetString("strThreePlayer2DistrictEnglish", strThreePlayer2DistrictEnglish);
        PlayerPrefs.SetString("strThreePlayer3NameEnglish", strThreePlayer3NameEnglish);
        PlayerPrefs.SetString("strThreePlayer3DistrictEnglish", strThreePlayer3DistrictEnglish);
        PlayerPrefs.SetInt("playercount", howManyPlayers);
        // Same order as the two-player handler: save the inputs and count, queue the scene load,
        // then request the ad.
        SceneManager.LoadScene("LudoMain");
        ADManager.Display_Reward_Video();
    }
    public void callFourPlayerGame() {
        strFourPlayer1NameEnglish = FourPlayer1NameEnglish.text;
        strFourPlayer1DistrictEnglish= FourPlayer1DistrictEnglish.text;
        strFourPlayer2NameEnglish= FourPlayer2NameEnglish.text;
        strFourPlayer2DistrictEnglish= FourPlayer2DistrictEnglish.text;
        strFourPlayer3NameEnglish= FourPlayer3NameEnglish.text;
        strFourPlayer3DistrictEnglish= FourPlayer3DistrictEnglish.text;
        strFourPlayer4NameEnglish= FourPlayer4NameEnglish.text;
        strFourPlayer4DistrictEnglish= FourPlayer4DistrictEnglish.text;

        SoundManagerScript.buttonAudioSource.Play();
        howManyPlayers = 4;
        PlayerPrefs.SetString("strFourPlayer1NameEnglish", strFourPlayer1NameEnglish);
        PlayerPrefs.SetString("strFourPlayer1DistrictEnglish", strFourPlayer1DistrictEnglish);
        PlayerPrefs.SetString("strFourPlayer2NameEnglish", strFourPlayer2NameEnglish);
        PlayerPrefs.SetString("strFourPlayer2DistrictEnglish", strFourPlayer2DistrictEnglish);
        PlayerPrefs.SetString("strFourPlayer3NameEnglish", strFourPlayer3NameEnglish);
        PlayerPrefs.SetString("strFourPlayer3DistrictEnglish", strFourPlayer3DistrictEnglish);
        PlayerPrefs.SetString("strFourPlayer4NameEnglish", strFourPlayer4NameEnglish);
        PlayerPrefs.SetString("strFourPlayer4DistrictEnglish", strFourPlayer4DistrictEnglish);
        PlayerPrefs.SetInt("playercount", howManyPlayers);
        // Same order as the other play handlers: save all eight fields and the count, queue the
        // scene load, then request the ad.
        SceneManager.LoadScene("LudoMain");
        ADManager.Display_Reward_Video();
    }

    /// <summary>
    /// Each open handler differs only in its slot tag. The tag must be set before the dialog is
    /// used, because saveProfilePicturePlayer relies on it to choose a target.
    /// </summary>
    public void openChooseProfilePictureDialogTwoPlayer1()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "TwoPlayer1";
        chooseProfilePictureDialog.SetActive(true);
        // The title is reapplied on every opening, using the language loaded in Start.
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogTwoPlayer2()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "TwoPlayer2";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogThreePlayer1()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "ThreePlayer1";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogThreePlayer2()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "ThreePlayer2";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogThreePlayer3()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "ThreePlayer3";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogFourPlayer1()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "FourPlayer1";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogFourPlayer2()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "FourPlayer2";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogFourPlayer3()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "FourPlayer3";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }

    public void openChooseProfilePictureDialogFourPlayer4()
    {
        SoundManagerScript.buttonAudioSource.Play();
        playerProfileSlot = "FourPlayer4";
        chooseProfilePictureDialog.SetActive(true);
        selectProfilePictureTitle();
    }



    /// <summary>
    /// Closing does not clear the highlighted picture or selectedImageIndex. The next opening,
    /// even for another player, starts with the previous pick.
    /// </summary>
    public void closeChooseProfilePictureDialog()
    {
        SoundManagerScript.buttonAudioSource.Play();
        chooseProfilePictureDialog.SetActive(false);
    }

    public void callProfileImage1()
    {
        SoundManagerScript.buttonAudioSource.Play();
        // Nine handlers share this shape: show one highlight, hide the other eight, store the
        // index and update the preview.
        ProfileImageBg1.gameObject.SetActive(true);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        // The stored index is what saveProfilePicturePlayer applies. SetImage only changes the
        // preview.
        selectedImageIndex = 1;
        SetImage(1);
    }

    public void callProfileImage2()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(true);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 2;
        SetImage(2);
    }
    public void callProfileImage3()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(true);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 3;
        SetImage(3);
    }
    public void callProfileImage4()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(true);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 4;
        SetImage(4);
    }
    public void callProfileImage5()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(true);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 5;
        SetImage(5);
    }
    public void callProfileImage6()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(true);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 6;
        SetImage(6);
    }
    public void callProfileImage7()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(true);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 7;
        SetImage(7);
    }
    public void callProfileImage8()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(true);
        ProfileImageBg9.gameObject.SetActive(false);
        selectedImageIndex = 8;
        SetImage(8);
    }
    public void callProfileImage9()
    {
        SoundManagerScript.buttonAudioSource.Play();
        ProfileImageBg1.gameObject.SetActive(false);
        ProfileImageBg2.gameObject.SetActive(false);
        ProfileImageBg3.gameObject.SetActive(false);
        ProfileImageBg4.gameObject.SetActive(false);
        ProfileImageBg5.gameObject.SetActive(false);
        ProfileImageBg6.gameObject.SetActive(false);
        ProfileImageBg7.gameObject.SetActive(false);
        ProfileImageBg8.gameObject.SetActive(false);
        ProfileImageBg9.gameObject.SetActive(true);
        selectedImageIndex = 9;
        SetImage(9);
    }

    /// <summary>
    /// Shows images[index] in the dialog preview, and logs an error without changing the preview
    /// when the array is too short.
    /// </summary>
    public void SetImage(int index)
    {
        // Only the upper bound is checked. Example: with 9 sprites, SetImage(9) fails, because 9 >
        // 9 is false, while SetImage(8) shows the last sprite.
        if (images.Length > index) {
            imageContainer.sprite = images[index];
        } else {
            Debug.LogError("Invalid image index: " + index);
        }
    }

    /// <summary>
    /// Applies the current pick to the slot named by playerProfileSlot, both as the panel avatar
    /// and as a PlayerPrefs int under "imageContainer" plus the slot tag.
    /// </summary>
    public void saveProfilePicturePlayer() {
        SoundManagerScript.buttonAudioSource.Play();
        // The dialog closes only when the index is valid. An out-of-range index logs an error and
        // leaves the dialog open.
        if (images.Length > selectedImageIndex) {
            // The nine tags never contain one another; for example "FourPlayer1" does not contain
            // "TwoPlayer1". Each tag therefore matches exactly one block below, and an unknown tag
            // matches none.
            if (playerProfileSlot.Contains("TwoPlayer1")) {
                imageContainerTwoPlayer1.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerTwoPlayer1", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("TwoPlayer2"))
            {
                imageContainerTwoPlayer2.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerTwoPlayer2", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("ThreePlayer1"))
            {
                imageContainerThreePlayer1.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerThreePlayer1", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("ThreePlayer2"))
            {
                imageContainerThreePlayer2.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerThreePlayer2", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("ThreePlayer3"))
            {
                imageContainerThreePlayer3.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerThreePlayer3", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("FourPlayer1")) {
                imageContainerFourPlayer1.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerFourPlayer1",selectedImageIndex);
            }
            if (playerProfileSlot.Contains("FourPlayer2"))
            {
                imageContainerFourPlayer2.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerFourPlayer2", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("FourPlayer3"))
            {
                imageContainerFourPlayer3.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerFourPlayer3", selectedImageIndex);
            }
            if (playerProfileSlot.Contains("FourPlayer4"))
            {
                imageContainerFourPlayer4.sprite = images[selectedImageIndex];
                PlayerPrefs.SetInt("imageContainerFourPlayer4", selectedImageIndex);
            }
            // Closing here also plays the button sound, so a successful save plays it twice.
            closeChooseProfilePictureDialog();
        }
        else
            {
                // Nothing is stored and no avatar changes on this path.
                Debug.LogError("Invalid image index: " + selectedImageIndex);
        }
    }

    /// <summary>
    /// Sets the dialog title by looking up the object named "ChooseProfilePictureTitleText" by
    /// name; the ChooseProfilePictureTitleText field is not used. For any other language value the
    /// title and buttons are left as they are.
    /// </summary>
    public void selectProfilePictureTitle()
    {
        if (languageType == "English")
        {
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().text = "SELECT PROFILE PICTURE";
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().fontSize = 50;
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
            ChooseProfilePictureYesImageEnglish.gameObject.SetActive(true);
            ChooseProfilePictureNoImageEnglish.gameObject.SetActive(true);
        }
        else if (languageType == "پښتو")
        {
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().text = "غوره کول غوره تصویر";
            // The second language uses a larger font (60 against 50). Both branches set bold.
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().fontSize = 60;
            GameObject.Find("ChooseProfilePictureTitleText").GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
            ChooseProfilePictureYesImagePashto.gameObject.SetActive(true);
            ChooseProfilePictureNoImagePashto.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// This method serves both the on-screen Back button and the Escape key in Update.
    /// </summary>
    public void GoToBack()
    {
        SoundManagerScript.buttonAudioSource.Play();
        SceneManager.LoadScene("Main Menu");
        // As in the play handlers, the ad request runs after the scene load is queued, and Start
        // of this screen requests an interstitial too.
        ADManager.Display_InterstitialAD();
    }
}
