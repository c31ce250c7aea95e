namespace Telbetec.Utils
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using Telbetec.Utils.Sys;

	[System.Diagnostics.DebuggerDisplay("RWCfg: Values = {config.Count}, Lines = {lines.Count}")]
	#if !EMB
		public
	#endif
	sealed class RWCfg: MyCfg, IRWCfg
	{
		const bool defaultAddNewValues = true;

		List<string> lines = null;

		public static RWCfg CreateNewPrgCfg()
		{
			if (!ReferenceEquals(PrgCfg, null)) { throw new ArgumentException("Config already exists. Can not create new configuration file!"); }
			RWCfg res = new RWCfg();
			PrgCfg = res;
			return res;
		}

		public static RWCfg EditConfigurationFile()
		{
			if (ReferenceEquals(PrgCfg, null))
			{
				return CreateNewPrgCfg();
			}
			if (PrgCfg is RWCfg)
			{
				return (RWCfg)PrgCfg;
			}

			MyCfg oldCfg = PrgCfg;
			try
			{
				PrgCfg = null;
				RWCfg res = new RWCfg(GetFileName(oldCfg));
				PrgCfg = res;
				return res;
			}
			catch
			{
				PrgCfg = oldCfg;
				throw;
			}
		}

		public RWCfg():base() { AddNewValues = defaultAddNewValues; }

		public RWCfg(string fileName)
					: base(fileName) { AddNewValues = defaultAddNewValues; }

		private FileStream NewWriteFile()
		{
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			string path = Path.GetDirectoryName(fileName);
			if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }

			return new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
		}

		public bool AddNewValues { get; set; }

		static bool IsValid(string data, bool key)
		{
			if (string.IsNullOrEmpty(data)) { return true; }
			foreach (char n in data)
			{
				switch (n)
				{
					case '\t':		// 0x09
					case ' ':		// 0x20
					case ']':		// 0x5D
					case '[':		// 0x5B
					case '=':		// 0x3D
						if (!key) continue;
						return false;
				}
				if (n >= '\0' && n < ' ')
				{
					return false;
				}
			}
			return true;
		}

		string FormatLine(string key, string value)
		{
			if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }
			if (!IsValid(key, true)) { throw new ArgumentException("Invalid key value!"); }
			if (!IsValid(value, false)) { throw new ArgumentException("Invalid value data!"); }

			return string.Format("{0}={1}", key, value);
		}

		protected override void ProcessLine(string line)
		{
			base.ProcessLine(line);
			lines.Add(line);
		}

		string IMySubst.this[string key]
		{
			get { return base[key]; }
		}

		public new string this[string key]
		{
			get { return base[key]; }
			set
			{
				if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }
				if (!IsValid(key, true)) { throw new ArgumentException("Invalid key value!"); }
				if (!IsValid(value, false)) { throw new ArgumentException("Invalid value data!"); }

				string lowKey = key.ToLower();
				if (!config.ContainsKey(lowKey))
				{
					if (AddNewValues)
					{
						lines.Add(FormatLine(key, value));
						config.Add(lowKey, value);
						Changed = true;
					}
					else
					{
						throw new KeyNotFoundException();
					}
				}
				else
				{
					if (config[lowKey] != value) { Changed = true; }
					config[lowKey] = value;
				}
			}
		}

		protected override int Load()
		{
			try
			{
				lines = new List<string>(25);
				return base.Load();
			}
			catch (FileNotFoundException) { }
			catch (DirectoryNotFoundException) { }

			using (Stream write = NewWriteFile()) { write.Close(); }
			return 0;
		}

		/// <summary>Set common configuration path</summary>
		public void SetPath(string key, string path)
		{
			if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }

			if (!string.IsNullOrEmpty(path))
			{
				InitPath();
				path = AdvEnviroment.CompressPath(path);
			}

			this[key] = path;
		}

		public void SetPath(string key, string path, ePathMode relativePathMode)
		{
			SetPath(key, path, false, relativePathMode);
		}

		public void SetPath(string key, string path, bool addDescript, params ePathMode[] relativePathMode)
		{
			if (string.IsNullOrEmpty(key)) { throw new ArgumentNullException("key"); }

			if (!string.IsNullOrEmpty(path))
			{
				string src;
				foreach(ePathMode src_mode in relativePathMode)
				{
					if (src_mode == ePathMode.CfgPath)
					{
						src = cfgPath;
					}
					else
					{
						src = GetFolder(src_mode);
					}

					if (!string.IsNullOrEmpty(src))
					{
						if (!src.EndsWith(@"\"))
						{
							src += @"\";
						}

						if (path.StartsWith(src, StringComparison.CurrentCultureIgnoreCase))
						{
							path = path.Remove(0, src.Length);
							if (addDescript)
							{
								path = Path.Combine(GetFolderShortcut(src_mode), path);
							}
							break;
						}
					}
					addDescript = true;
				}
			}

			this[key] = path;
		}

		public int Save()
		{
			if (!Changed) { return -2; }
			if (ReferenceEquals(lines, null)) { return -1; }
			if (lines.Count < 1) { return 0; }

			using (StreamWriter output = new StreamWriter(NewWriteFile(), System.Text.Encoding.UTF8))
			{
				try
				{
					string name, data;
					foreach (string line in lines)
					{
						if (SplitLine(line, out name, out data))
						{
							output.WriteLine(FormatLine(name, config[name.ToLower()]));
						}
						else
						{
							output.WriteLine(line);
						}
					}
				}
				finally
				{
					output.Close();
				}
			}
			Changed = false;

			return lines.Count;
		}

		public bool Changed { get; private set; }

		public void Dispose()
		{
			if (Changed) { Save(); }
		}
	}
}
