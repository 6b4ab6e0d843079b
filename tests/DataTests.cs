/*
 * Each data test points the save folder at a new empty directory, builds NewPlayer in an empty
 * scene and checks what it seeds, reads, parses and writes; the last two call Player and the
 * static table readers and writers directly. Application.persistentDataPath reads GAME_SAVE_DIR on
 * every access, so the folder a test sets is the one its launches use.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
	// An empty save folder of the test's own, as on a first launch.
	public static string SaveFolder()
	{
		// A new Guid gives each call a folder no other test has touched.
		string path = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());
		Directory.CreateDirectory(path);
		Environment.SetEnvironmentVariable("GAME_SAVE_DIR", path);
		return path;
	}

	// As scene 1 creates it.
	static NewPlayer Launch()
	{
		// Loading an empty builder drops the previous scene's objects and invokes; no frame runs
		// afterwards, so the asserts see only what construction and the Awake sent by AddComponent
		// have set.
		Engine.Load(delegate { });
		return new GameObject("NewPlayer").AddComponent<NewPlayer>();
	}

	[Fact]
	public void FirstLaunchSeedsFromTheTablesAndWritesEverySave()
	{
		string save = SaveFolder();
		NewPlayer player = Launch();
		Assert.Equal(200m, player.Larve);
		Assert.Equal(100m, player.Territory);
		Assert.Equal(1, player.culturelv);
		Assert.Equal("指挥官", player.name);
		Assert.Single(player.ItemNum);
		Assert.Equal(8m, player.populationShuliang);
		// Sorted with the ordinal comparer because Directory.GetFiles promises no order.
		Assert.Equal(new[] { "armRaceNum.txt", "crystalkuang.txt", "gaskuang.txt", "isStageClear.txt", "itemNum.txt", "knowledgekuang.txt", "larvaekuang.txt",
			"popuTypekuang.txt", "populationNum.txt", "resource.txt", "scienceTypePositionScienceID.txt", "systemdata.txt" },
			Directory.GetFiles(save).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
	}

	[Fact]
	public void LaterLaunchReadsTheSaveFiles()
	{
		string save = SaveFolder();
		Launch();
		string file = Path.Combine(save, "systemdata.txt");
		// The second Launch uses the same folder, so the edited cultureLV row, 1 changed to 7,
		// shows the save is read rather than seeded again.
		File.WriteAllText(file, File.ReadAllText(file).Replace("cultureLV\t1", "cultureLV\t7"));
		Assert.Equal(7, Launch().culturelv);
	}

	[Fact]
	public void DesignTablesFillTheTableDictionariesWithTheirListsParsed()
	{
		SaveFolder();
		NewPlayer player = Launch();
		Assert.All(new IEnumerable[] { player.Table_crytalproduct, player.Table_gasProduct, player.Table_larvaeProduct, player.Table_knowledgeProduct,
			player.Table_item, player.Table_stage, player.Table_armRace, player.Table_science, player.Table_fullScreenDramaTween, player.Table_MenuBtn,
			player.Table_ScienceMenuBtn, player.Table_population, player.Table_drama }, table => Assert.NotEmpty(table));
		Assert.Equal(new[] { 100m, 50m }, player.Table_gasProduct[1].resNums);
		Assert.Equal(new[] { 2, 3 }, player.Table_population[1].resIDs);
		Assert.Equal(0.02m, player.Table_larvaeProduct[1].larvaSpeed);
		Assert.Equal(new[] { "位置1", "位置2" }, player.Table_ScienceMenuBtn["jinhuabtn"].positionName);
		Assert.Equal("FirstTween", player.Table_stage[1].fullScreenDramaTween);
		// The table keeps the # in label3's text; the scene test expects a line break there on
		// screen.
		Assert.Equal("你从昏迷中醒来#四周一片死寂", player.Table_fullScreenDramaTween["FirstTween"].label3);
	}

	[Fact]
	public void SaveAndQuitWriteTheCurrentData()
	{
		string save = SaveFolder();
		NewPlayer player = Launch();
		player.Resource[2].num = 12.7m;
		// 3000000000 is above int.MaxValue, so reading it back from Larve checks the value
		// survives the save whole.
		player.Resource[3].num = 3000000000m;
		player.LarvaeKuang[1].num = 2;
		player.ItemNum[1].num = 3;
		player.Baocunshuju();
		// Baocunshuju writes at once: the row holds the id, two text columns, 12.7 as written and
		// a last 0, separated by tabs.
		Assert.Contains("2\t水晶数量\t水晶\t12.7\t0", File.ReadAllLines(Path.Combine(save, "resource.txt")));
		player.PopulationNum[1].num = 6.9m;
		player.Systemdata["cultureLV"].value = "4";
		// The changes made after Baocunshuju reach the later launch only through Quit, which sends
		// OnApplicationQuit to every behaviour in the scene.
		Engine.Quit();
		NewPlayer later = Launch();
		Assert.Equal(12.7m, later.Crystal);
		Assert.Equal(3000000000m, later.Larve);
		Assert.Equal(2m, later.LarvaeKuang[1].num);
		Assert.Equal(3m, later.ItemNum[1].num);
		Assert.Equal(11.9m, later.populationShuliang);
		Assert.Equal(4, later.culturelv);
	}

	[Fact]
	public void PlayerStartsAtZeroWithoutChangedataAndReadsItWhenSaved()
	{
		string save = SaveFolder();
		// A Player built with no changedata.txt in the folder reports zero; writing its table and
		// building another shows the file is read back.
		Player fresh = new Player();
		Assert.Equal(0m, fresh.Crystal);
		Assert.Equal(8, fresh.changedata.Count);
		Assert.Equal("0", fresh.changedata["LarveProSpeed"]["nums"]);
		Assert.Equal(1, fresh.BaseBuildLevel["主巢"].level);
		fresh.changedata["Crystal"]["nums"] = "1500.5";
		Player.WriteText(Path.Combine(save, "changedata.txt"), fresh.changedata);
		Player saved = new Player();
		Assert.Equal(1500.5m, saved.Crystal);
		Assert.Equal(0m, saved.Larve);
	}

	[Fact]
	public void TableReadersAndWriters()
	{
		string save = SaveFolder();
		string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
		// ReadText: keys on the second line, a row that begins with a tab skipped.
		File.WriteAllText(Path.Combine(resources, "readtest.txt"), "说明\r\nid\tv\r\n1\ta\r\n\t2\tb\r\n3\tc\r\n");
		// The first line and the row beginning with a tab are skipped, so "2" never becomes a key.
		Assert.Equal(new[] { "1", "3" }, NewPlayer.ReadText("readtest").Keys);
		Assert.Equal(new[] { "1", "3" }, Player.ReadText("readtest").Keys);
		Assert.Empty(NewPlayer.ReadText("missing"));
		// ReadText1: keys on the first line.
		File.WriteAllText(Path.Combine(resources, "readtest1.txt"), "id\tv\r\n1\ta\r\n");
		Assert.Equal("a", NewPlayer.ReadText1("readtest1")["1"]["v"]);
		// ReadSaveText reads back what WriteText writes, and drops a short row.
		string file = Path.Combine(save, "table.txt");
		NewPlayer.WriteText(file, NewPlayer.ReadText("readtest"));
		// A one-column row appended after the written table is dropped by both readers, leaving
		// two rows.
		File.AppendAllText(file, "4\r\n");
		Assert.Equal(new[] { "1", "3" }, NewPlayer.ReadSaveText(file).Keys);
		Assert.Equal("c", NewPlayer.ReadSaveText(file)["3"]["v"]);
		Player.WriteText(file, Player.ReadText("readtest"));
		File.AppendAllText(file, "4\r\n");
		Assert.Equal("c", Player.ReadSaveText(file)["3"]["v"]);
		Assert.Equal(2, Player.ReadSaveText(file).Count);
	}
}
