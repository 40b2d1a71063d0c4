/*
 * Holds one parsed server reply: the result code, the message and the data. rc stays -1 until it
 * is set.
 */
using UnityEngine;
using LitJson;

public class RMD
{
	public string msg;
	public JsonData data;
	public int rc = -1;

	public void setRc (int rc)
	{
		this.rc = rc;
	}

	public void setMsg (string msg)
	{
		this.msg = msg;
	}

	public void setData (JsonData data)
	{
		this.data = data;
	}
}
