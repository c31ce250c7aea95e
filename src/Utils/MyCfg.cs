namespace Telbetec.Utils
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Collections;
	using Telbetec.Utils.Sys;
	using System.Collections.Generic;

	[System.Diagnostics.DebuggerDisplay("MyCfg: Values = {config.Count}")]
	#if !EMB
		public
	#endif
	class MyCfg: IMyCfg
	{
		protected readonly string fileName, cfgPath;
		protected Dictionary<string, string> config = null;

		static MyCfg()
		{
			try
			{
				PrgCfg = new MyCfg(@"%apppath%\%appname%.cfg");
			}
			catch
			{
				try
				{
					PrgCfg = new MyCfg();
				}
				catch
				{
					PrgCfg = null;
				}
			}
		}

		public static MyCfg PrgCfg { get; protected set; }
		
		public static bool ExistPrgCfg
		{
			get { return !object.ReferenceEquals(PrgCfg, null); }
		}

		protected static string GetFileName(MyCfg oldCfg) { return oldCfg.fileName; }

		protected static string GetDefaultFile()
		{
			string appName = GetAppName();
			string appPath = GetFolder(ePathMode.Default);
			return Path.Combine(Path.Combine(appPath, appName), appName) + ".cfg";
		}

		protected static string GetAppName()
		{
			return Path.GetFileNameWithoutExtension(Application.ExecutablePath);
		}

		public enum ePathMode
		{
			Null = 0,
			Default = 1,			// Default directory (Application Data Common)
			CfgPath = 2,			// Relative to CfgFile
			ExcutablePath = 3,		// Relative to Excutable directory
			UserAppDataPath = 4,		// Relative to Application Data User subDirectory
			CommonAppDataPath = 5,	// Relative to Application Data Common subDirectory
			MyDocPath = 6,			// Relative to MyDocument subDirectory
			MyPicPath = 7,			// Relative to MyPictures subDirectory
			TempPath = 8,			// Temporary directory
			TempFile = 9			// Random temporary file
		}

		protected static string GetFolder(ePathMode type)
		{
			switch (type)
			{
				case ePathMode.Default:			return System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				case ePathMode.CommonAppDataPath: return System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				case ePathMode.ExcutablePath:	return Path.GetDirectoryName(Application.ExecutablePath);
				case ePathMode.UserAppDataPath: return System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				case ePathMode.MyDocPath:		return System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				case ePathMode.MyPicPath:		return System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
				case ePathMode.TempPath:		return Path.GetTempPath();
				case ePathMode.TempFile:		return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				default:						return null;
			}
		}

		protected static string GetFolderShortcut(ePathMode type)
		{
			switch (type)
			{
				case ePathMode.Default:			return "%CommonApplicationData%";
				case ePathMode.CommonAppDataPath: return @"%CommonApplicationData%";
				case ePathMode.CfgPath:			return "%cfgfile%";
				case ePathMode.ExcutablePath:	return "%apppath%";
				case ePathMode.UserAppDataPath: return @"%ApplicationData%";
				case ePathMode.MyDocPath:		return @"%MyDocuments%";
				case ePathMode.MyPicPath:		return @"%MyPictures%";
				case ePathMode.TempPath:		return "%temp%";
				case ePathMode.TempFile:		return "%tempfile%";
				default:						return null;
			}
		}

		public MyCfg(): this(GetDefaultFile())
		{
		}

		public MyCfg(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			SInitPath();
			this.fileName = Path.GetFullPath(AdvEnviroment.ExpandPath(fileName));
			if (!object.ReferenceEquals(PrgCfg, null) && string.Compare(this.fileName, PrgCfg.fileName, true) == 0)
			{
				throw new ArgumentException("Can not open root configuration file in this mode!");
			}

			cfgPath = Path.GetDirectoryName(this.fileName);

			LastError = null;
			Reload();
			if (!object.ReferenceEquals(LastError, null))
			{
				throw LastError;
			}
		}

		public static void SInitPath()
		{
			AdvEnviroment.SetPathExpand("%apppath%", GetFolder(ePathMode.ExcutablePath));
			AdvEnviroment.SetPathExpand("%appname%", GetAppName());
		}
		
		protected void InitPath()
		{
			SInitPath();
			AdvEnviroment.SetPathExpand("%cfgfile%", cfgPath);
		}

		protected virtual FileStream NewReadFile()
		{
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}

		public int Reload()
		{
			try
			{
				return Load();
			}
			catch (Exception any)
			{
				LastError = any;
				return -1;
			}
		}

		protected virtual int Load()
		{
			LastError = null;
			config = new Dictionary<string, string>(50);
			using (StreamReader input = new StreamReader(NewReadFile(), Encoding.Default))
			{
				try
				{
					while (input.Peek() >= 0)
					{
						ProcessLine(input.ReadLine());
					}
				}
				finally
				{
					input.Close();
				}
			}

			return config.Count;
		}

		protected virtual void ProcessLine(string line)
		{
			string key, data;
			if (SplitLine(line, out key, out data))
			{
				config[key.ToLower()] = data;
			}
		}
		
		protected virtual bool SplitLine(string input, out string key, out string data)
		{
			if (!string.IsNullOrEmpty(input) && !input.StartsWith(";") && !input.StartsWith("#"))
			{
				int i = input.IndexOf('=');
				if (i > 0)
				{
					key = input.Substring(0, i);
					data = input.Substring(i + 1);
					return true;
				}
			}
			key = null;
			data = null;
			return false;
		}

		public virtual string this[string key]
		{
			get
			{
				if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }
				key = key.ToLower();
				return config.ContainsKey(key) ? config[key] : null;
			}
		}

		public virtual Exception LastError { get; protected set; }

		public virtual string GetPath(string key) { return GetPath(key, ePathMode.Default, ePathMode.Default); }

		public virtual string GetPath(string key, ePathMode relativePath) { return GetPath(key, relativePath, ePathMode.Default); }

		public virtual string GetPath(string key, ePathMode relativePath, ePathMode unknownPath)
		{
			if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }
			key = key.ToLower();
			if (config.ContainsKey(key))
			{
				string res = config[key];
				if (!string.IsNullOrEmpty(res))
				{
					InitPath();
					res = AdvEnviroment.ExpandPath(res);
					if (Path.IsPathRooted(res))
					{
						return res;
					}
					return Path.Combine(relativePath == ePathMode.CfgPath ? cfgPath : GetFolder(relativePath), res);
				}
			}

			if (unknownPath == ePathMode.CfgPath)
			{
				return cfgPath;
			}
			return GetFolder(unknownPath);
		}

		public virtual bool Contains(string key)
		{
			if (string.IsNullOrEmpty(key)) {throw new ArgumentNullException("key");}
			return config.ContainsKey(key.ToLower());
		}

		#region Implementation of IEnumerable<T>
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
		{
			return config.GetEnumerator();
		}
		//Not Generic
		IEnumerator IEnumerable.GetEnumerator()
		{
			return config.GetEnumerator();
		}
		#endregion
	}
}
