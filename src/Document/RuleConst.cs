using System;

namespace Calbelia.Pen.Document
{
	public class RuleConst
	{
		/// <summary>
		/// The status of a document, written by name in its "status" tag.
		/// </summary>
		public enum StatusEnum : uint
		{
			ATTENTION = 0,
			LOGGED = 1,
			UNRECOGNIZED = 2
		}
	}
}
