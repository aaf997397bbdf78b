// The start: plays Unity's part, builds the scenes and runs typed commands until Quit.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	static void Main()
	{
		Start();
		// Stops once a script calls Application.Quit or input ends; each typed line is one
		// command.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
			Command(line);
	}

	public static void Start()
	{
		Application.levels = new()
		{
			["splash"] = () => Add<Splash>("splash"),
			["menu"] = () => Add<DemoScript>("menu"),
			["game"] = BuildGame
		};
		Application.LoadLevel("splash");
		// LoadLevel only queues the name; this command runs one frame, which builds the splash
		// scene and prints it.
		Command("start");
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ');
		// Words after the first become numbers, unparsable ones 0: "tap OnShowText 7" gives [0, 7]
		// and calls OnShowText(7) on every script that has it.
		float[] p = words.Skip(1).Select(w => float.TryParse(w, out float n) ? n : 0).ToArray();
		if (words[0] == "swipe")
			EasyTouch.Swipe(p[0], p[1], p[2], p[3]);
		if (words[0] == "key")
			Input.keyDown = Enum.Parse<KeyCode>(words[1]);
		if (words[0] == "tap")
			foreach (MonoBehaviour script in Application.objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
				script.GetType().GetMethod(words[1])?.Invoke(script, p.Skip(1).Select(n => (object)(int)n).ToArray());
		// A wait runs 64 frames per second asked, "wait 5" being 320; other commands run one.
		for (int frame = 0; frame < (words[0] == "wait" ? p[0] * 64 : 1); frame++)
			Application.Frame();
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject o in Application.objects.Where(o => o.activeSelf))
			Console.WriteLine("  " + o.name + string.Concat(o.components.Select(c =>
				c is UILabel label ? " text " + label.text : c is Rigidbody2D body ? " velocity " + body.velocity : "")));
	}

	static T Add<T>(string name, bool active = true) where T : Component, new() =>
		new GameObject(name) { activeSelf = active }.AddComponent<T>();

	static void BuildGame()
	{
		SoundManager sound = Add<SoundManager>("sound");
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.clips = new[] { "game", "oop", "cheer" }.Select(name => new AudioClip { name = name }).ToArray();
		GameObject ball = new("ball");
		// Out of the scene, the ball is only a prefab: never updated or listed, and AddComponent
		// below does not wake its parts.
		Application.objects.Remove(ball);
		ball.AddComponent<PlayerController>().rigid = ball.AddComponent<Rigidbody2D>();
		GameManager game = Add<GameManager>("game");
		game.ballPrefab = ball;
		game.lifeUI = Enumerable.Range(0, 5).Select(i => new GameObject("life" + i)).ToArray();
		// Sets each GameManager field of that name to a new inactive object with a TweenScale.
		foreach (string panel in new[] { "gameOver", "pause", "goal", "nice", "luck" })
			typeof(GameManager).GetField(panel).SetValue(game, Add<TweenScale>(panel, false).gameObject);
		game.uiScore = Add<UILabel>("score");
		game.uiScore1 = Add<UILabel>("score1");
		game.uiScore2 = Add<UILabel>("score2");
	}
}
