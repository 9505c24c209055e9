namespace ESTWSpurplanEditor
{
	using System;
	using System.Collections;

	public class UniqueNameComparer : IComparer 
	{
		public UniqueNameComparer()
		{
		}

		public int Compare (object x, object y)
		{
			IUniqueName ie1 = (IUniqueName) x;
			IUniqueName ie2 = (IUniqueName) y;

			// Elements with a null or empty name count as equal to each other and sort before
			// all elements with a name.
			bool empty1 = String.IsNullOrEmpty(ie1.Name);
			bool empty2 = String.IsNullOrEmpty(ie2.Name);
			if (!empty1 && !empty2)
			{
				return String.Compare(ie1.Name, ie2.Name, StringComparison.CurrentCulture);
			}

			return empty2.CompareTo(empty1);
		}
	}
}
