/*
 * Fills combo boxes with localized date-range and date-type choices from arrays of numeric codes.
 * Each code is cast to a CriteriaControl enum, matched to a resource key in the Criteria package,
 * and added as an LComboBoxItem that carries both the code and its label. Both helpers work on the
 * inherited m_Combobox and add nothing when it is null. Items are appended in array order without
 * clearing what is already there, so repeated calls or duplicate codes give repeated entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Search
{
	/// <summary>
	/// Summary description for DateRangeHelper.
	/// </summary>
	public class DateRangeHelper : Calbelia.Pen.Utils.LComboBoxHelper
	{
		public DateRangeHelper(ref ComboBox Combobox) : base(ref Combobox)
		{
		}

		/// <summary>
		/// An empty array adds no items; a null array throws at the foreach, but only when
		/// m_Combobox is set.
		/// </summary>
		public override void Fill(uint[] DateRanges)
		{
			if (m_Combobox != null)
			{
				CriteriaControl.DateRangeEnum DateRangeEnum;
				string strItemLabel;
				Calbelia.Pen.Utils.LComboBoxItem cbItem;
				foreach(uint Range in DateRanges)
				{
					// The cast does not check the value, so a code that matches none of the cases
					// below still reaches the switch and gets an item.
					DateRangeEnum = (CriteriaControl.DateRangeEnum)Range;
    
					// The label is reset on every pass so that an unmatched code gets an empty
					// label instead of the previous item's text.
					strItemLabel = String.Empty;
					switch(DateRangeEnum)
					{
						case CriteriaControl.DateRangeEnum.Any: 
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeAny");
							break;
						case CriteriaControl.DateRangeEnum.Today:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeToday"); 
							break;
						case CriteriaControl.DateRangeEnum.Yesterday:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeYesterday"); 
							break;
						case CriteriaControl.DateRangeEnum.Exactly:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeExactly"); 
							break;
						case CriteriaControl.DateRangeEnum.Before:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeBefore"); 
							break;
						case CriteriaControl.DateRangeEnum.After:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeAfter"); 
							break;
						case CriteriaControl.DateRangeEnum.WithinTwoDays:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeWithinTwoDays"); 
							break;
						case CriteriaControl.DateRangeEnum.WithinTwoMonths:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeWithinTwoMonths"); 
							break;
						case CriteriaControl.DateRangeEnum.WithinTwoWeeks:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateRangeWithinTwoWeeks"); 
							break;
					}

					// The stored value is the input code cast back, so reading a selected item's
					// value gives back exactly the number that was passed in.
					cbItem = new Calbelia.Pen.Utils.LComboBoxItem((uint)DateRangeEnum, strItemLabel);
					m_Combobox.Items.Add(cbItem);
				}
			}
		}
	}

	/// <summary>
	/// Summary description for DateTypeHelper.
	/// </summary>
	public class DateTypeHelper :  Calbelia.Pen.Utils.LComboBoxHelper
	{
		public DateTypeHelper(ref ComboBox Combobox) : base(ref Combobox)
		{
		}
	
		/// <summary>
		/// Works the same way as DateRangeHelper.Fill, but covers the three date kinds.
		/// </summary>
		public override void Fill(uint[] DateTypes)
		{
			if (m_Combobox != null)
			{
				CriteriaControl.DateTypeEnum DateTypeEnum;
				string strItemLabel;
				Calbelia.Pen.Utils.LComboBoxItem cbItem;
				foreach(uint type in DateTypes)
				{
					DateTypeEnum = (CriteriaControl.DateTypeEnum)type;
    
					// This reset keeps an unknown type code from inheriting the previous label;
					// such a code is still added, with an empty label.
					strItemLabel = String.Empty;
					switch(DateTypeEnum)
					{
						case CriteriaControl.DateTypeEnum.Download: 
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateTypeDownload");
							break;
						case CriteriaControl.DateTypeEnum.Creation:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateTypeCreation"); 
							break;
						case CriteriaControl.DateTypeEnum.Modification:
							strItemLabel = Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "DateTypeModification"); 
							break;
					}
    
					cbItem = new Calbelia.Pen.Utils.LComboBoxItem((uint)DateTypeEnum, strItemLabel);
					m_Combobox.Items.Add(cbItem);
				}
			}
		}
	}
}
