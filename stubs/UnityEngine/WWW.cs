// Stand-in of the Unity 4 engine: WWW and WWWForm over real HTTP. The request is made when the
// WWW is created, so it is done before the coroutine that yields it resumes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			campos.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	public class WWW
	{
		static readonly HttpClient cliente = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };

		public string text { get; private set; }
		public string error { get; private set; }
		public Texture2D texture { get; private set; }

		public WWW(string url) : this(url, null)
		{
		}

		/// <summary>
		/// POSTs the form's fields when given one, GETs otherwise; error stays null on success.
		/// </summary>
		public WWW(string url, WWWForm form)
		{
			text = "";
			try
			{
				HttpRequestMessage pedido = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (form != null) pedido.Content = new FormUrlEncodedContent(form.campos);
				using (HttpResponseMessage respuesta = cliente.Send(pedido))
				{
					text = new StreamReader(respuesta.Content.ReadAsStream()).ReadToEnd();
					if (!respuesta.IsSuccessStatusCode)
					{
						error = (int)respuesta.StatusCode + " " + respuesta.ReasonPhrase;
						return;
					}
				}
				texture = new Texture2D(1, 1);
				texture.name = Path.GetFileName(new Uri(url).AbsolutePath);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}
