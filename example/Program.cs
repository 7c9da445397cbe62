// The host's part, not Unity: starts the game at scene 0 of the build, as the engine does on the phone,
// and plays it from commands on standard input, one a line, each echoed (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Engine.Start(Scenes.All);
Engine.Frame();
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
	Console.WriteLine("> " + line);
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
	float[] number = word.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
	switch (word.FirstOrDefault()) {
		case "tap" when target: Engine.Tap(target); break;
		case "drag" when number.Length == 2 && !float.IsNaN(number[0] + number[1]): Engine.Drag(number[0], number[1]); break;
		case "back": Engine.Back(); break;
		case "event" when target && word.Length == 3: target.SendMessage(word[2]); break;
		case "wait" when number.Length == 1 && number[0] >= 0: Engine.Wait(number[0]); break;
		case "pause": Engine.Pause(true); break;
		case "resume": Engine.Pause(false); break;
		case "show":
			foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
				Console.WriteLine($"  {g.name} at {g.transform.position}" + (g.GetComponent<SpriteRenderer>()?.sprite is Sprite s ? ", sprite " + s.name : ""));
			break;
		default: Console.WriteLine("unknown command or object: " + line); break;
	}
}
