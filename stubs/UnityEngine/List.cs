// Stand-in of Boo.Lang's List, the list of the Unity 4 engine's script runtime: the members that
// src/ calls.
namespace Boo.Lang
{
	public class List
	{
		readonly System.Collections.Generic.List<object> elementos = new System.Collections.Generic.List<object>();

		public int length { get { return elementos.Count; } }

		public object this[int index] { get { return elementos[index]; } }

		public void Add(object item)
		{
			elementos.Add(item);
		}
	}
}
