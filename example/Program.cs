// The host: opens the screen for a language and a player count, then reads one user action a
// line from standard input and prints what is visible after each.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Exactly two arguments are needed, the language and the player count; int.Parse throws on a count
// that is not a number.
if (args.Length != 2)
{
    Console.WriteLine("usage: dotnet run --project example -- English|پښتو 2|3|4 < actions.txt");
    return;
}
var screen = PlayerSelectionScene.Open(args[0], int.Parse(args[1]));
PrintScreen(screen);

string line;
// The loop ends at the end of input or as soon as an action has asked SceneManager for a scene,
// since loadedScene then holds a name.
while (SceneManager.loadedScene == null && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    // A line such as "TwoPlayer1NameEnglish=Ann" sets that input field's text; the name before the
    // first '=' is looked up with GameObject.Find, so a field hidden itself or by its panel is not
    // found.
    int equals = line.IndexOf('=');
    if (equals >= 0)
    {
        var inputField = GameObject.Find(line[..equals])?.GetComponent<InputField>();
        if (inputField == null)
            Console.WriteLine("no visible input field " + line[..equals]);
        else
            inputField.text = line[(equals + 1)..];
    }
    else if (line == "Escape")
    {
        // Escape is held for exactly one Update call and then released, so later Updates do not
        // see it.
        Input.heldKey = KeyCode.Escape;
        screen.gameObject.SendMessage("Update");
        Input.heldKey = KeyCode.None;
    }
    else if (typeof(PlayerSelection).GetMethod(line, Type.EmptyTypes) == null)
        Console.WriteLine("no button for " + line);
    else
        screen.gameObject.SendMessage(line);
    PrintScreen(screen);
}

static void PrintScreen(PlayerSelection screen)
{
    Console.WriteLine("visible:");
    // Every public field whose object is active along with all its parents is listed; the strings
    // and the sprite array are neither GameObject nor Component and are skipped.
    foreach (var field in typeof(PlayerSelection).GetFields())
    {
        var value = field.GetValue(screen);
        var gameObject = value as GameObject ?? (value as Component)?.gameObject;
        if (gameObject != null && gameObject.activeInHierarchy)
            Console.WriteLine($"  {field.Name}{Shows(gameObject)}");
    }
    // The back button is no field of PlayerSelection, so it is looked up by name and its label is
    // read from its Text child.
    var backButton = GameObject.Find("BackButton");
    if (backButton != null)
        Console.WriteLine($"  BackButton{Shows(backButton.GetComponentInChildren<Text>().gameObject)}");
}

static string Shows(GameObject gameObject)
{
    // Checks run input field, then text, then image; an object with none of these, such as a
    // panel, shows its name only.
    if (gameObject.GetComponent<InputField>() is InputField inputField)
        return $": \"{inputField.text}\" (placeholder \"{inputField.placeholder.GetComponent<Text>().text}\")";
    if (gameObject.GetComponent<Text>() is Text text)
        return $": \"{text.text}\" size {text.fontSize} {text.fontStyle}";
    if (gameObject.GetComponent<Image>() is Image image)
        return image.sprite == null ? "" : ": " + image.sprite.name;
    return "";
}
