// Stand-in for 2D Toolkit's button: when enabled and tapped it sends its message, with its argument
// if it has one, to its target object.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string message;
	public object argument;

	public bool Tap()
	{
		if (!enabled) return false;
		if (argument == null) target.SendMessage(message);
		else target.SendMessage(message, argument);
		return true;
	}
}
