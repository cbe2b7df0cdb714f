/*
 * Loads translated UI text from per-language files in a folder under the application's startup
 * directory and looks strings up by numeric code. The static constructor lists the language files,
 * keying each by its file name without suffix and labelling it with the text of its code-1 record.
 * It then picks the saved language, or else the first file found, and reads that file's valid
 * records into a sorted list that FindTextByCode bisects. SetLabelText moves label updates onto
 * the label's own thread, and ShortenLabel trims long text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pelratix.App.Properties;

namespace Pelratix
{
	internal static class LocalizedStrings
	{
		public static List<LabelPair> LanguageFiles;

		/// <summary>
		/// If the language folder cannot be listed or holds no language file, entries stays null and
		/// FindTextByCode returns null for every code.
		/// </summary>
		static LocalizedStrings()
		{
			// LanguageFiles is filled as a side effect of LoadLanguageList, so its Count is read
			// only after that call has succeeded.
			if (!LocalizedStrings.LoadLanguageList() || LocalizedStrings.LanguageFiles.Count == 0)
			{
				return;
			}
			string language = string.Empty;
			foreach (LabelPair pair in LocalizedStrings.LanguageFiles)
			{
				if (pair.GetKey() == Settings.Default.Language)
				{
					language = pair.GetKey();
					break;
				}
			}
			// When the saved language has no file, the first file found becomes the saved choice.
			if (string.IsNullOrEmpty(language))
			{
				language = LocalizedStrings.LanguageFiles[0].GetKey();
				Settings.Default.Language = language;
				Settings.Default.Save();
			}
			LocalizedStrings.entries = new List<LookupRecord>();
			// The path is built from the same folder string and the same suffix that
			// LoadLanguageList removed from file names to form the keys.
			string path = Application.StartupPath + StringDecoder.GetString(1914248103) + language + StringDecoder.GetString(1914248023);
			try
			{
				using (StreamReader reader = new StreamReader(path, Encoding.Unicode))
				{
					while (!reader.EndOfStream)
					{
						string line = reader.ReadLine();
						if (!string.IsNullOrEmpty(line))
						{
							LookupRecord record = new LookupRecord(line);
							if (record.IsValid())
							{
								LocalizedStrings.entries.Add(record);
							}
						}
					}
					// SearchText assumes the list is in ascending code order once this sort has
					// run.
					LocalizedStrings.entries.Sort();
				}
			}
			catch
			{
				// A read failure leaves an empty list rather than null; FindTextByCode then calls
				// SearchText(0, -1), which returns null.
				LocalizedStrings.entries.Clear();
			}
		}

		public static void SetLabelText(object control, string text)
		{
			// Controls that are not Labels are ignored.
			if (control is Label)
			{
				Label label = control as Label;
				if (label.InvokeRequired)
				{
					// When called off the UI thread, the method runs itself again through Invoke
					// on the label's thread and then returns, so the text is set only once.
					LocalizedStrings.SetTextCallback method = new LocalizedStrings.SetTextCallback(LocalizedStrings.SetLabelText);
					label.Invoke(method, new object[]
					{
						control,
						text
					});
					return;
				}
				// The text is set only once the label has a window handle.
				if (label.IsHandleCreated)
				{
					label.Text = text;
				}
			}
		}

		private static bool LoadLanguageList()
		{
			bool result;
			try
			{
				LocalizedStrings.LanguageFiles = new List<LabelPair>();
				string folder = Application.StartupPath + StringDecoder.GetString(1914248103);
				DirectoryInfo directoryInfo = new DirectoryInfo(folder);
				// Only files that match the search pattern are examined.
				FileInfo[] files = directoryInfo.GetFiles(StringDecoder.GetString(1914248027));
				if (files != null)
				{
					foreach (FileInfo fileInfo in files)
					{
						string path = Application.StartupPath + StringDecoder.GetString(1914248103) + fileInfo.Name;
						string languageName = LocalizedStrings.ReadLanguageName(path);
						// Files that cannot be read, or that have no code-1 record, are left out
						// of the list.
						if (!string.IsNullOrEmpty(languageName))
						{
							LocalizedStrings.LanguageFiles.Add(new LabelPair(fileInfo.Name.Replace(StringDecoder.GetString(1914248023), string.Empty), languageName));
						}
					}
				}
				// The method returns true even when no file qualified; the caller checks whether
				// the list is empty.
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private static string ReadLanguageName(string path)
		{
			try
			{
				using (StreamReader streamReader = new StreamReader(path, Encoding.Unicode))
				{
					while (!streamReader.EndOfStream)
					{
						string text = streamReader.ReadLine();
						if (!string.IsNullOrEmpty(text))
						{
							LookupRecord record = new LookupRecord(text);
							// The first valid record with code 1 holds the language's display
							// name.
							if (record.IsValid() && record.GetCode() == 1)
							{
								return record.GetText();
							}
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}

		public static string FindTextByCode(int code)
		{
			if (LocalizedStrings.entries == null)
			{
				return null;
			}
			int last = LocalizedStrings.entries.Count - 1;
			return LocalizedStrings.SearchText(0, last, code);
		}

		private static string SearchText(int first, int last, int code)
		{
			// first == last is a one-entry range; first > last occurs only for an empty list.
			if (first >= last)
			{
				if (first != last)
				{
					return null;
				}
				if (code == LocalizedStrings.entries[first].GetCode())
				{
					return LocalizedStrings.entries[first].GetText();
				}
				return null;
			}
			else
			{
				// A two-entry range is checked directly, because a midpoint would equal one of its
				// ends and the recursion could repeat.
				if (last - first == 1)
				{
					if (code == LocalizedStrings.entries[first].GetCode())
					{
						return LocalizedStrings.entries[first].GetText();
					}
					if (code == LocalizedStrings.entries[last].GetCode())
					{
						return LocalizedStrings.entries[last].GetText();
					}
					return null;
				}
				else
				{
					// Odd sums round up, for example (0, 5) gives 3 and (2, 6) gives 4, and the
					// recursion keeps the midpoint in the new range: (0, 5) narrows to (0, 3) or
					// (3, 5).
					int middle = first + last;
					if (middle % 2 == 0)
					{
						middle /= 2;
					}
					else if (middle == 1)
					{
						middle = 0;
					}
					else
					{
						middle = (middle + 1) / 2;
					}
					if (code == LocalizedStrings.entries[middle].GetCode())
					{
						return LocalizedStrings.entries[middle].GetText();
					}
					if (code < LocalizedStrings.entries[middle].GetCode())
					{
						return LocalizedStrings.SearchText(first, middle, code);
					}
					return LocalizedStrings.SearchText(middle, last, code);
				}
			}
		}

		/// <summary>
		/// Text longer than maxLength keeps its first maxLength - 2 characters, then a fixed
		/// marker, then its last character; for example, 10 characters with maxLength 6 keep
		/// characters 0–3, the marker and character 9.
		/// </summary>
		public static string ShortenLabel(string text, int maxLength)
		{
			if (string.IsNullOrEmpty(text) || text.Length <= maxLength)
			{
				return text;
			}
			object[] args = new object[]
			{
				text.Substring(0, maxLength - 2),
				StringDecoder.GetString(1914248008),
				text.Substring(text.Length - 1, 1)
			};
			return string.Concat(args);
		}

		/// <summary>
		/// Stays null until the static constructor reaches the loading step.
		/// </summary>
		private static List<LookupRecord> entries;

		/// <summary>
		/// Matches SetLabelText's signature so that Invoke can call it on the label's thread.
		/// </summary>
		private delegate void SetTextCallback(object control, string text);
	}
}
