/*
 * Runs the keno board: an 80-spot grid of 8 rows by 10 columns, the cards that hold picks and bet
 * counts, the draw state and a blinking prompt. The constructor loads 20 cards and marks the first
 * done. init must run afterwards to size the cells, build the 80 KenoSpot views keyed row * 10 +
 * column, and select card 0. Touches flow from the Futile handlers through TrackTouch, which
 * splits long drags, to touchCell and toggleSpot, which change the selected card and refresh the
 * payout table. Draw results arrive through drawSpot and layEgg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KenoBoard : FContainer, FMultiTouchableInterface {
	public string messageText = string.Empty;
	/// <summary>
	/// Ticks since the prompt text last changed. update blinks the prompt on bit 0x40 and draws it
	/// yellow while the value is below 0x80.
	/// </summary>
	public int messageAge = 0x80;
	public FSprite boardBackground;
	private List<KenoCard> cards;
	public int activeCardCount;
	public int eggHits;
	public KenoGame game;
	public FLabel messageLabel;
	private bool[] drawnSpots;
	public bool showsMessage;
	public bool acceptsTouches;
	private int selectedCard;
	private int tickCount;
	public float rowGap;
	public float cellSize;
	/// <summary>
	/// Last cell and touch point seen during a drag. A value of -1 means there is no previous
	/// touch, so the next touch counts as a new cell.
	/// </summary>
	private int lastColumn;
	private int lastRow;
	private float lastTouchX;
	private float lastTouchY;
	private int creditAmount;
	private Dictionary<int, KenoSpot> cells;
	private RandomNumbers random;

	public KenoBoard(KenoGame game) : base() {
		cards = new List<KenoCard>();

		this.game = game;
		creditAmount = 1;
		eggHits = 0;
		
		setMessage("MARK SPOTS OR TOUCH START");
		
		messageLabel = new FLabel("Helvetica", messageText);
		messageLabel.set(new UnityEngine.Vector2(0.5f, 0.6f));
		messageLabel.color = new UnityEngine.Color(1f, 1f, 1f);
		
		showsMessage = true;
		acceptsTouches = true;
		
		drawnSpots = new bool[80];
		cells = new Dictionary<int, KenoSpot>();
		
		// Loads all 20 cards, but only the first activeCardCount of them take part in totals,
		// saves and pick unions.
		for (int i = 0; i < 20; i++) {
			KenoCard anInfo = new KenoCard();
			anInfo.setCardIndex(i);
			anInfo.load();
			cards.Add(anInfo);
		}
		
		activeCardCount = 1;
		selectedCard = 0;
		
		for (int i = 0; i < activeCardCount; i++) {
			KenoCard anInfo = cards[i];
			anInfo.markDone();
		}
		
		random = new RandomNumbers();
	}

	public void setMessage(string message) {
		if (String.Compare(messageText, message) == 0) {
			return;
		}
		messageText = message;
		messageAge = 0;
	}

	/// <summary>
	/// awardCredits shows the credited amount as a win; the following showWin(0) clears that
	/// display, and the credit total is refreshed instead.
	/// </summary>
	public void addCredits(long credits) {
		// Gives the player extra credits
		awardCredits(credits);
		game.infoBar.showWin(0L);

		game.infoBar.showCredits();
	}

	public void awardCredits(long credits) {
		// Resets the denomination to 1 cent through game.board before crediting, then adds the
		// credits to the player's pennies and saves at once.
		this.game.board.setCreditAmount(1);
		this.game.infoBar.showWin(credits);
		this.game.playerData.addPenny(credits);
		this.game.playerData.save();
	}

	/// <summary>
	/// Union of picks across active, done cards with at least one bet; a spot picked on any such
	/// card is true.
	/// </summary>
	public bool[] getAllPicks() {
		bool[] marks = new bool[80];
		for (int i = 0; i < 80; i++) {
			marks[i] = false;
		}
		for (int i = 0; i < activeCardCount; i++) {
			KenoCard currState = cards[i];
			if (currState.getIsDone() && currState.cardCount > 0) {
				for (int j = 0; j < 80; j++) {
					if (currState.pickedSpots[j] == true) {
						marks[j] = true;
					}
				}
			}
		}
		return marks;
	}

	public void saveCards() {
		for (int i = 0; i < activeCardCount; i++) {
			KenoCard anInfo = cards[i];
			if (anInfo.getIsDone()) {
				anInfo.save();
			}
		}
	}

	// args are the amount of credit to set in cents ($5 = 500)
	public void setCreditAmount(int amount) {
		creditAmount = amount;
		game.bottomBar.showCreditAmount(amount);

		// update
		game.playerData.setDenom(amount);
	}

	public long getCreditAmount() {
		return creditAmount;
	}

	/// <summary>
	/// Each done card adds its bet count times the denomination: a card with 3 bets at 25 cents
	/// adds 75.
	/// </summary>
	public long getTotalBet() {
		long creditPerBet = getCreditAmount();
		long rv = 0L;
		for (int i = 0; i < activeCardCount; i++) {
			KenoCard anInfo = cards[i];
			if (anInfo.getIsDone()) {
				long bets = anInfo.cardCount;
				long totalBet = bets * creditPerBet;
				rv += totalBet;
			}
		}
		return rv;
	}

	public long getTotalWin() {
		long creditPerBet = getCreditAmount();
		long currentBetMultiple = getWinPerCredit();
		long theTotal = currentBetMultiple * creditPerBet;
		return theTotal;
	}

	/// <summary>
	/// Two egg hits pay four times and three pay ten times; any other count, including one, leaves
	/// the multiplier at 1.
	/// </summary>
	public long getEggMultiplier() {
		long rv = 1L;
		if (eggHits == 2) {
			rv = 4L;
		}
		if (eggHits == 3) {
			rv = 10L;
		}
		return rv;
	}

	/// <summary>
	/// Sums what leftPanel.fillTable returns for each done card, given its picks, countHits, its
	/// bet count and the egg multiplier. getTotalWin then scales this sum by the denomination.
	/// </summary>
	public long getWinPerCredit() {
		long rv = 0L;
		for (int i = 0; i < activeCardCount; i++) {
			KenoCard anInfo = cards[i];

			if (anInfo.getIsDone()) {
				// 1) multiplied by how many bets are on
				long totalMultiple = anInfo.cardCount;

				// 2) the paytable amount * totalMultiple
				long theMatch = anInfo.countPicked();
				long mark = countHits();
				long theNumMultiple = getEggMultiplier();
				long returnBet = game.leftPanel.fillTable(theMatch, mark, totalMultiple, theNumMultiple);

				// add to the total amount
				rv += returnBet;
			}
		}
		return rv;
	}

	public KenoCard getSelectedCard() {
		return cards[selectedCard];
	}

	/// <summary>
	/// Refreshes all 80 cells from the new card by key row * 10 + column, so init must have built
	/// the cells first.
	/// </summary>
	public void selectCard(int index) {
		selectedCard = index;

		KenoCard selected = getSelectedCard();

		// light up the state is the number has been selected
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 10; y++) {
				int num = x * 10 + y;
				KenoSpot cell = cells[num];
				if (selected.isPicked(num)) {
					cell.select();
				} else {
					cell.deselect();
				}
			}
		}

		// always initialize the current state
		// to some random numbers so that the user
		// doesn't see blank spaces

		int theMatch = selected.countPicked();

		if (theMatch == 0) {
			unpickAll();
			// Each pick goes through toggleSpot, so a card with no bets stays blank and shows the
			// bet prompt instead.
			pickRandomSpots(10);
		}
	}

	public void fillBets() {
		while (true) {
			int num = getBetCount();
			if (num >= 10) {
				break;
			}
			addBet();
		}
	}

	public int addBet() {
		KenoCard selected = getSelectedCard();

		// get an unselected number... uses
		// this info to weed-out numbers no longer needed

		int selectedNum = selected.nextCardCount();
		setBetCount(selectedNum);
		return selectedNum;
	}

	public void setBetCount(int spot) {
		KenoCard selected = getSelectedCard();
		selected.setCardCount(spot);

		// this is for the system to remember in case of a resend
		game.infoBar.setBetCount(spot);

		UpdatePayout();
	}

	public int getBetCount() {
		KenoCard selected = getSelectedCard();
		return selected.cardCount;
	}
	
	public void clearHits() {
		KenoCard selected = getSelectedCard();
		// clear it
		for (int i = 0; i < 80; i++) {
			selected.clearHit(i);
		}
	}
	
	public int getFreeSpot() {
		KenoCard selected = getSelectedCard();
		
		// get an unselected number... uses
		// this info to weed-out numbers no longer needed
		
		while (true) {
			int num = RandomSpot();
			if (selected.isSpotFree(num)) {
				return num;
			}
		}
	}
	
	public int countHits() {
		KenoCard selected = getSelectedCard();
		int rv = 0;
		for (int i = 0; i < 80; i++) {
			if (drawnSpots[i] && selected.isPicked(i)) {
				rv += 1;
			}
		}
		return rv;
	}
	
	public int countPicked() {
		KenoCard selected = getSelectedCard();
		return selected.countPicked();
	}
	
	public void update() {
		tickCount += 1;

		messageAge += 1;
		KenoCard selected = getSelectedCard();
		int num = selected.countPicked();
		if (getBetCount() == 0) {
			setMessage("MAKE BET ON THIS CARD");
		} else if (num >= 2) {
			if (game.bottomBar.mustBetFirst) {
				setMessage("MAKE BET OR TOUCH START");
			} else if (num == 10) {
				setMessage("REMOVE SPOTS OR TOUCH START");
			} else {
				setMessage("CHANGE SPOTS OR TOUCH START");
			}
		} else {
			if (game.bottomBar.mustBetFirst) {
				setMessage("MAKE BET");
			} else {
				setMessage("MARK SPOTS");
			}
		}

		// Setting the age to 0x80 makes the prompt come back white when messages are turned on
		// again, unless its text changes at that moment.
		if (!showsMessage) {
			this.messageLabel.text = string.Empty;
			this.messageAge = 0x80;
			return;
		}

		string text;
		// Blink cycle: ages 0 to 63 show the text, while 64 to 127 are blank and advance two per
		// tick, so they last 32 ticks. Ages 128 to 191 show the text again, and the pattern
		// repeats.
		if ((messageAge & 0x40) == 0) {
			text = messageText;
		} else {
			text = string.Empty;
			messageAge += 1;
		}

		for (int i = 0; i < 2; i++) {
			// Scale is reset to 1 before reading textRect, so the measured height isn't affected
			// by the previous scale; the text then takes 45% of a cell's height.
			messageLabel.scale = 1f;
			messageLabel.text = text;
			float labelScale = cellSize / messageLabel.textRect.height;
			this.messageLabel.scale = labelScale * 0.45f;
			if (messageAge < 0x80) {
				messageLabel.color = new Color(1f, 1f, 0f);
			} else {
				messageLabel.color = new Color(1f, 1f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Toggles off every picked spot through toggleSpot without sound. Here x is the row and y the
	/// column, hence toggleSpot(y, x).
	/// </summary>
	public void unpickAll() {
		// Light up the spots if selected
		KenoCard selected = getSelectedCard();
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 10; y++) {
				int num = x * 10 + y;
				if (selected.isPicked(num)) {
					toggleSpot(y, x, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Keeps the number of picks but moves them: 6 picks become 6 new random spots, with the draw
	/// cleared.
	/// </summary>
	public void quickPick() {
		KenoCard selected = getSelectedCard();
		int currSelectNum = selected.countPicked();
		unpickAll();
		pickRandomSpots(currSelectNum);
	}
	
	public void clearDraw() {
		for (int i = 0; i < 80; i++) {
			KenoSpot cell = cells[i];
			cell.refresh();
			drawnSpots[i] = false;
		}
		this.eggHits = 0;
	}
	
	private void UpdatePayout() {
		int mark = countHits();
		int theMatch = countPicked();

		KenoCard currInfo = getSelectedCard();
		int numbets = currInfo.cardCount;
		
		if (game.leftPanel == null) {
			return;
		}
		long extraMultiple = getEggMultiplier();

		game.leftPanel.fillTable(theMatch, mark, numbets, extraMultiple);
	}

	/// <summary>
	/// Expects spot 0 to 79. A drawn cell that carries an egg marker raises eggHits, which feeds
	/// the multiplier in the refreshed payout.
	/// </summary>
	public bool drawSpot(int spot) {
		drawnSpots[spot] = true;
		KenoSpot cell = cells[spot];
		bool rv = cell.hit();
		if (cell.hasMarker) {
			eggHits += 1;
		}
		UpdatePayout();
		return rv;
	}

	/// <summary>
	/// Marks the spot as a hit on the selected card and gives its cell an egg marker; hasMarker is
	/// what drawSpot later counts as an egg hit.
	/// </summary>
	public void layEgg(int spot) {
		KenoCard selected = getSelectedCard();
		selected.setHit(spot);

		KenoSpot cell = cells[spot];
		cell.showMarker("egg");
		cell.hasMarker = true;
		UpdatePayout();
	}

	/// <summary>
	/// Keeps the low 7 bits (0 to 127) and subtracts 80 from values of 80 or more, so 100 becomes
	/// 20. A single subtraction always lands below 80, so the loop subtracts at most once.
	/// </summary>
	private int RandomSpot() {
		int rv = 0;
		rv = (int)(random.next()) & 0x7F;
		while (true) {
			if (rv < 80) {
				break;
			}
			rv -= 80;
		}
		return rv;
	}

	public void pickRandomSpot() {
		KenoCard selected = getSelectedCard();
		while (true) {
			int value = RandomSpot();
			int y = value / 10;
			int x = value - y * 10;
			
			int num = (y * 10) + x;

			if (!selected.isPicked(num)) {
				toggleSpot(x, y, true);
				break;
			}
		}
	}

	public void pickRandomSpots(int count) {
		clearDraw();
		for (int i = 0; i < count; i++) {
			pickRandomSpot();
		}
	}

	/// <summary>
	/// Rejects cells outside 10 columns by 8 rows, cards with no bets, and an 11th pick; removing a
	/// pick is still allowed at 10. automatic toggles the cell without sound.
	/// </summary>
	public void toggleSpot(int column, int row, bool automatic) {
		if (column < 0) {
			return;
		}
		if (row < 0) {
			return;
		}
		if (column >= 10) {
			return;
		}
		if (row >= 8) {
			return;
		}

		KenoCard currState = getSelectedCard();
		int numBets = currState.cardCount;
		if (numBets == 0) {
			game.messageMenu.showMessage("BET ON THIS CARD", "Bet on this card\nBefore marking spots");
			MySound.playBuzz();
			return;
		}
		int num = (row * 10) + column;
		int curr = currState.countPicked();
		KenoSpot cell = cells[num];

		if (!currState.isPicked(num) && curr == 10) {
			game.messageMenu.showMessage("MAX SPOTS SELECTED", "MAXIMUM SPOTS YOU CAN\nSELECT IS 10");
			MySound.playBuzz();
			return;
		}

		currState.togglePick(num);
		if (automatic) {
			cell.toggle();
		} else {
			cell.toggleWithSound();
		}
		UpdatePayout();
		
		if (game.bottomBar == null) {
			return;
		}

		game.bottomBar.onSpotsChanged();
	}

	public void resetLastCell() {
		this.lastColumn = -1;
		this.lastRow = -1;
	}
	
	/// <summary>
	/// Maps a local point, with y up, to a cell. Rows 4 to 7 fill the bottom 4 * cellSize, and a
	/// rowGap band separates them from rows 0 to 3, with row 0 at the top. With cellSize 50 and
	/// rowGap 37.5, y = 230 falls in the gap, while y = 300 becomes 262.5, index 5, row 2.
	/// </summary>
	public bool touchCell(UnityEngine.Vector2 position) {
		if (position.y > (4f * cellSize)) {
			if (position.y < (4f * cellSize + rowGap)) {
				this.resetLastCell();
				return false;
			}
			position.y -= rowGap;
		}
		if (position.x < 0f) {
			this.resetLastCell();
			return false;
		}
		if (position.y < 0f) {
			this.resetLastCell();
			return false;
		}
		float columnPosition = position.x / cellSize;
		float rowPosition = position.y / cellSize;
		int column = (int)columnPosition;
		int row = (int)rowPosition;
		row = 7 - row;
		if (row >= 8) {
			this.resetLastCell();
			return false;
		}
		if (column >= 10) {
			this.resetLastCell();
			return false;
		}
		// Only a move into a different cell acts, so dragging within one cell toggles it once. The
		// last cell is updated even when blocked, so the bet warning repeats only when the finger
		// reaches another cell.
		bool cellChanged = false;
		if (column != this.lastColumn) {
			cellChanged = true;
		}
		if (row != this.lastRow) {
			cellChanged = true;
		}
		if (cellChanged) {
			bool blocked = false;
			if (!this.acceptsTouches) {
				blocked = true;
			}
			if (this.game.bottomBar.mustBetFirst && this.acceptsTouches) {
				this.game.messageMenu.showMessage("MAKE A BET FIRST", "MAKE A BET ON THIS CARD\nBEFORE SELECTING SPOTS");
				MySound.playBuzz();
				blocked = true;
			}
			if (!blocked) {
				toggleSpot(column, row, false);
			}
			this.lastColumn = column;
			this.lastRow = row;
			if (!blocked) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Splits any step longer than half a cell on either axis at its midpoint and handles the
	/// halves in order, so a fast drag can't skip a cell. From x 0 to 60 with cellSize 50, the
	/// points handled are 15, 30, 45 and 60. Returns true if any handled point toggled.
	/// </summary>
	private bool TrackTouch(UnityEngine.Vector2 position, bool hit) {
		bool anyHit = hit;
		float dx = Math.Abs(position.x - lastTouchX);
		float dy = Math.Abs(position.y - lastTouchY);
		float halfCell = cellSize / 2f;
		bool tooFar = false;
		if (dx > halfCell) {
			tooFar = true;
		}
		if (dy > halfCell) {
			tooFar = true;
		}
		if (tooFar) {
			float halfX = position.x - lastTouchX;
			float halfY = position.y - lastTouchY;
			halfX /= 2f;
			halfY /= 2f;
			UnityEngine.Vector2 midpoint = default(UnityEngine.Vector2);
			midpoint.x = lastTouchX + halfX;
			midpoint.y = lastTouchY + halfY;
			bool firstHit = this.TrackTouch(midpoint, anyHit);
			bool secondHit = this.TrackTouch(position, anyHit);
			if (firstHit) {
				anyHit = true;
			}
			if (secondHit) {
				anyHit = true;
			}
			return anyHit;
		}
		bool result = this.touchCell(position);
		this.lastTouchX = position.x;
		this.lastTouchY = position.y;
		return result;
	}
	
	public bool HandleSingleTouchBegan(FTouch touch) {
		if (!this.acceptsTouches) {
			return false;
		}
		UnityEngine.Vector2 position = base.GlobalToLocal(touch.position);
		// Anchors the last touch at the start point so no path is interpolated from an earlier
		// touch.
		this.resetLastCell();
		this.lastTouchX = position.x;
		this.lastTouchY = position.y;
		return this.TrackTouch(position, false);
	}

	public void HandleSingleTouchMoved(FTouch touch) {
		if (!this.acceptsTouches) {
			return;
		}
		UnityEngine.Vector2 position = base.GlobalToLocal(touch.position);
		this.TrackTouch(position, false);
	}
	
	public void HandleSingleTouchEnded(FTouch touch) {
		UnityEngine.Vector2 position = base.GlobalToLocal(touch.position);
		this.TrackTouch(position, false);
		lastColumn = -1;
		lastRow = -1;
		lastTouchX = -1f;
		lastTouchY = -1f;
	}
	
	public void HandleSingleTouchCanceled(FTouch touch) {
		lastColumn = -1;
		lastRow = -1;
		lastTouchX = -1f;
		lastTouchY = -1f;
	}
	
	/// <summary>
	/// Returns true without handling touches while menuStack is not idle. Otherwise each touch runs
	/// through the same start, track and end steps as the single-touch handlers, sharing one set of
	/// last-touch fields.
	/// </summary>
	public bool HandleMultiTouch(FTouch[] touches) {
		if (!this.game.menuStack.isIdle()) {
			return true;
		}
		foreach (FTouch fTouch in touches) {
			UnityEngine.Vector2 position = base.GlobalToLocal(fTouch.position);
			if (fTouch.phase == UnityEngine.TouchPhase.Began) {
				this.resetLastCell();
				this.lastTouchX = position.x;
				this.lastTouchY = position.y;
			}
			this.TrackTouch(position, false);
			if (fTouch.phase == UnityEngine.TouchPhase.Ended) {
				lastColumn = -1;
				lastRow = -1;
				lastTouchX = -1f;
				lastTouchY = -1f;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Fits 8 rows plus a gap of three quarters of a row into height. Height 450 gives a first
	/// guess of 50, a gap of 37.5 and a cell of (450 - 37.5) / 8 = 51.5625.
	/// </summary>
	public float calculateCellSize(float height) {
		float size = height / 9f;
		float gap = size * 0.75f;
		size = (height - gap) / 8f;
		this.rowGap = gap;
		this.cellSize = size;
		return size;
	}

	/// <summary>
	/// Must run after the constructor and before touches or card selection: it sets cellSize and
	/// rowGap, builds the textures and cells, and ends with selectCard(0), which reads the cells
	/// just added.
	/// </summary>
	public void init(float height, KenoGame game) {
		this.game = game;
		
		this.boardBackground = new FSprite("green");
		boardBackground.color = new UnityEngine.Color(0f, 0f, 0f);
		boardBackground.SetAnchor(new UnityEngine.Vector2(0f, 0f));
		
		float viewHeightPixel = height;
		
		calculateCellSize(height);
	
		float backHeightPixel = 10f * cellSize;
		
		this.boardBackground.width = backHeightPixel;
		this.boardBackground.height = viewHeightPixel;
	
		 this.AddChild(boardBackground);
	
		this.EnableMultiTouch();
		
		TextureMaker imageGen = new TextureMaker();

		float scale = Futile.resourceScale;
		// Texture size is in pixels, so cellSize is multiplied by the resource scale; the border
		// is 8% of that size.
		int sizePixel = (int)(cellSize * scale);
		float borderSizePixel = sizePixel * 0.08f;

		UnityEngine.Texture2D tex = imageGen.framedRect(sizePixel, sizePixel, (int)borderSizePixel, 243, 243, 199, 255, 255, 160);
		string EMPTY_HEX = "KenoEggYellowBG";
		Futile.atlasManager.LoadAtlasFromTexture(EMPTY_HEX, tex);

		UnityEngine.Texture2D tex2 = imageGen.framedRect(sizePixel, sizePixel, (int)borderSizePixel, 162, 41, 14, 255, 255, 160);
		string FULL_HEX = "KenoEggRedBG";
		Futile.atlasManager.LoadAtlasFromTexture(FULL_HEX, tex2);

		for (int y = 0; y < 8; y++) {
			for (int x = 0; x < 10; x++) {
				// cellSize and rowGap must be set before create, which returns the key stored in
				// cells; the rest of the board looks cells up by row * 10 + column.
				KenoSpot cell = new KenoSpot();
				cell.cellSize = cellSize;
				cell.rowGap = rowGap;
				int num = cell.create(x, y);
				this.cells.Add(num, cell);
				
				AddChild(cell);
			}
		}
		
		this.messageLabel.x = boardBackground.width / 2f;
		this.messageLabel.y = boardBackground.height / 2f;
		float labelScale = cellSize / messageLabel.textRect.height;
		messageLabel.scaleX = labelScale * 0.55f;
		messageLabel.scaleY = labelScale * 0.55f;
		this.AddChild(messageLabel);
		selectCard(0);
	}
}
