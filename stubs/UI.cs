// Stand-in for Unity's UI package, which can't run here: a Text label holds its text.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
