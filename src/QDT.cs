using UnityEngine;

/// <summary>
/// The success and failure marks over the play view.
/// </summary>
public class QDT : MonoBehaviour
{
	public static QDT qdt;
	public GameObject success;
	public GameObject fail;

	void Awake ()
	{
		qdt = this;
	}

	public void ShowResult (bool bSuccess, bool bFail)
	{
		success.SetActive (bSuccess);
		fail.SetActive (bFail);
	}
}
