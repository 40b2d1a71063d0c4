using UnityEngine;

/// <summary>
/// Sends functionName to target on a click; the receiver reads btnname to know which button it was.
/// </summary>
public class BtnClick : MonoBehaviour
{
	public static string btnname;
	public GameObject target;
	public string functionName;

	void OnClick ()
	{
		btnname = gameObject.name;
		target.SendMessage (functionName);
	}
}
