// Stand-in for UnityEngine.WWWForm: keeps each value as UTF-8 bytes, as Unity does; the file that WWW reads doesn't depend on them.
namespace UnityEngine;

public class WWWForm
{
	readonly List<byte[]> data = new List<byte[]>();

	public void AddField(string fieldName, string value) => data.Add(System.Text.Encoding.UTF8.GetBytes(value));
}
