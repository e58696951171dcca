// Stand-in for UnityEngine.Input: the orientation comes from DEVICE_ORIENTATION, keys from Engine.Press.
namespace UnityEngine;

public static class Input
{
	public static DeviceOrientation deviceOrientation => Enum.TryParse(Environment.GetEnvironmentVariable("DEVICE_ORIENTATION"), out DeviceOrientation o) ? o : DeviceOrientation.Unknown;

	public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
}
