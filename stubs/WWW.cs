// Stand-in for UnityEngine.WWW: reads <WWW_ROOT>/<host>/<path> instead of the network.
namespace UnityEngine;

public class WWW : IDisposable
{
	public string text, error;
	public byte[] bytes;

	/// <summary>
	/// Completes at once; Unity's WWW downloads in the background.
	/// </summary>
	public WWW(string url)
	{
		string root = Environment.GetEnvironmentVariable("WWW_ROOT");
		string path = root != null && Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? Path.Combine(root, uri.Host, uri.AbsolutePath.TrimStart('/')) : null;
		if (path == null || !File.Exists(path)) {
			error = "Cannot resolve " + url;
			return;
		}
		bytes = File.ReadAllBytes(path);
		text = System.Text.Encoding.UTF8.GetString(bytes);
	}

	public WWW(string url, WWWForm form) : this(url)
	{
	}

	public void Dispose()
	{
	}
}
