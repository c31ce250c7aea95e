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

			using (RWCfg cfg = new RWCfg(file))
			{
				File.WriteAllText(file, "; comment\nName=old\n");
				cfg.Reload();
				cfg["Name"] = "new";
				cfg["Other"] = "2";
				cfg.SetPath("Data", exePath);
				Assert.Equal(4, cfg.Save());
			}

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(new[] { "; comment", "Name=new", "Other=2" }, new[] { lines[0], lines[1], lines[2] });
			Assert.StartsWith("Data=%apppath%", lines[3]);

			MyCfg read = new MyCfg(file);
			Assert.Equal("new", read["name"]);
			Assert.Equal(exePath, read.GetPath("Data"));
			File.AppendAllText(file, "Added=yes\n");
			Assert.Equal(4, read.Reload());
			Assert.Equal("yes", read["Added"]);
		}

		[Fact]
		public void PlaceholdersExpandAndCompress()
		{
			AdvEnviroment.SetPathExpand("%testroot%", "/first");
			AdvEnviroment.SetPathExpand("%TestRoot%", "/srv/data");
			AdvEnviroment.SetPathExpand("%testdeep%", "/srv/data/deep");

			Assert.Equal("/srv/data/x", AdvEnviroment.ExpandPath("%TESTROOT%/x"));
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
