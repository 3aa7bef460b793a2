/*
 * Builds fixed arrays of display strings, mixing localized labels looked up by key in
 * Common.dictLang with generated numeric steps. Each property builds a new array on every read, so
 * the labels follow whatever the language table holds at that moment. IndexOfItem turns a shown
 * string back into its position in one of these arrays.
 */
using System;

namespace Radio
{
	internal class Items
	{
		public static string[] CommonItems
		{
			get
			{
				return new string[]
				{
					Common.dictLang["1020"],
					Common.dictLang["1021"]
				};
			}
		}

		public static string[] ModelItems
		{
			get
			{
				return new string[]
				{
					Config.appconfg.softname + " CH16"
				};
			}
		}

		public static string[] SqlItems
		{
			get
			{
				string[] array = new string[10];
				for (int i = 0; i <= 9; i++)
				{
					array[i] = i.ToString();
				}
				return array;
			}
		}

		public static string[] TotItems
		{
			get
			{
				string[] array = new string[41];
				// Slot 0 holds a localized label, and slots 1 to 40 hold multiples of 15, so index
				// 2 reads "30" and index 40 reads "600".
				array[0] = Common.dictLang["1020"];
				for (int i = 1; i <= 40; i++)
				{
					array[i] = string.Format("{0}", i * 15);
				}
				return array;
			}
		}

		public static string[] TotWarnItems
		{
			get
			{
				string[] array = new string[11];
				array[0] = Common.dictLang["1020"];
				for (int i = 1; i <= 10; i++)
				{
					array[i] = string.Format("{0}", i);
				}
				return array;
			}
		}

		public static string[] VoxGainItems
		{
			get
			{
				string[] array = new string[9];
				for (int i = 1; i <= 9; i++)
				{
					// Values "1" to "9" sit at indexes 0 to 8, so an index is always one less than
					// its value.
					array[i - 1] = i.ToString();
				}
				return array;
			}
		}

		public static string[] VoxDelayItems
		{
			get
			{
				string[] array = new string[6];
				array[0] = "0.3";
				for (int i = 1; i <= 4; i++)
				{
					// Together with the fixed ends, this gives "0.3", "0.5", "1.0", "1.5", "2.0",
					// "3.0", so the steps between entries are uneven.
					array[i] = (0.5 * i).ToString("F1");
				}
				array[5] = "3.0";
				return array;
			}
		}

		public static string[] ScrBrightItems
		{
			get
			{
				string[] array = new string[4];
				for (int i = 1; i <= 4; i++)
				{
					array[i - 1] = string.Format("{0}", i);
				}
				return array;
			}
		}

		public static string[] VoiceItems
		{
			get
			{
				return new string[]
				{
					Common.dictLang["1028"],
					Common.dictLang["1014"],
					Common.dictLang["1013"]
				};
			}
		}

		public static string[] KeyItems
		{
			get
			{
				return new string[]
				{
					Common.dictLang["1028"],
					Common.dictLang["1328"],
					Common.dictLang["1203"],
					Common.dictLang["1204"],
					Common.dictLang["1221"]
				};
			}
		}

		public static string[] TopKeyItems
		{
			get
			{
				return new string[]
				{
					Common.dictLang["1028"],
					Common.dictLang["1239"]
				};
			}
		}

		public static string[] SpecialCodeItems
		{
			get
			{
				return new string[]
				{
					Common.dictLang["1346"],
					Common.dictLang["1347"]
				};
			}
		}

		public static int IndexOfItem(string s, string[] items)
		{
			int result;
			// This is a linear scan using case-sensitive string equality. When nothing matches, it
			// returns items.Length rather than -1, so callers must range-check the result. A null
			// s throws.
			for (result = 0; result < items.Length; result++)
			{
				if (s.Equals(items[result]))
				{
					break;
				}
			}
			return result;
		}
	}
}
