/*
 * Round-trips settings through RWCfg and MyCfg on a temporary file, checks that AdvEnviroment
 * expands and compresses registered placeholders, and checks that MyLang gives a built-in tab
 * caption when no language file is loaded. The tests share static state, such as the placeholder
 * table that AdvEnviroment never clears, so parallel test runs are turned off for the whole
 * assembly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Telbetec.Translations;
using Telbetec.Utils;
using Telbetec.Utils.Sys;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telbetec.JournalAnalyzerHU.Tests
{
	public class ConfigTests
	{
		[Fact]
		public void ValuesAndPathsAreSavedAndReadBack()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "test.cfg");
			string exePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "data.txt");
			string cfgDir = Path.GetDirectoryName(file);

			using (RWCfg cfg = new RWCfg(file))
			{
				// The file is written after RWCfg is created and Reload picks it up; the test then
				// expects the comment to stay first and Name to be replaced in place.
				File.WriteAllText(file, "; comment\nName=old\n");
				cfg.Reload();
				cfg["Name"] = "new";
				cfg["Other"] = "2";
				// A path under the executable folder is expected to be stored behind the %apppath%
				// prefix and read back in full.
				cfg.SetPath("Data", exePath);
				cfg.SetPath("Relative", cfgDir + @"\rel.txt", MyCfg.ePathMode.CfgPath);
				cfg.SetPath("Marked", cfgDir + @"\rel.txt", true, MyCfg.ePathMode.CfgPath);
				Assert.Equal(6, cfg.Save());
			}

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(new[] { "; comment", "Name=new", "Other=2" }, new[] { lines[0], lines[1], lines[2] });
			Assert.StartsWith("Data=%apppath%", lines[3]);

			MyCfg read = new MyCfg(file);
			Assert.Equal("new", read["name"]);
			Assert.Equal(exePath, read.GetPath("Data"));
			Assert.Equal(Path.Combine(cfgDir, "rel.txt"), read.GetPath("Relative", MyCfg.ePathMode.CfgPath));
			// Marked was saved with the flag set, so it is expected to resolve against the config
			// folder even though no mode is passed here.
			Assert.Equal(Path.Combine(cfgDir, "rel.txt"), read.GetPath("Marked"));
			File.AppendAllText(file, "Added=yes\n");
			Assert.Equal(6, read.Reload());
			Assert.Equal("yes", read["Added"]);
		}

		[Fact]
		public void PlaceholdersExpandAndCompress()
		{
			AdvEnviroment.SetPathExpand("%testroot%", "/first");
			// The dictionary ignores case, so this replaces the value of %testroot% but keeps that
			// spelling of the key, which CompressPath returns below.
			AdvEnviroment.SetPathExpand("%TestRoot%", "/srv/data");
			AdvEnviroment.SetPathExpand("%testdeep%", "/srv/data/deep");

			Assert.Equal("/srv/data/x", AdvEnviroment.ExpandPath("%TESTROOT%/x"));
			// Both /srv/data and /srv/data/deep begin the path, and the longer one (14 characters
			// against 9) wins.
			Assert.Equal("%testdeep%/f.txt", AdvEnviroment.CompressPath("/srv/data/deep/f.txt"));
			Assert.Equal("%testroot%/f.txt", AdvEnviroment.CompressPath("/srv/data/f.txt"));
			Assert.Equal(Path.GetTempPath() + "a", AdvEnviroment.ExpandPath("%Temp%a"));
		}

		[Fact]
		public void TranslateGivesBuiltInDefaultWithoutLanguageFile()
		{
			TabPage tab = new TabPage("designer");
			MyLang.Translate(tab, "ItemsTab");
			Assert.Equal("Items", tab.Text);
		}
	}
}
