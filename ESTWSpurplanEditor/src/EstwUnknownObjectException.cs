/*
 * An exception derived from SystemException with the usual four constructors, including the
 * protected one that rebuilds an instance from serialized data.
 */
using System;

using System.Runtime.Serialization;

namespace ESTWSpurplanEditor
{
	[Serializable]
	public class EstwUnknownObjectException : System.SystemException
	{
		public EstwUnknownObjectException() { }
		public EstwUnknownObjectException(string message) : base(message) { }
		public EstwUnknownObjectException(string message, System.Exception inner) : base(message, inner) { }
		protected EstwUnknownObjectException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Returns a fixed name only, so the message, inner exception and stack trace do not appear
		/// in this string.
		/// </summary>
		public override string ToString()
		{
			return "ESTWUnknownObjectException";
		}
	}
}
