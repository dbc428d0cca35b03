using System;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Fills a combo box with LComboBoxItem values and selects or reads them by value.
	/// </summary>
	public abstract class LComboBoxHelper
	{
		protected ComboBox m_Combobox;

		public LComboBoxHelper(ref ComboBox Combobox)
		{
			m_Combobox = Combobox;
		}

		public abstract void Fill(uint[] values);

		/// <summary>
		/// Selects the first item holding that value; the selection is left alone when none does.
		/// </summary>
		public void SetSelectedValue(uint value)
		{
			foreach (LComboBoxItem item in m_Combobox.Items)
			{
				if (item.Value == value)
				{
					m_Combobox.SelectedItem = item;
					return;
				}
			}
		}

		public uint GetSelectedValue()
		{
			return ((LComboBoxItem)m_Combobox.SelectedItem).Value;
		}
	}

	/// <summary>
	/// A helper whose labels are strings of a UIPackage, named in m_stringNames for the values
	/// in m_stringValues (both in the same order).
	/// </summary>
	public abstract class LComboBoxHelper2 : LComboBoxHelper
	{
		protected LResManager m_resManager;
		protected uint[] m_stringValues;
		protected string[] m_stringNames;

		public LComboBoxHelper2(ref ComboBox Combobox) : base(ref Combobox)
		{
		}

		public virtual string GetString(uint value)
		{
			int i = Array.IndexOf(m_stringValues, value);
			if (i < 0)
				return string.Empty;
			return m_resManager.GetString(m_stringNames[i]);
		}

		public override void Fill(uint[] values)
		{
			foreach (uint value in values)
				m_Combobox.Items.Add(new LComboBoxItem(value, GetString(value)));
		}
	}

	/// <summary>
	/// The activities a document may have: one bit each, 191 for all of them and 0 for none.
	/// </summary>
	public class LActivityHelper : LComboBoxHelper2
	{
		public LActivityHelper(ref ComboBox Combobox) : base(ref Combobox)
		{
			m_resManager = new LResManager(UIPackage.Utils_strings);
			m_stringValues = new uint[] { 191, 1, 2, 4, 8, 16, 32, 0 };
			m_stringNames = new string[]
			{
				"ActivityAll",
				"Activity1",
				"Activity2",
				"Activity4",
				"Activity8",
				"Activity16",
				"Activity32",
				"ActivityNone"
			};
		}
	}

	/// <summary>
	/// The statuses of RuleConst.StatusEnum.
	/// </summary>
	public class LStatusHelper : LComboBoxHelper2
	{
		public LStatusHelper(ref ComboBox Combobox) : base(ref Combobox)
		{
			m_resManager = new LResManager(UIPackage.Utils_strings);
			m_stringValues = new uint[]
			{
				(uint)Calbelia.Pen.Document.RuleConst.StatusEnum.ATTENTION,
				(uint)Calbelia.Pen.Document.RuleConst.StatusEnum.LOGGED,
				(uint)Calbelia.Pen.Document.RuleConst.StatusEnum.UNRECOGNIZED
			};
			m_stringNames = new string[] { "ATTENTION", "LOGGED", "UNRECOGNIZED" };
		}
	}
}
