/*
 * Posts JSON requests to the game server from Unity coroutines and keeps the results in static
 * fields. Each request clears the shared results, sends a UTF-8 JSON body with WWW and waits for
 * it. It then parses the reply through getRMD into rmd, copies rc into ret and, when rc is 0,
 * copies the reply's data fields. Afterwards it calls the given method on the given GameObject
 * through SendMessage, and that method reads ret, session or good_id. Because every field is
 * static, two requests running at once write over each other's results.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LitJson;
using System.Text;

public class GameManagerInterface
{

	public const string Server = "http://game-server.example:8080/games3/api?func=";
	public static string session = null;
	public static string good_id = null;
	public static ArrayList usersArray = new ArrayList ();
	public static ArrayList rankUsersArray = new ArrayList ();
	/// <summary>
	/// Result code of the last request. -1 means no reply was parsed: both resets set it, and a
	/// network error leaves it there.
	/// </summary>
	public static int ret = -1;
	public static RMD rmd = null;
	
	private void Reset ()
	{
		good_id = null;
		usersArray = new ArrayList ();
		rankUsersArray = new ArrayList ();
		ret = -1;
	}
	
	private void Reset2 ()
	{
		good_id = null;
		usersArray = new ArrayList ();
		rankUsersArray = new ArrayList ();
		ret = -1;
	}
	
	public IEnumerator loginByDevNo (int gid, string devn, int init, int himg, string name, GameObject go, string method)
	{
		
		Debug.Log ("devn:" + devn);
		
		// Clears the previous result first, so a network error leaves ret at -1. The session is
		// not cleared.
		Reset2 ();
		
		Hashtable data = new Hashtable ();
		data ["gid"] = "" + gid;
		data ["devn"] = devn;
		data ["jdtm"] = "2014-10-20 10:30:30";
		data ["init"] = "" + init;
		data ["himg"] = "" + himg;
		data ["name"] = name;
		data ["data"] = U3dCallAndroid.a;
		
		string str_params = JsonMapper.ToJson (data);
		byte[] post_data = System.Text.Encoding.UTF8.GetBytes (str_params);
		
		WWW www_instance = new WWW (Server + "loginByDevNo", post_data);
		
		yield return www_instance;
		
		if (www_instance.error != null) {
			Debug.Log (www_instance.error);
		} else {
			loginByDevNoRet (www_instance.text);
		}
		
		// Runs after both success and error; the target tells them apart by ret.
		if (go != null && method != null) {
			go.SendMessage (method);
		}
	}

	private void loginByDevNoRet (string postRet)
	{

		try {
			rmd = getRMD (postRet);
			
			Debug.Log (rmd.rc);
			Debug.Log (rmd.msg);
			Debug.Log (rmd.data);
			
			ret = rmd.rc;
			
			if (rmd.rc == 0) {
				
				JsonData data = rmd.data;
				
				// Fields are read in order. A missing key or a failed int or bool parse stops at
				// that point, with earlier values such as session already set and the exception
				// swallowed below.
				session = data ["sesn"].ToString ();
				PlayerRManager.player.setPid (data ["id"].ToString ());
				PlayerRManager.player.setName (data ["name"].ToString ());
				PlayerRManager.player.setHead (int.Parse (data ["himg"].ToString ()));
				PlayerRManager.player.data = bool.Parse (data ["data"].ToString ());
				PlayerRManager.player.setData (PlayerRManager.player.data);
				Debug.Log ("PlayerRManager.player.data:" + PlayerRManager.player.data);
				Debug.Log ("session received:" + (session != null));
				

			}
			
		} catch (Exception) {
		}
	}
	
	
	public IEnumerator exchangeGood (string code, long gid, GameObject go, string method)
	{
		
		bool invalidSession = false;

			if (!invalidSession) {
				Reset ();

				Hashtable data = new Hashtable ();
				data ["code"] = code;
				data ["gid"] = "" + gid;

				string str_params = JsonMapper.ToJson (data);
				byte[] post_data = System.Text.Encoding.UTF8.GetBytes (str_params);

				WWW www_instance = new WWW (Server + "exchangeGood_NS", post_data);
		
				yield return www_instance;
		
				if (www_instance.error != null) {
		
					Debug.Log (www_instance.error);
					ShowMessage.msg.showMsg (www_instance.error);
				} else {
		
					exchangeGoodRet (www_instance.text);
		
				}
		
				go.SendMessage (method);
			}
	}

	private void exchangeGoodRet (string postRet)
	{
		
		try {
			rmd = getRMD (postRet);
			
			Debug.Log (rmd.rc);
			Debug.Log (rmd.msg);
			Debug.Log (rmd.data);
			
			ret = rmd.rc;
			
			if (rmd.rc == 0) {
				JsonData data = rmd.data;
				
				good_id = data ["good_id"].ToString ();
				Debug.Log ("good_id:" + good_id);
			}
			
		} catch (Exception) {
		}
	}
 
	/// <summary>
	/// A reply that is not JSON or lacks rc leaves the new RMD's rc at -1, so callers skip their rc
	/// == 0 branch. The object is also stored in the static rmd.
	/// </summary>
	private RMD getRMD (string postRet)
	{
		
		rmd = new RMD ();
		
		try {
			JsonData data = JsonMapper.ToObject (postRet);
			
			rmd.setRc (int.Parse (data ["rc"].ToString ()));
			rmd.setMsg (data ["msg"].ToString ());
			rmd.setData (data ["data"]);
			
		} catch (Exception) {
		}

		return rmd;
		
	}
	
	
}
