/*
 * Turns nullable booleans into display text and parses text into bool; a null input to the text
 * methods gives an empty string.
 */
using System;

namespace IP_Installer.Common
{
	public static class Converter
	{
		/// <summary>
		/// Returns the translated Enabled or Disabled text, looked up by key through
		/// MultilingualOperation.
		/// </summary>
		public static string Enable(bool? value)
		{
			if (!value.HasValue)
				return "";

			if(!value.Value)
				return MultiLanguage.MultilingualOperation.GetTransText("Disabled");
			
			return MultiLanguage.MultilingualOperation.GetTransText("Enabled"); 
		}

		public static string EnableYseOrNo(bool? value)
		{
			if (!value.HasValue)
				return "";

			if (!value.Value)
				return MultiLanguage.MultilingualOperation.GetTransText("No2");

			return MultiLanguage.MultilingualOperation.GetTransText("Yes2");
		}

		public static string BoolToString(bool? value)
		{
			if (!value.HasValue)
				return "";

			return value.Value ? "True" : "False";
		}

		/// <summary>
		/// bool.TryParse ignores case and surrounding spaces, so "TRUE" gives true, while "1",
		/// "yes", null and empty all give false.
		/// </summary>
		public static bool StringToBool(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;

			bool result = false;
			if (bool.TryParse(value, out result))
			{
				return result;
			}

			return false;
		}
	}
}
