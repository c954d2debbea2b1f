// Stand-in for the Unity engine's WWW and WWWForm: real HTTP through HttpClient. A GET without a
// form, a POST of the form's url-encoded fields with one; isDone turns true when the answer is in.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int value) { AddField(fieldName, value.ToString()); }
		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
		public byte[] data
		{
			get { return new FormUrlEncodedContent(fields).ReadAsByteArrayAsync().Result; }
		}
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		string failure;

		public readonly string url;

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			request = Send(form == null ? null : new FormUrlEncodedContent(form.fields));
		}
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			ByteArrayContent body = new ByteArrayContent(postData);
			foreach (KeyValuePair<string, string> h in headers) body.Headers.TryAddWithoutValidation(h.Key, h.Value);
			request = Send(body);
		}

		async Task<string> Send(HttpContent content)
		{
			try
			{
				HttpResponseMessage response = content == null
					? await client.GetAsync(url).ConfigureAwait(false)
					: await client.PostAsync(url, content).ConfigureAwait(false);
				string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				return body;
			}
			catch (Exception e)
			{
				failure = e.Message;
				return "";
			}
		}

		public bool isDone { get { return request.IsCompleted; } }
		/// <summary>
		/// Frames do not pass in real time, so a coroutine waiting on a request holds its frame until
		/// the answer (the client's timeout bounds it): a busy machine plays the same as an idle one.
		/// </summary>
		internal bool WaitForAnswer() { return request.Wait(client.Timeout + TimeSpan.FromSeconds(1)); }
		public string text { get { return isDone ? request.Result : ""; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
		/// <summary>Null on success, as in Unity; the reason otherwise.</summary>
		public string error { get { return isDone ? failure : null; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public void Dispose() { }
	}
}
