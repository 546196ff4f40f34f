using System.Text.RegularExpressions;
using System;

/// <summary>
/// Helper methods for removing quotes and tags from strings
/// </summary>
internal sealed class UnquoteHelper
{
	//A bit wasteful, but quicker, to create just once
	private static Regex tagRegex = new Regex(@"(\<(?:[^""'>]|""[^""]*""|'[^']*')*\>)+",
			RegexOptions.Compiled | RegexOptions.CultureInvariant);

	/// <summary>
	/// Returns a string where all quotes were removed
	/// </summary>
	/// <param name="quotedString">The string to be unquoted</param>
	/// <returns>An unquoted string</returns>
	public static string Unquote(string quotedString)
	{
		// Null and empty input come back unchanged.
		if (string.IsNullOrEmpty(quotedString))
		{
			return quotedString;
		}
		// Quotes become spaces and Trim drops the outer ones, so '"D:\Data\"' becomes 'D:\Data\'
		// before the next step.
		quotedString = quotedString.Replace('"', ' ');
		quotedString = quotedString.Trim();
		const string RootDirWithPath = @"C:\";
		// A trailing backslash is dropped only past 3 characters, so 'C:\' stays a root while
		// 'D:\Data\' becomes 'D:\Data'.
		if (quotedString.Length >= 1 && quotedString[quotedString.Length - 1] == '\\' && quotedString.Length > RootDirWithPath.Length)
		{
			quotedString = quotedString.Remove(quotedString.Length - 1);
		}
		const string RootDirWithoutPath = "C:";
		// A bare drive such as 'D:' gets its backslash back, giving 'D:\'.
		if (quotedString.Length == RootDirWithoutPath.Length && char.IsLetter(quotedString[0]) && quotedString[1] == ':')
		{
			quotedString += "\\";
		}

		return quotedString;
	}

	/// <summary>
	/// Extracts the text string from any structured tag string.
	/// Removes tags and unescapes literals.
	/// </summary>
	/// <param name="htmlString">The string with tags and escaped strings</param>
	/// <returns>The extracted text string.</returns>
	public static string ExtractTextFromHtml(string htmlString)
	{
		// Tags are removed before entities are decoded, so '&lt;b&gt;' ends as the literal text
		// '<b>' rather than being stripped.
		return UnescapeHtml(RemoveTags(htmlString));
	}

	/// <summary>
	/// Removes any container string values (including start and end containers).
	/// e.g.  <acronym title="Directory Services on Linux">DSL</acronym> becomes DSL
	/// and <b><i>some bold italisized text</i></b> becomes some bold italisized text.
	/// </summary>
	/// <param name="taggedString">The string that the tags should be removed from.</param>
	/// <returns>The string without the tags and without starting and ending quotes.</returns>
	public static string RemoveTags(string taggedString)
	{
		// A run of adjacent tags is one match, and a quoted attribute value may hold '>' without
		// ending the tag.
		taggedString = tagRegex.Replace(taggedString, string.Empty);

		// Quotes become spaces and the result is trimmed, as in Unquote, but the text is no path,
		// so its backslashes and a leading 'X:' stay as they are.
		return taggedString.Replace('"', ' ').Trim();
	}

	/// <summary>
	/// Will remove everything that looks like a tag from the string.  Will also remove
	/// things like the ghosting stuff when you print on a monocrome printer.
	/// </summary>
	public static string UnescapeHtml(string textToFormat)
	{
		if (string.IsNullOrEmpty(textToFormat))
		{
			return string.Empty;
		}

		// Order matters: &amp; is decoded after &lt; and &gt;, so '&amp;lt;' becomes '&lt;', not
		// '<'.
		string[] removeChars = {
                                   @"<.*?>",
                                   @"(\x001b\[).*?m",
                                   @"&gt;",
                                   @"&lt;",
                                   @"&amp;",
                                   @"&apos;",
                                   @"&quot;",
                                   @"&#39;",
                                   @"&#039;"
                               };

		// Each replacement belongs to the pattern at the same index, so both arrays must stay the
		// same length.
		string[] replaceChars = { "", "", ">", "<", "&", "'", "\"", "'", "'" };

		string decodedString = textToFormat;
		for (int i = 0; i < removeChars.Length; i++)
		{
			Regex r = new Regex(removeChars[i]);

			decodedString = r.Replace(decodedString, replaceChars[i]);
		}

		return decodedString;
	}

	/// <summary>
	///  Decodes encoded '%' notations.
	/// </summary>
	/// <param name="encodedStr">The encoded string</param>
	/// <returns>The decoded string</returns>
	public static string DecodeUriEncodedString(string encodedStr)
	{
		try
		{
			// For example, 'a%20b' becomes 'a b'.
			return Uri.UnescapeDataString(encodedStr);
		}
		catch (UriFormatException)
		{
			//The string couldnt be unescaped, return the original value
			return encodedStr;
		}
	}
}
