// Stand-in for UnityEngine.HideInInspector.
namespace UnityEngine;

public class HideInInspector : Attribute
{
}
