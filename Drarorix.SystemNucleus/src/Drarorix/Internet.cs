using System;
using System.Text.RegularExpressions;

namespace Drarorix
{
	/// <summary>
	/// The <see cref="Drarorix.Internet"/> class encapsulates Internet-related operations.
	/// </summary>
	public sealed class Internet
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Drarorix.Internet"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor is made to be private, so that the class cannot be instantiated from the outside.
		/// </remarks>
		private Internet() { }

		/// <summary>
		/// Opens a link.
		/// </summary>
		/// <param name="linkUrl">The link URL.</param>
		public static void OpenLink(Uri linkUrl)
		{
			// FileName is a URL rather than an executable, so this depends on the shell resolving
			// it to the default handler. Shell execute is the default in .NET Framework.
			System.Diagnostics.Process browser = new System.Diagnostics.Process();
			browser.StartInfo.FileName = linkUrl.AbsoluteUri;
			browser.Start();
			// Close only releases this Process object's handle; the launched browser keeps
			// running.
			browser.Close();
		}

		/// <summary>
		/// Cleanses the URL.
		/// </summary>
		/// <param name="inputUrl">The URL.</param>
		/// <returns></returns>
		public static Uri CleanseUrl(Uri inputUrl)
		{
			// AbsoluteUri is only valid on an absolute Uri; a relative Uri makes this line throw
			// InvalidOperationException.
			string url = inputUrl.AbsoluteUri;

			// Scheme, user info, host and port are kept as they are; only the remaining text is cleansed.
			// A '#' is escaped too, so one in text put into a query (a drive model) stays in the query.
			string authority = inputUrl.GetLeftPart(UriPartial.Authority);
			url = url.Substring(authority.Length);

			//Since '%' is used to replace the 'special' characters, it needs to be the first character that's replaced.
			url = Regex.Replace(url, @"%(?![0-9A-Fa-f]{2})", "%25");

			url = url.Replace("<", "%3C");

			url = url.Replace(">", "%3E");

			url = url.Replace("#", "%23");

			url = url.Replace("!", "%21");

			url = url.Replace("*", "%2A");

			url = url.Replace("\\", "%5C");

			url = url.Replace("[", "%5B");

			url = url.Replace("]", "%5D");

			url = url.Replace("@", "%40");

			url = url.Replace(";", "%3B");

			url = url.Replace(",", "%2C");

			url = url.Replace("$", "%24");

			url = url.Replace("(", "%28");

			url = url.Replace(")", "%29");

			url = url.Replace("{", "%7B");

			url = url.Replace("}", "%7D");

			url = url.Replace("|", "%7C");

			url = url.Replace("^", "%5E");

			// The result is built from the replaced text. For example, "a(b)" becomes "a%28b%29".
			return new Uri(authority + url);
		}
	}
}
