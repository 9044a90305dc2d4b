using System.Collections.Generic;
using UnityEngine;

public class DrawController {
	// A spot is drawn every few frames, so 20 spots take about two seconds.
	public const int FRAMES_PER_SPOT = 6;
	public const int SPOTS_DRAWN = 20;
	public const int EGGS_LAID = 3;
	public KenoGame game;
	public bool isDrawing;
	private RandomNumbers random = new RandomNumbers();
	private List<int> drawnSpots = new List<int>();
	private List<EggPop> eggPops = new List<EggPop>();
	private int frames;

	// Takes the bet, lays the eggs and starts drawing; too few spots or credits stop it first.
	public void start() {
		if (isDrawing) {
			return;
		}
		KenoBoard board = game.board;
		PlayerStats player = game.playerData;
		if (board.countPicked() < 2) {
			MySound.playBuzz();
			return;
		}
		long bet = board.getTotalBet();
		if (player.getPenny() < bet) {
			game.messageMenu.showMessage("NOT ENOUGH CREDITS", "NOT ENOUGH CREDITS\nFOR THIS BET\n\nLOWER THE CREDIT AMOUNT\nOR GET MORE CREDITS");
			MySound.playBuzz();
			return;
		}
		player.addPenny(-bet);
		player.addPennyIn(bet);
		player.addTotalPlayCount(1);
		player.save();
		board.saveCards();
		game.infoBar.showWin(0L);
		game.infoBar.showCredits();

		board.clearDraw();
		board.clearHits();
		for (int i = 0; i < EGGS_LAID; i++) {
			board.layEgg(board.getFreeSpot());
		}
		board.acceptsTouches = false;
		board.showsMessage = false;
		drawnSpots.Clear();
		frames = 0;
		isDrawing = true;
	}

	public void update() {
		if (!isDrawing) {
			return;
		}
		frames++;
		if (frames % FRAMES_PER_SPOT != 0) {
			return;
		}
		KenoBoard board = game.board;
		int spot = (int)(random.next() % 80);
		while (drawnSpots.Contains(spot)) {
			spot = (int)(random.next() % 80);
		}
		drawnSpots.Add(spot);
		int eggs = board.eggHits;
		board.drawSpot(spot);
		if (board.eggHits > eggs) {
			popEgg(spot, board.eggHits - 1);
		}
		if (drawnSpots.Count == SPOTS_DRAWN) {
			finish();
		}
	}

	// The win is added and shown, and the board takes touches again.
	private void finish() {
		isDrawing = false;
		KenoBoard board = game.board;
		PlayerStats player = game.playerData;
		long win = board.getTotalWin();
		if (win > 0) {
			player.addPenny(win);
			player.addPennyOut(win);
			player.save();
		}
		game.infoBar.showWin(win);
		game.infoBar.showCredits();
		board.acceptsTouches = true;
		board.showsMessage = true;
	}

	// An egg rises from the drawn spot; spot 0 is the top-left cell, rows above 3 lie past the gap.
	private void popEgg(int spot, int index) {
		KenoBoard board = game.board;
		while (eggPops.Count <= index) {
			EggPop pop = new EggPop();
			pop.sprite = new FSprite("egg");
			pop.baseScale = board.cellSize / pop.sprite.height;
			pop.hide();
			board.AddChild(pop.sprite);
			eggPops.Add(pop);
		}
		int row = 7 - spot / 10;
		float x = (spot % 10) * board.cellSize + board.cellSize / 2f;
		float y = row * board.cellSize + board.cellSize / 2f;
		if (row > 3) {
			y += board.rowGap;
		}
		EggPop egg = eggPops[index];
		egg.position = new Vector2(x, y);
		egg.sprite.MoveToFront();
		egg.play();
	}
}
