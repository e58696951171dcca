/*
 * Runs the game from the console. It registers the scene builders, loads LoadingScene, then reads
 * one command per line and advances exactly one engine frame after each line, even an empty or
 * unknown one. wait runs frames until that much game time has passed, key holds a key for the next
 * frame, and dump prints every root object's tree. Any other two-word line sends a method name to
 * the first active object of that name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part of the Unity engine: builds the scenes, runs the frames and takes the player's clicks as typed lines.
Scenes.Register();
Console.WriteLine("Commands, one a line: wait <seconds> | <object> <method> | key <KeyCode> | dump");
SceneManager.LoadScene("LoadingScene");
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds)) {
		Engine.Wait(seconds);
	} else if (words.Length == 2 && words[0] == "key") {
		if (Enum.TryParse(words[1], out KeyCode key))
			Engine.Press(key);
		else
			Console.WriteLine("No key " + words[1]);
	} else if (words.Length == 1 && words[0] == "dump") {
		foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null).ToArray())
			Dump(o.transform, "");
	} else if (words.Length == 2) {
		GameObject target = GameObject.Find(words[0]);
		if (target == null)
			Console.WriteLine("No active object " + words[0]);
		else
			target.SendMessage(words[1]);
	} else if (words.Length > 0) {
		Console.WriteLine("Unknown command " + line);
	}
	Engine.Frame();
}

// Prints one line per object, indented two spaces per level, with its active flag, anchored
// position and any text or sprite size, then recurses into the children in order.
void Dump(Transform t, string indent)
{
	GameObject o = t.gameObject;
	Text text = o.GetComponent<Text>();
	Sprite sprite = o.GetComponent<Image>()?.sprite;
	Console.WriteLine(indent + o.name + (o.activeSelf ? " " : " inactive ") + ((RectTransform)t).anchoredPosition
		+ (text == null ? "" : " text \"" + text.text + "\"")
		+ (sprite == null ? "" : " sprite " + sprite.name + " " + sprite.rect.width + "x" + sprite.rect.height));
	for (int i = 0; i < t.childCount; i++)
		Dump(t.GetChild(i), indent + "  ");
}
