// Stand-ins for the UnityEngine enums that the game names.
namespace UnityEngine;

public enum TextAnchor { MiddleCenter = 4 }

public enum TextureFormat { RGB24 = 3 }

public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

public enum KeyCode { Escape = 27 }
