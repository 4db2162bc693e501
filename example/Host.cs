// The host's commands: show, frames N, click MESSAGE, back, tap, gui CAPTION, type TEXT, hit TAG, load SCENE.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Do(string line)
	{
		// Split into at most two parts so the argument keeps its inner spaces: "type hello world"
		// gives "type" and "hello world". Surrounding quotes are then stripped.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim().Trim('"') : "";
		switch (words[0])
		{
			case "show": Console.WriteLine(Show()); return;
			// A non-numeric count falls through to the usage text. The loop stops early once a
			// frame sets Engine.quit. It returns here, so the shared frame at the bottom is not
			// run.
			case "frames": if (!int.TryParse(arg, out int n)) goto default; for (int i = n; i > 0 && !Engine.quit; i--) Engine.Frame(); return;
			case "click": Click(arg); break;
			// If that frame quit, the method returns before the frame at the bottom is run.
			case "back": Engine.back = true; Engine.Frame(); if (Engine.quit) return; break; // its frame, then the next fixed step
			case "tap": Engine.touch = true; break;
			case "gui": Engine.press = arg; break;
			case "type": Engine.typed = arg; break;
			case "hit": Hit(arg); break;
			case "load": Engine.Load(arg); break;
			case "": return;
			default: Console.WriteLine("commands: show, frames N, click MESSAGE, back, tap, gui CAPTION, type TEXT, hit TAG, load SCENE"); return;
		}
		// Commands that only set an Engine input flag rely on this single frame to act on it.
		Engine.Frame();
	}

	// The scene's name, then each active object that shows something (on camera, where the scene has one).
	public static string Show()
	{
		var screen = new StringBuilder("== " + Engine.scene + "\n");
		var camera = GameObject.Find("Main Camera");
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			if (camera != null && Math.Abs(o.transform.position.x - camera.transform.position.x) > 56.8f) continue;
			// An object with no Renderer gives null, not false, so it is still listed.
			if (o.GetComponent<Renderer>()?.enabled == false) continue;
			// The first non-null source wins. A TextMesh with empty text stops the chain and the
			// object is then skipped, even if it has a sprite.
			string shown = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<tk2dTextMesh>()?.shown
				?? o.GetComponent<tk2dSpriteAnimator>()?.playing ?? o.GetComponent<tk2dSprite>()?.CurrentSpriteName;
			if (!string.IsNullOrEmpty(shown)) screen.Append(o.name + ": " + shown + "\n");
		}
		foreach (var g in GUI.shown) screen.Append(g + "\n");
		return screen.ToString().TrimEnd();
	}

	// A tk2d button sends its message to the active object whose script has that method.
	static void Click(string message)
	{
		// Only the first matching object in Engine.Objects order receives the message.
		var target = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy
			&& o.GetComponents<MonoBehaviour>().Any(c => Engine.Find(c.GetType(), message) != null));
		if (target == null) Console.WriteLine("no button sends " + message);
		else target.SendMessage(message);
	}

	// The player touches the object with that tag: a trigger, or a solid contact. Nothing touches the NoHit layer.
	static void Hit(string tag)
	{
		// The NoHit check runs here, so a player on that layer counts as absent and nothing is
		// sent.
		var player = Engine.Objects.FirstOrDefault(o => o.tag == "Player" && o.activeInHierarchy && o.layer != LayerMask.NameToLayer("NoHit"));
		var other = Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		if (player == null || other == null) { Console.WriteLine("nothing to hit"); return; }
		var collider = other.GetComponent<Collider>();
		if (collider != null && collider.isTrigger) player.SendMessage("OnTriggerEnter", collider);
		else player.SendMessage("OnCollisionEnter", new Collision(other));
	}
}
