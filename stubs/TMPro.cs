// A stand-in for TextMeshPro, not the package: its text component, as a plain component.
namespace TMPro
{
    public class TMP_Text : UnityEngine.Behaviour { }
}
