using System;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// A combo box entry: a value shown by its label, so a sorted combo box sorts on the label.
	/// </summary>
	public class LComboBoxItem
	{
		private uint m_value;
		private string m_label;

		public LComboBoxItem(uint value, string label)
		{
			m_value = value;
			m_label = label;
		}

		public uint Value
		{
			get
			{
				return m_value;
			}
		}

		public override string ToString()
		{
			return m_label;
		}
	}
}
