using System.Collections.Generic;
using UnityEngine;

public class O2774 {
	// A spot is drawn every few frames, so 20 spots take about two seconds.
	public const int FRAMES_PER_SPOT = 6;
	public const int SPOTS_DRAWN = 20;
	public const int EGGS_LAID = 3;
	public KenoGame O2777;
	public bool isDrawing;
	private O2875 random = new O2875();
	private List<int> drawnSpots = new List<int>();
	private List<O2008> eggPops = new List<O2008>();
	private int frames;

	// Takes the bet, lays the eggs and starts drawing; too few spots or credits stop it first.
	public void start() {
		if (isDrawing) {
			return;
		}
		O1925 board = O2777.board;
		PlayerStats player = O2777.playerData;
		if (board.O1975() < 2) {
			O2751.O2773();
			return;
		}
		long bet = board.O1960();
		if (player.getPenny() < bet) {
			O2777.messageMenu.O2675("NOT ENOUGH CREDITS", "NOT ENOUGH CREDITS\nFOR THIS BET\n\nLOWER THE CREDIT AMOUNT\nOR GET MORE CREDITS");
			O2751.O2773();
			return;
		}
		player.addPenny(-bet);
		player.addPennyIn(bet);
		player.addTotalPlayCount(1);
		player.save();
		board.O1956();
		O2777.infoBar.O2826(0L);
		O2777.infoBar.O2820();

		board.O1979();
		board.O1972();
		for (int i = 0; i < EGGS_LAID; i++) {
			board.O1983(board.O1973());
		}
		board.O1932 = false;
		board.O1931 = false;
		drawnSpots.Clear();
		frames = 0;
		isDrawing = true;
	}

	public void O2787() {
		if (!isDrawing) {
			return;
		}
		frames++;
		if (frames % FRAMES_PER_SPOT != 0) {
			return;
		}
		O1925 board = O2777.board;
		int spot = (int)(random.O2896() % 80);
		while (drawnSpots.Contains(spot)) {
			spot = (int)(random.O2896() % 80);
		}
		drawnSpots.Add(spot);
		int eggs = board.O1945;
		board.O1981(spot);
		if (board.O1945 > eggs) {
			popEgg(spot, board.O1945 - 1);
		}
		if (drawnSpots.Count == SPOTS_DRAWN) {
			finish();
		}
	}

	// The win is added and shown, and the board takes touches again.
	private void finish() {
		isDrawing = false;
		O1925 board = O2777.board;
		PlayerStats player = O2777.playerData;
		long win = board.O1961();
		if (win > 0) {
			player.addPenny(win);
			player.addPennyOut(win);
			player.save();
		}
		O2777.infoBar.O2826(win);
		O2777.infoBar.O2820();
		board.O1932 = true;
		board.O1931 = true;
	}

	// An egg rises from the drawn spot; spot 0 is the top-left cell, rows above 3 lie past the gap.
	private void popEgg(int spot, int index) {
		O1925 board = O2777.board;
		while (eggPops.Count <= index) {
			O2008 pop = new O2008();
			pop.O2009 = new O730("egg");
			pop.O2011 = board.O1938 / pop.O2009.O747;
			pop.O2015();
			board.AddChild(pop.O2009);
			eggPops.Add(pop);
		}
		int row = 7 - spot / 10;
		float x = (spot % 10) * board.O1938 + board.O1938 / 2f;
		float y = row * board.O1938 + board.O1938 / 2f;
		if (row > 3) {
			y += board.O1937;
		}
		O2008 egg = eggPops[index];
		egg.O2010 = new Vector2(x, y);
		egg.O2009.O696();
		egg.O2016();
	}
}
