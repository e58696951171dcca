// Stand-in for UnityEngine.Texture2D: LoadImage takes a PNG's width and height.
using System.Buffers.Binary;

namespace UnityEngine;

public class Texture2D : Object
{
	public int width, height;

	public Texture2D(int width, int height, TextureFormat format, bool mipChain)
	{
		this.width = width;
		this.height = height;
	}

	/// <summary>
	/// Rejects JPEG, which Unity's LoadImage also decodes.
	/// </summary>
	public bool LoadImage(byte[] data)
	{
		if (data.Length < 24 || System.Text.Encoding.ASCII.GetString(data, 1, 3) != "PNG")
			return false;
		width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
		height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
		return true;
	}
}
