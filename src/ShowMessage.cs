using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;
	public UILabel label;

	void Awake ()
	{
		msg = this;
		label.gameObject.SetActive (false);
	}

	/// <summary>
	/// The message hides itself two seconds later.
	/// </summary>
	public void showMsg (string text)
	{
		label.text = text;
		label.gameObject.SetActive (true);
		Invoke ("HideMsg", 2f);
	}

	void HideMsg ()
	{
		label.gameObject.SetActive (false);
	}
}
