/*
 * Each call of UpdateDescriptionText turns the search fields into a fresh Filter and a sentence
 * describing it. It stores both and then notifies listeners through OnChangedFilter.
 */
using System;
using System.Windows.Forms;
using CalnoNo.ValsafenClasses;
using LanriVo;

namespace CyveTix.Recovery
{
	/// <summary>
	/// The search fields build the recovery Filter: a part of the name, a type, a size (KB)
	/// compared as the drop-down says, and the date chosen in the calendar.
	/// </summary>
	public partial class SearchFiles
	{
		public SearchFiles()
		{
			InitializeComponent();
			FilesTypes.FillComboBoxByFilesTypes(cmbType);
			// Selecting the first items before the first description gives SelectedItem and the
			// compare index defined values.
			cmbType.SelectedIndex = 0;
			cmbCompare.SelectedIndex = 0;
			UpdateDescriptionText(this, EventArgs.Empty);
		}

		private static string RtfText(string text)
		{
			// Backslashes are escaped first; done later, the backslashes added before braces would
			// be doubled. For example, "a{b" becomes "a\{b".
			return text.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
		}

		private void UpdateDescriptionText(object sender, EventArgs e)
		{
			Filter filter = new Filter();
			filter.FileNamePart = txtFilename.Text.Trim();
			string name = filter.FileNamePart.Length == 0 ? SR.SearchFiles.NameFileAny : string.Format(SR.SearchFiles.NameFile, filter.FileNamePart);

			FileTypeWrapper type = cmbType.SelectedItem as FileTypeWrapper;
			filter.FileType = type == null ? ".*" : type.FileExt;
			string typeText = filter.FileType == ".*" ? SR.SearchFiles.TypeFileAny : string.Format(SR.SearchFiles.TypeFile, type.FileDescription);

			string sizeText = SR.SearchFiles.SizeAny;
			long size;
			// Empty or non-numeric text leaves the size range at 0 to long.MaxValue.
			if (long.TryParse(txtSize.Text.Trim(), out size))
			{
				switch (cmbCompare.SelectedIndex)
				{
					case 0:
						filter.MinSize = size;
						filter.MaxSize = size;
						sizeText = string.Format(SR.SearchFiles.SizeEqual, size);
						break;
					case 1:
						// The bounds are inclusive, so "more than 10" gives MinSize 11 and "less
						// than 10" gives MaxSize 9.
						filter.MinSize = size + 1;
						sizeText = string.Format(SR.SearchFiles.SizeMore, size);
						break;
					case 2:
						filter.MaxSize = size - 1;
						sizeText = string.Format(SR.SearchFiles.SizeLess, size);
						break;
					default:
						throw new NotSupportedException(SR.SearchFiles.TypeOfCompareNotSupported);
				}
			}

			string dateText = SR.SearchFiles.DateToday;
			// DateTime.MinValue means no date was picked; picking today keeps the default LastDate
			// of today.
			if (selectedDate != DateTime.MinValue && selectedDate.Date != DateTime.Today)
			{
				filter.LastDate = selectedDate.Date;
				dateText = string.Format(SR.SearchFiles.Date, selectedDate.ToString(AppSettings.ShortDateFormat));
			}

			_searchFilter = filter;
			_filterDescription = string.Format(SR.SearchFiles.Description, name, typeText, sizeText, dateText);
			// Each part is escaped and wrapped in \b and \b0, so it shows in bold inside the RTF
			// label.
			lblDescription.Rtf = "{\\rtf1 " + string.Format(SR.SearchFiles.Description, "\\b " + RtfText(name) + "\\b0 ",
				"\\b " + RtfText(typeText) + "\\b0 ", "\\b " + RtfText(sizeText) + "\\b0 ", "\\b " + RtfText(dateText) + "\\b0 ") + "}";
			OnChangedFilter();
		}
	}
}
