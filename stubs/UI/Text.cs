// Stand-in for UnityEngine.UI.Text.
namespace UnityEngine.UI;

public class Text : Behaviour
{
	public string text = "";
	public int fontSize;
}
