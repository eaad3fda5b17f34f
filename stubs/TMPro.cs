// Stand-in for TextMesh Pro: the one text component that the scripts set.
namespace TMPro
{
    public class TextMeshPro : UnityEngine.Component
    {
        public string text;
    }
}
