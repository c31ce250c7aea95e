namespace Telbetec.Utils.Sys
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Expands and compresses paths through named %placeholders%: the ones registered by
	/// SetPathExpand, the folder shortcuts that MyCfg writes, and environment variables.
	/// </summary>
	static class AdvEnviroment
	{
		static readonly Dictionary<string, string> expands = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "%CommonApplicationData%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) },
			{ "%ApplicationData%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) },
			{ "%MyDocuments%", Environment.GetFolderPath(Environment.SpecialFolder.Personal) },
			{ "%MyPictures%", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) },
			{ "%temp%", Path.GetTempPath() }
		};

		/// <summary>Registers the value of a placeholder; a second call replaces it.</summary>
		public static void SetPathExpand(string name, string value)
		{
			expands[name] = value;
		}

		/// <summary>Replaces every known placeholder, case-insensitively, then environment variables.</summary>
		public static string ExpandPath(string path)
		{
			if (string.IsNullOrEmpty(path)) { return path; }
			foreach (KeyValuePair<string, string> item in expands)
			{
				string value = item.Value;
				path = Regex.Replace(path, Regex.Escape(item.Key), m => value, RegexOptions.IgnoreCase);
			}
			return Environment.ExpandEnvironmentVariables(path);
		}

		/// <summary>Replaces the longest known folder that begins the path by its placeholder.</summary>
		public static string CompressPath(string path)
		{
			if (string.IsNullOrEmpty(path)) { return path; }
			string name = null, folder = string.Empty;
			foreach (KeyValuePair<string, string> item in expands)
			{
				if (!string.IsNullOrEmpty(item.Value) && item.Value.Length > folder.Length
					&& path.StartsWith(item.Value, StringComparison.OrdinalIgnoreCase))
				{
					name = item.Key;
					folder = item.Value;
				}
			}
			return ReferenceEquals(name, null) ? path : name + path.Substring(folder.Length);
		}
	}
}
