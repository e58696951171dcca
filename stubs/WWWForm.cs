// Stand-in for UnityEngine.WWWForm: the file that WWW reads doesn't depend on the fields.
namespace UnityEngine;

public class WWWForm
{
	public void AddField(string fieldName, string value)
	{
	}
}
