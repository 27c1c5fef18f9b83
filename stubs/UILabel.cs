// Stand-in for NGUI's label: holds its text.
public class UILabel : UnityEngine.MonoBehaviour
{
    public string text;
}
