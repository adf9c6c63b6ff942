using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
	// Loads a scene with no saved settings and runs it for a few frames.
	static Host Open(string scene)
	{
		PlayerPrefs.DeleteAll();
		Host host = new Host();
		host.Command("load " + scene);
		host.Command("wait 0.1");
		return host;
	}

	// The board code's move (1) or undo (-1) in a puzzle, taken in one frame.
	static void Move(Host host, int hod)
	{
		host.Command("set hod_zadacha " + hod);
		host.Command("wait 0.033");
	}

	static int Count(Host host, string name)
	{
		return host.controls.FindAll(c => c.style == name || c.text == name).Count;
	}

	[Fact]
	public void SplashLoadsMenuOnceItsTimeIsOver()
	{
		PlayerPrefs.DeleteAll();
		Host host = new Host();
		host.Command("wait 2.9");
		Assert.Equal("logo", host.scene);
		host.Command("wait 0.2");
		Assert.Equal("menu", host.scene);
	}

	[Fact]
	public void PuzzleBookPagesThroughTheShippedPuzzlesAndStartsOne()
	{
		Global.Zadachnik_open = 1;
		Global.game_play_num = 1;
		Global.new_game_poz = 0;
		JsJester.Js_maxDepth = 0;
		Host host = Open("menu");
		host.Command("click newgame");
		host.Command("click to_left");
		host.Command("click Go_next");
		Assert.Equal(1, Count(host, "1"));
		Assert.Equal(8, Count(host, "podlozka_zadach_off"));
		host.Command("click to_right");
		Assert.Equal(1, Count(host, "podlozka_zadach_off"));
		Assert.Equal(0, Count(host, "to_right"));
		host.Command("click to_left");
		host.Command("click 1");
		Assert.Equal(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "zadachi.txt"))[0], Global.lines_game);
		Assert.Equal(0, Global.num_line);
		Assert.Equal(2, Global.game_play_num);
		Assert.Equal(2, Global.new_game_poz);
		Assert.Equal(900, JsJester.Js_maxDepth);
		Assert.Equal("preloud", host.scene);
	}

	[Fact]
	public void PuzzleIsLostOnceItsStarsAndMovesAreSpent()
	{
		Global.game_play_num = 2;
		Global.lose_zadacha = false;
		Host host = Open("game");
		for (int i = 0; i < 10; i++)
			Move(host, 1);
		Assert.False(Global.lose_zadacha);
		Move(host, 1);
		host.Command("wait 0.033");
		Assert.True(Global.lose_zadacha);
	}
}
