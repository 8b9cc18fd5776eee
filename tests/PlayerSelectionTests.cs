/*
 * Drives PlayerSelection through the scene builder and checks what it shows and stores: the panel
 * and texts for each language and count, the names and districts saved on play, the profile
 * picture dialog, Escape, and fallback cases. Each test starts from PlayerSelectionScene.Open or
 * Build, which clear PlayerPrefs and every object, so no state carries over from an earlier test
 * as long as tests run one at a time. Buttons are pressed by calling the screen's public methods
 * or SendMessage. Results are read from the wired fields, PlayerPrefs and
 * SceneManager.loadedScene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerSelectionTests
{
    /// <summary>
    /// Reads a public field by a name built at run time, such as "FourPlayer{i}NameEnglish"; a name
    /// that is not declared makes GetField return null, and the call on it then throws.
    /// </summary>
    static T Field<T>(PlayerSelection screen, string name)
    {
        return (T)typeof(PlayerSelection).GetField(name).GetValue(screen);
    }

    /// <summary>
    /// The parent's state counts too, so a title inside a hidden panel reads false even when its
    /// own object is active.
    /// </summary>
    static bool Visible(Component component)
    {
        return component.gameObject.activeInHierarchy;
    }

    [Fact]
    public void OpeningShowsThePanelOfTheLanguageAndCount()
    {
        // With three players in English, only the three-player panel and its English title show,
        // the name fields hold "Player 1" to "Player 3", and the back label is "Back" at size 40.
        var screen = PlayerSelectionScene.Open("English", 3);
        Assert.True(screen.EnglishThreePlayerSelection.activeInHierarchy);
        Assert.False(screen.EnglishTwoPlayerSelection.activeInHierarchy);
        Assert.False(screen.EnglishFourPlayerSelection.activeInHierarchy);
        Assert.True(Visible(screen.ThreetitleTextEnglish));
        Assert.False(Visible(screen.ThreetitleTextPashto));
        Assert.Equal(new[] { "Player 1", "Player 2", "Player 3" },
            new[] { screen.ThreePlayer1NameEnglish.text, screen.ThreePlayer2NameEnglish.text, screen.ThreePlayer3NameEnglish.text });
        Assert.True(Visible(screen.ThreePlayerPlayButtonEnglish));
        var back = GameObject.Find("BackButton").GetComponentInChildren<Text>();
        Assert.Equal(("Back", 40), (back.text, back.fontSize));

        // Opening again rebuilds the whole world, so the objects from the English run are gone; in
        // Pashto the four names and their placeholders are set, and the back label is bold at size
        // 80.
        screen = PlayerSelectionScene.Open("پښتو", 4);
        Assert.True(screen.EnglishFourPlayerSelection.activeInHierarchy);
        Assert.False(screen.EnglishThreePlayerSelection.activeInHierarchy);
        Assert.True(Visible(screen.FourtitleTextPashto));
        Assert.False(Visible(screen.FourtitleTextEnglish));
        for (int i = 1; i <= 4; i++)
        {
            var name = Field<InputField>(screen, $"FourPlayer{i}NameEnglish");
            Assert.Equal($"پلیر {i}", name.text);
            Assert.Equal($"پلیر {i}", name.placeholder.GetComponent<Text>().text);
            Assert.Equal("ولسوالۍ", Field<InputField>(screen, $"FourPlayer{i}DistrictEnglish").placeholder.GetComponent<Text>().text);
        }
        Assert.True(Visible(screen.FourPlayerPlayButtonPashto));
        back = GameObject.Find("BackButton").GetComponentInChildren<Text>();
        Assert.Equal(("شاته", 80, FontStyle.Bold), (back.text, back.fontSize, back.fontStyle));
    }

    [Theory]
    [InlineData(2, "Two")]
    [InlineData(3, "Three")]
    [InlineData(4, "Four")]
    public void PlayStoresTheNamesAndDistrictsAndLoadsTheMatch(int count, string prefix)
    {
        // The field names carry the count's word, so count 2 with prefix "Two" fills
        // TwoPlayer1NameEnglish and TwoPlayer2NameEnglish; each is expected back in PlayerPrefs
        // under the same name with "str" in front.
        var screen = PlayerSelectionScene.Open("English", count);
        for (int i = 1; i <= count; i++)
        {
            Field<InputField>(screen, $"{prefix}Player{i}NameEnglish").text = "Name " + i;
            Field<InputField>(screen, $"{prefix}Player{i}DistrictEnglish").text = "District " + i;
        }
        screen.gameObject.SendMessage($"call{prefix}PlayerGame");

        for (int i = 1; i <= count; i++)
        {
            Assert.Equal("Name " + i, PlayerPrefs.GetString($"str{prefix}Player{i}NameEnglish"));
            Assert.Equal("District " + i, PlayerPrefs.GetString($"str{prefix}Player{i}DistrictEnglish"));
        }
        // Besides the names, play stores the player count and asks for the LudoMain scene.
        Assert.Equal(count, PlayerPrefs.GetInt("playercount"));
        Assert.Equal("LudoMain", SceneManager.loadedScene);
    }

    [Theory]
    [InlineData("English", "SELECT PROFILE PICTURE")]
    [InlineData("پښتو", "غوره کول غوره تصویر")]
    public void ChoosingAPictureShowsAndStoresItForTheSlot(string languageType, string title)
    {
        var screen = PlayerSelectionScene.Open(languageType, 3);
        // Opening the dialog from the second slot of the three-player panel makes that slot the
        // one a later save writes to; picking picture 4 shows it in the dialog and makes its
        // highlight visible.
        screen.openChooseProfilePictureDialogThreePlayer2();
        Assert.True(screen.chooseProfilePictureDialog.activeInHierarchy);
        Assert.Equal(title, screen.ChooseProfilePictureTitleText.text);

        screen.callProfileImage4();
        Assert.Same(screen.images[4], screen.imageContainer.sprite);
        Assert.True(Visible(screen.ProfileImageBg4));
        screen.saveProfilePicturePlayer();

        // Saving copies picture 4 to that slot only, stores index 4 under the slot's container
        // name and closes the dialog.
        Assert.Same(screen.images[4], screen.imageContainerThreePlayer2.sprite);
        Assert.Null(screen.imageContainerThreePlayer1.sprite);
        Assert.Equal(4, PlayerPrefs.GetInt("imageContainerThreePlayer2"));
        Assert.False(screen.chooseProfilePictureDialog.activeInHierarchy);
    }

    [Fact]
    public void ClosingTheDialogStoresNothingAndKeepsThePick()
    {
        // Closing after picking picture 7 leaves the slot and the prefs untouched, but the pick
        // survives: reopening for slot 2 still highlights 7, and saving stores 7 there.
        var screen = PlayerSelectionScene.Open("English", 2);
        screen.openChooseProfilePictureDialogTwoPlayer1();
        screen.callProfileImage7();
        screen.closeChooseProfilePictureDialog();
        Assert.False(screen.chooseProfilePictureDialog.activeInHierarchy);
        Assert.Null(screen.imageContainerTwoPlayer1.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("imageContainerTwoPlayer1"));

        screen.openChooseProfilePictureDialogTwoPlayer2();
        Assert.True(Visible(screen.ProfileImageBg7));
        screen.saveProfilePicturePlayer();
        Assert.Equal(7, PlayerPrefs.GetInt("imageContainerTwoPlayer2"));
    }

    [Fact]
    public void EscapeGoesBackToTheMainMenu()
    {
        var screen = PlayerSelectionScene.Open("English", 2);
        // An Update with no key held loads nothing.
        screen.gameObject.SendMessage("Update");
        Assert.Null(SceneManager.loadedScene);

        // Escape is held for this one Update only and released right after.
        Input.heldKey = KeyCode.Escape;
        screen.gameObject.SendMessage("Update");
        Input.heldKey = KeyCode.None;
        Assert.Equal("Main Menu", SceneManager.loadedScene);
    }

    [Fact]
    public void UnknownLanguageHidesAllPanelsAndMissingCountShowsFour()
    {
        // An unknown language shows none of the three panels.
        var screen = PlayerSelectionScene.Open("Deutsch", 2);
        Assert.False(screen.EnglishTwoPlayerSelection.activeInHierarchy);
        Assert.False(screen.EnglishThreePlayerSelection.activeInHierarchy);
        Assert.False(screen.EnglishFourPlayerSelection.activeInHierarchy);

        // Build without Open leaves howManyPlayers unset, so GetInt gives 0, and Start then shows
        // the four-player panel with names up to "Player 4".
        screen = PlayerSelectionScene.Build();
        PlayerPrefs.SetString("languageType", "English");
        screen.gameObject.SendMessage("Start");
        Assert.True(screen.EnglishFourPlayerSelection.activeInHierarchy);
        Assert.Equal("Player 4", screen.FourPlayer4NameEnglish.text);
    }

    [Fact]
    public void SavingWithNoPickStoresPictureZero()
    {
        // Saving with nothing picked stores picture 0 and gives the slot images[0].
        var screen = PlayerSelectionScene.Open("English", 4);
        screen.openChooseProfilePictureDialogFourPlayer3();
        screen.saveProfilePicturePlayer();
        Assert.Same(screen.images[0], screen.imageContainerFourPlayer3.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("imageContainerFourPlayer3"));
        Assert.False(screen.chooseProfilePictureDialog.activeInHierarchy);
    }

    [Fact]
    public void APictureNumberPastTheImagesIsRefused()
    {
        var screen = PlayerSelectionScene.Open("English", 2);
        // Only nine images remain, indexes 0 to 8, so index 9 is refused and logged while the
        // earlier pick of 4 stays in the dialog.
        screen.images = screen.images.Take(9).ToArray();
        // Console output is captured so the error messages can be counted, and it is put back
        // after the save.
        var stdout = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        screen.openChooseProfilePictureDialogTwoPlayer1();
        screen.callProfileImage4();
        screen.callProfileImage9();
        Assert.Contains("Invalid image index: 9", log.ToString());
        Assert.Same(screen.images[4], screen.imageContainer.sprite);

        screen.saveProfilePicturePlayer();
        Console.SetOut(stdout);
        // The save adds to the log so that the error appears exactly twice in all, and it changes
        // nothing: the dialog stays open and the slot and prefs stay empty.
        Assert.Equal(2, log.ToString().Split("Invalid image index: 9").Length - 1);
        Assert.True(screen.chooseProfilePictureDialog.activeInHierarchy);
        Assert.Null(screen.imageContainerTwoPlayer1.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("imageContainerTwoPlayer1"));
    }
}
