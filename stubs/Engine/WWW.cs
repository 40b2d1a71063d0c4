// Stand-in for Unity's WWW: a real HTTP POST through HttpClient, which honours the standard
// http_proxy setting. A coroutine that yields it waits until isDone.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		public volatile bool isDone = false;
		public string error = null;
		public string text = null;

		public WWW (string url, byte[] postData)
		{
			Task.Run (async () => {
				try {
					using (HttpClient client = new HttpClient ()) {
						HttpResponseMessage reply = await client.PostAsync (url, new ByteArrayContent (postData));
						text = await reply.Content.ReadAsStringAsync ();
						if (!reply.IsSuccessStatusCode) {
							error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
						}
					}
				} catch (Exception e) {
					error = e.Message;
				}
				isDone = true;
			});
		}
	}
}
