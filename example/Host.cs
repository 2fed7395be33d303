using System;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Does what Unity's player does for the game: loads a scene, runs its frames, hands in the player's taps and
/// shakes, the physics contacts and the UI clicks, and prints the screen.
/// </summary>
public static class Host
{
	static readonly Vector3 REST = new Vector3(0, 0, -1);
	static readonly Vector3 SHAKEN = new Vector3(0, 0, -2);

	static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Title");
		Console.Write(Screen());
		string line;
		while ((line = Console.ReadLine()) != null) {
			bool running = Run(line);
			Console.Write(Screen());
			if (!running) break;
		}
	}

	public static void Start(string scene)
	{
		Engine.build = Scenes.Build;
		Engine.Load(scene);
	}

	/// <summary>
	/// Runs one command; the event happens, then a frame runs. False after quit.
	/// </summary>
	public static bool Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0]) {
		case "tap":
			Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
			Input.fire1 = true;
			break;
		case "shake":
			Input.acceleration = SHAKEN;
			break;
		case "wait":
			for (double t = 1.0 / Application.targetFrameRate; t < double.Parse(w[1]) + 1e-6; t += 1.0 / Application.targetFrameRate) Engine.Frame();
			break;
		case "drop":
			Touch(w[1], "FrontRemover");
			break;
		case "side":
			Touch(w[1], "Remover");
			break;
		case "land":
			foreach (GameObject o in Engine.objects.Where(o => o.tag == w[1]).ToList())
				o.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("Floor") });
			break;
		case "click":
			GameObject target = GameObject.Find(w[1]);
			if (target == null) Console.WriteLine("no " + w[1] + " in the scene");
			else target.SendMessage(w[2]);
			break;
		case "pause":
			Engine.Broadcast("OnApplicationPause");
			break;
		case "quit":
			Engine.Broadcast("OnApplicationQuit");
			return false;
		default:
			Console.WriteLine("commands: tap X Y, shake, wait S, drop TAG, side TAG, land TAG, click NAME MESSAGE, pause, quit");
			return true;
		}
		if (w[0] != "wait") Engine.Frame();
		Input.fire1 = false;
		Input.acceleration = REST;
		return true;
	}

	/// <summary>
	/// The first object tagged so on the table enters the remover's trigger.
	/// </summary>
	static void Touch(string tag, string remover)
	{
		GameObject o = Engine.objects.FirstOrDefault(g => g.tag == tag);
		if (o == null) Console.WriteLine("no " + tag + " on the table");
		else GameObject.Find(remover).SendMessage("OnTriggerEnter", o.GetComponent<Collider>());
	}

	/// <summary>
	/// The enabled labels, the shake hint when shown, how many objects of each tag are on the table, and which of
	/// them hang under another object.
	/// </summary>
	public static string Screen()
	{
		StringBuilder s = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
		foreach (GameObject o in Engine.objects) {
			UILabel label = o.GetComponent<UILabel>();
			if (label != null && label.enabled) s.Append(o.name + "=" + label.text + "\n");
			if (o.name == "ShakeSprite" && o.GetComponent<UISprite>().enabled) s.Append("ShakeSprite shown\n");
		}
		string[] notOnTable = { "Untagged", "MainCamera", "Floor" };
		s.Append("table:");
		foreach (var g in Engine.objects.Where(o => !notOnTable.Contains(o.tag)).GroupBy(o => o.tag).OrderBy(g => g.Key)) s.Append(" " + g.Key + "=" + g.Count());
		s.Append("\n");
		foreach (GameObject o in Engine.objects.Where(o => !notOnTable.Contains(o.tag) && o.transform.parent != null))
			s.Append(o.name + " under " + o.transform.parent.name + "\n");
		return s.ToString();
	}
}
