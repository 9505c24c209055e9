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

			// If either name is null or empty the elements count as equal, so such elements stay
			// unordered relative to all others.
			if (!String.IsNullOrEmpty(ie1.Name) && !String.IsNullOrEmpty(ie2.Name))
			{
				return String.Compare(ie1.Name, ie2.Name, StringComparison.CurrentCulture);
			}

			return 0;
		}
	}
}
