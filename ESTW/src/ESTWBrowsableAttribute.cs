using System;

namespace ESTW
{
	/// <summary>
	/// Marks a property as shown (true) or hidden (false) in the EstwPropertyGrid, which filters
	/// on ESTWBrowsable(true). A property without the attribute counts as hidden (Default).
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class ESTWBrowsableAttribute : Attribute
	{
		public static readonly ESTWBrowsableAttribute Yes = new ESTWBrowsableAttribute(true);

		public static readonly ESTWBrowsableAttribute Default = new ESTWBrowsableAttribute(false);

		private readonly bool m_bBrowsable;

		public ESTWBrowsableAttribute(bool browsable)
		{
			m_bBrowsable = browsable;
		}

		public override bool Equals(object obj)
		{
			ESTWBrowsableAttribute other = obj as ESTWBrowsableAttribute;
			return other != null && other.m_bBrowsable == m_bBrowsable;
		}

		public override int GetHashCode()
		{
			return m_bBrowsable.GetHashCode();
		}

		public override bool IsDefaultAttribute()
		{
			return Equals(Default);
		}
	}
}
