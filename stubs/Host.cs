// Not Unity's: the host's part, which the Unity player plays in the game. It feeds the next
// frame's input and runs frames; physics and NGUI's event system are not rebuilt, so the host
// delivers trigger contacts and clicks with SendMessage("OnTriggerEnter", collider) and
// SendMessage("OnClick").
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		// The mouse moves to (x, y) and presses, or releases, its button in the next frame.
		public static void Mouse(float x, float y, bool press)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			if (press) Input.buttonDown = true;
			else Input.buttonUp = true;
		}

		public static void Key(KeyCode key) { Input.keyDown = key; }

		// Press, then release, over (x, y): a frame each.
		public static void Tap(float x, float y)
		{
			Mouse(x, y, true);
			Frame();
			Mouse(x, y, false);
			Frame();
		}

		// Start once, then Update, on each enabled MonoBehaviour of each active GameObject of the
		// loaded scene; then this frame's input is cleared.
		public static void Frame()
		{
			Application.inFrame = true;
			try
			{
				foreach (GameObject g in GameObject.scene.ToArray())
					foreach (MonoBehaviour behaviour in g.components.OfType<MonoBehaviour>().ToArray())
					{
						if (!behaviour.started && Runs(behaviour))
						{
							behaviour.started = true;
							behaviour.Call("Start", null);
						}
						if (Runs(behaviour)) behaviour.Call("Update", null);
					}
			}
			finally
			{
				Application.EndFrame();
				Input.buttonDown = Input.buttonUp = false;
				Input.keyDown = null;
			}
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			GameObject g = behaviour.gameObject;
			return behaviour.enabled && g.activeInHierarchy && g.components.Contains(behaviour) && GameObject.scene.Contains(g);
		}
	}
}
