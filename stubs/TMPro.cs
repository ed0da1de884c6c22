// Stand-in for TextMesh Pro, not the package itself: only the member that src/ calls.
namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text { get; set; }
    }
}
