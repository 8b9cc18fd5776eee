using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the screen's scene holds, since no engine scene runs here: every public
/// field of PlayerSelection wired to an object of its own, named like the field.
/// </summary>
public static class PlayerSelectionScene
{
    /// <summary>
    /// Starts from an empty world and wakes the sound manager, as loading the scene does.
    /// </summary>
    public static PlayerSelection Build()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.NewScene();
        var screen = new GameObject("PlayerSelection").AddComponent<PlayerSelection>();
        // The panels and the dialog are the GameObject fields: made first, as the others' parents.
        var fields = typeof(PlayerSelection).GetFields().Where(f => f.FieldType != typeof(string) && f.FieldType != typeof(Sprite[]));
        foreach (var field in fields.OrderBy(f => f.FieldType != typeof(GameObject)))
        {
            var gameObject = new GameObject(field.Name, ParentOf(screen, field.Name));
            var component = field.FieldType == typeof(GameObject) ? null : gameObject.AddComponent(field.FieldType);
            field.SetValue(screen, (object)component ?? gameObject);
            if (Regex.IsMatch(field.Name, "^chooseProfilePictureDialog$|^ProfileImageBg|PlayButton|^ChooseProfilePicture(Yes|No)"))
                gameObject.SetActive(false);
            if (component is InputField inputField)
                inputField.placeholder = new GameObject("Placeholder", gameObject).AddComponent<Text>();
        }
        new GameObject("Text", new GameObject("BackButton")).AddComponent<Text>();
        screen.images = Enumerable.Range(0, 10).Select(i => new Sprite { name = "picture " + i }).ToArray();

        var soundManager = new GameObject("SoundManager");
        soundManager.AddComponent<AudioSource>();
        soundManager.AddComponent<SoundManagerScript>();
        soundManager.SendMessage("Awake");
        return screen;
    }

    /// <summary>
    /// Stores the language and count as the main menu does, then runs the screen's Start.
    /// </summary>
    public static PlayerSelection Open(string languageType, int howManyPlayers)
    {
        var screen = Build();
        PlayerPrefs.SetString("languageType", languageType);
        PlayerPrefs.SetInt("howManyPlayers", howManyPlayers);
        screen.gameObject.SendMessage("Start");
        return screen;
    }

    static GameObject ParentOf(PlayerSelection screen, string name)
    {
        if (name.StartsWith("English"))
            return null;
        if (name.StartsWith("Two") || name.Contains("TwoPlayer"))
            return screen.EnglishTwoPlayerSelection;
        if (name.StartsWith("Three") || name.Contains("ThreePlayer"))
            return screen.EnglishThreePlayerSelection;
        if (name.StartsWith("Four") || name.Contains("FourPlayer"))
            return screen.EnglishFourPlayerSelection;
        if (name.StartsWith("ProfileImage") || name.StartsWith("ChooseProfilePicture") || name == "imageContainer")
            return screen.chooseProfilePictureDialog;
        return null;
    }
}
