/*
 * Looks up localized strings from the assembly's embedded string table, created on first use, in
 * the current UI culture; GetResourceString throws when a key is missing, while FindResourceString
 * returns null.
 */
using System.Globalization;
using System.Resources;

namespace Brimeto.CheckForUpdates
{
	/// <summary>
	/// Provides globally used resources like the resource lookup methods through static members.
	/// </summary>
	internal sealed class AssemblyContext
	{
		private static ResourceManager m_RM;

		/// <summary>
		/// The private constructor stops instances from being created, so all access goes through
		/// the static members.
		/// </summary>
		private AssemblyContext()
		{
		}

		public static ResourceManager StringResources
		{
			get
			{
				if (null == m_RM)
				{
					m_RM = new ResourceManager("Brimeto.CheckForUpdates.StringTable", typeof(AssemblyContext).Assembly);
				}
				return m_RM;
			}
		}

		public static string GetResourceString(string key)
		{
			string value = StringResources.GetString(key, CultureInfo.CurrentUICulture);
			if (null == value)
			{
				throw new System.ApplicationException(string.Format("String not found in string table ({0})", key));
			}

			return value;
		}

		public static string FindResourceString(string key)
		{
			string value = StringResources.GetString(key, CultureInfo.CurrentUICulture);
			return value;
		}
	}
}
