using System;
using System.Collections.Generic;
using UnityEngine;

public class O1925 : O486, FMultiTouchableInterface {
	public string O1928 = string.Empty;
	public int O1929 = 0x80;
	public O730 O1926;
	private List<KenoCard> cards;
	public int O1935;
	public int O1945;
	public KenoGame O1927;
	public O559 O1930;
	private bool[] drawnSpots;
	public bool O1931;
	public bool O1932;
	private int selectedCard;
	private int tickCount;
	public float O1937;
	public float O1938;
	private int lastColumn;
	private int lastRow;
	private float lastTouchX;
	private float lastTouchY;
	private int creditAmount;
	private Dictionary<int, KenoSpot> cells;
	private O2875 random;

	public O1925(KenoGame game) : base() {
		cards = new List<KenoCard>();

		O1927 = game;
		creditAmount = 1;
		O1945 = 0;
		
		O1949("MARK SPOTS OR TOUCH START");
		
		O1930 = new O559("Helvetica", O1928);
		O1930.set(new UnityEngine.Vector2(0.5f, 0.6f));
		O1930.O580 = new UnityEngine.Color(1f, 1f, 1f);
		
		O1931 = true;
		O1932 = true;
		
		drawnSpots = new bool[80];
		cells = new Dictionary<int, KenoSpot>();
		
		for (int i = 0; i < 20; i++) {
			KenoCard anInfo = new KenoCard();
			anInfo.setCardIndex(i);
			anInfo.load();
			cards.Add(anInfo);
		}
		
		O1935 = 1;
		selectedCard = 0;
		
		for (int i = 0; i < O1935; i++) {
			KenoCard anInfo = cards[i];
			anInfo.markDone();
		}
		
		random = new O2875();
	}

	public void O1949(string message) {
		if (String.Compare(O1928, message) == 0) {
			return;
		}
		O1928 = message;
		O1929 = 0;
	}

	public void O1951(long credits) {
		// Gives the player extra credits
		O1953(credits);
		O1927.infoBar.O2826(0L);

		O1927.infoBar.O2820();
	}

	public void O1953(long credits) {
		this.O1927.board.O1957(1);
		this.O1927.infoBar.O2826(credits);
		this.O1927.playerData.addPenny((long)credits);
		this.O1927.playerData.save();
	}

	public bool[] O1955() {
		bool[] marks = new bool[80];
		for (int i = 0; i < 80; i++) {
			marks[i] = false;
		}
		for (int i = 0; i < O1935; i++) {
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

	public void O1956() {
		for (int i = 0; i < O1935; i++) {
			KenoCard anInfo = cards[i];
			if (anInfo.getIsDone()) {
				anInfo.save();
			}
		}
	}

	// args are the amount of credit to set in cents ($5 = 500)
	public void O1957(int amount) {
		creditAmount = amount;
		O1927.bottomBar.O1684((int)amount);

		// update
		O1927.playerData.setDenom((int)amount);
	}

	public long O1959() {
		return creditAmount;
	}

	public long O1960() {
		long creditPerBet = O1959();
		long rv = 0L;
		for (int i = 0; i < O1935; i++) {
			KenoCard anInfo = cards[i];
			if (anInfo.getIsDone()) {
				long bets = anInfo.cardCount;
				long totalBet = bets * creditPerBet;
				rv += totalBet;
			}
		}
		return rv;
	}

	public long O1961() {
		long creditPerBet = O1959();
		long currentBetMultiple = O1963();
		long theTotal = currentBetMultiple * creditPerBet;
		return theTotal;
	}

	public long O1962() {
		long rv = 1L;
		if (O1945 == 2) {
			rv = 4L;
		}
		if (O1945 == 3) {
			rv = 10L;
		}
		return rv;
	}

	public long O1963() {
		long rv = 0L;
		for (int i = 0; i < O1935; i++) {
			KenoCard anInfo = cards[i];

			if (anInfo.getIsDone()) {
				// 1) multiplied by how many bets are on
				long totalMultiple = anInfo.cardCount;

				// 2) the paytable amount * totalMultiple
				long theMatch = anInfo.countPicked();
				long mark = (long) O1974();
				long theNumMultiple = O1962();
				long returnBet = O1927.leftPanel.fillTable(theMatch, mark, totalMultiple, theNumMultiple);

				// add to the total amount
				rv += returnBet;
			}
		}
		return rv;
	}

	public KenoCard O1964() {
		return cards[selectedCard];
	}

	public void O1965(int index) {
		selectedCard = index;

		KenoCard selected = O1964();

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
			O1977();
			O1987(10);
		}
	}

	public void O1967() {
		while (true) {
			int num = O1971();
			if (num >= 10) {
				break;
			}
			O1968();
		}
	}

	public int O1968() {
		KenoCard selected = O1964();

		// get an unselected number... uses
		// this info to weed-out numbers no longer needed

		int selectedNum = selected.nextCardCount();
		O1969(selectedNum);
		return selectedNum;
	}

	public void O1969(int spot) {
		KenoCard selected = O1964();
		selected.setCardCount(spot);

		// this is for the system to remember in case of a resend
		O1927.infoBar.O2824((long) spot);

		UpdatePayout();
	}

	public int O1971() {
		KenoCard selected = O1964();
		return selected.cardCount;
	}
	
	public void O1972() {
		KenoCard selected = O1964();
		// clear it
		for (int i = 0; i < 80; i++) {
			selected.clearHit(i);
		}
	}
	
	public int O1973() {
		KenoCard selected = O1964();
		
		// get an unselected number... uses
		// this info to weed-out numbers no longer needed
		
		while (true) {
			int num = RandomSpot();
			if (selected.isSpotFree(num)) {
				return num;
			}
		}
	}
	
	public int O1974() {
		KenoCard selected = O1964();
		int rv = 0;
		for (int i = 0; i < 80; i++) {
			if (drawnSpots[i] && selected.isPicked(i)) {
				rv += 1;
			}
		}
		return rv;
	}
	
	public int O1975() {
		KenoCard selected = O1964();
		int num = selected.countPicked();
		return num;
	}
	
	public void O1976() {
		tickCount += 1;

		O1929 += 1;
		KenoCard selected = O1964();
		int num = selected.countPicked();
		if (O1971() == 0) {
			O1949("MAKE BET ON THIS CARD");
		} else if (num >= 2) {
			if (O1927.bottomBar.O1680) {
				O1949("MAKE BET OR TOUCH START");
			} else if (num == 10) {
				O1949("REMOVE SPOTS OR TOUCH START");
			} else {
				O1949("CHANGE SPOTS OR TOUCH START");
			}
		} else {
			if (O1927.bottomBar.O1680) {
				O1949("MAKE BET");
			} else {
				O1949("MARK SPOTS");
			}
		}

		if (!O1931) {
			this.O1930.text = string.Empty;
			this.O1929 = 0x80;
			return;
		}

		string text;
		if ((O1929 & 0x40) == 0) {
			text = O1928;
		} else {
			text = string.Empty;
			O1929 += 1;
		}

		for (int i = 0; i < 2; i++) {
			O1930.scale = 1f;
			O1930.text = text;
			float num2 = O1938 / O1930.textRect.height;
			this.O1930.scale = num2 * 0.45f;
			if (O1929 < 0x80) {
				O1930.O580 = new Color(1f, 1f, 0f);
			} else {
				O1930.O580 = new Color(1f, 1f, 1f);
			}
		}
	}
	
	public void O1977() {
		// Light up the spots if selected
		KenoCard selected = O1964();
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 10; y++) {
				int num = x * 10 + y;
				if (selected.isPicked(num)) {
					O1989(y, x, true);
				}
			}
		}
	}
	
	public void O1978() {
		KenoCard selected = O1964();
		int currSelectNum = selected.countPicked();
		O1977();
		O1987(currSelectNum);
	}
	
	public void O1979() {
		for (int i = 0; i < 80; i++) {
			KenoSpot cell = cells[i];
			cell.refresh();
			drawnSpots[i] = false;
		}
		this.O1945 = 0;
	}
	
	private void UpdatePayout() {
		int mark = O1974();
		int theMatch = O1975();

		KenoCard currInfo = O1964();
		int numbets = currInfo.cardCount;
		
		if (O1927.leftPanel == null) {
			return;
		}
		long extraMultiple = O1962();

		O1927.leftPanel.fillTable(theMatch, mark, numbets, extraMultiple);
	}

	public bool O1981(int spot) {
		drawnSpots[spot] = true;
		KenoSpot cell = cells[spot];
		bool rv = cell.hit();
		if (cell.hasMarker) {
			O1945 += 1;
		}
		UpdatePayout();
		return rv;
	}

	public void O1983(int spot) {
		KenoCard selected = O1964();
		selected.setHit(spot);

		KenoSpot cell = cells[spot];
		cell.showMarker("egg");
		cell.hasMarker = true;
		UpdatePayout();
	}

	private int RandomSpot() {
		int rv = 0;
		rv = (int)(random.O2896()) & 0x7F;
		while (true) {
			if (rv < 80) {
				break;
			}
			rv -= 80;
		}
		return rv;
	}

	public void O1986() {
		KenoCard selected = O1964();
		while (true) {
			int value = RandomSpot();
			int y = value / 10;
			int x = value - y * 10;
			
			int num = (y * 10) + x;

			if (!selected.isPicked(num)) {
				O1989(x, y, true);
				break;
			}
		}
	}

	public void O1987(int count) {
		O1979();
		for (int i = 0; i < count; i++) {
			O1986();
		}
	}

	public void O1989(int column, int row, bool automatic) {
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

		KenoCard currState = O1964();
		int numBets = currState.cardCount;
		if (numBets == 0) {
			O1927.messageMenu.O2675("BET ON THIS CARD", "Bet on this card\nBefore marking spots");
			O2751.O2773();
			return;
		}
		int num = (row * 10) + column;
		int curr = currState.countPicked();
		KenoSpot cell = cells[num];

		if (!currState.isPicked(num) && curr == 10) {
			O1927.messageMenu.O2675("MAX SPOTS SELECTED", "MAXIMUM SPOTS YOU CAN\nSELECT IS 10");
			O2751.O2773();
			return;
		}

		currState.togglePick(num);
		if (automatic) {
			cell.toggle();
		} else {
			cell.toggleWithSound();
		}
		UpdatePayout();
		
		if (O1927.bottomBar == null) {
			return;
		}

		O1927.bottomBar.O1686();
	}

	public void O1993() {
		this.lastColumn = -1;
		this.lastRow = -1;
	}
	
	public bool O1994(UnityEngine.Vector2 position) {
		if (position.y > (4f * O1938)) {
			if (position.y < (4f * O1938 + O1937)) {
				this.O1993();
				return false;
			}
			position.y -= O1937;
		}
		if (position.x < 0f) {
			this.O1993();
			return false;
		}
		if (position.y < 0f) {
			this.O1993();
			return false;
		}
		float num = position.x / O1938;
		float num2 = position.y / O1938;
		int num3 = (int)num;
		int num4 = (int)num2;
		num4 = 7 - num4;
		if (num4 >= 8) {
			this.O1993();
			return false;
		}
		if (num3 >= 10) {
			this.O1993();
			return false;
		}
		bool flag = false;
		if (num3 != this.lastColumn) {
			flag = true;
		}
		if (num4 != this.lastRow) {
			flag = true;
		}
		if (flag) {
			bool flag2 = false;
			if (!this.O1932) {
				flag2 = true;
			}
			if (this.O1927.bottomBar.O1680 && this.O1932) {
				this.O1927.messageMenu.O2675("MAKE A BET FIRST", "MAKE A BET ON THIS CARD\nBEFORE SELECTING SPOTS");
				O2751.O2773();
				flag2 = true;
			}
			if (!flag2) {
				O1989(num3, num4, false);
			}
			this.lastColumn = num3;
			this.lastRow = num4;
			if (!flag2) {
				return true;
			}
		}
		return false;
	}
	
	private bool TrackTouch(UnityEngine.Vector2 position, bool hit) {
		bool flag = hit;
		float num = Math.Abs(position.x - lastTouchX);
		float num2 = Math.Abs(position.y - lastTouchY);
		float num3 = O1938 / 2f;
		bool flag2 = false;
		if (num > num3) {
			flag2 = true;
		}
		if (num2 > num3) {
			flag2 = true;
		}
		if (flag2) {
			float num4 = position.x - lastTouchX;
			float num5 = position.y - lastTouchY;
			num4 /= 2f;
			num5 /= 2f;
			UnityEngine.Vector2 v = default(UnityEngine.Vector2);
			v.x = lastTouchX + num4;
			v.y = lastTouchY + num5;
			bool b = this.TrackTouch(v, flag);
			bool b2 = this.TrackTouch(position, flag);
			if (b) {
				flag = true;
			}
			if (b2) {
				flag = true;
			}
			return flag;
		}
		bool result = this.O1994(position);
		this.lastTouchX = position.x;
		this.lastTouchY = position.y;
		return result;
	}
	
	public bool HandleSingleTouchBegan(FTouch touch) {
		if (!this.O1932) {
			return false;
		}
		UnityEngine.Vector2 v = base.O674(touch.position);
		this.O1993();
		this.lastTouchX = v.x;
		this.lastTouchY = v.y;
		bool result = this.TrackTouch(v, false);
		return result;
	}

	public void HandleSingleTouchMoved(FTouch touch) {
		if (!this.O1932) {
			return;
		}
		UnityEngine.Vector2 position = base.O674(touch.position);
		this.TrackTouch(position, false);
	}
	
	public void HandleSingleTouchEnded(FTouch touch) {
		UnityEngine.Vector2 position = base.O674(touch.position);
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
	
	public bool HandleMultiTouch(FTouch[] touches) {
		if (!this.O1927.menuStack.isIdle()) {
			return true;
		}
		foreach (FTouch fTouch in touches) {
			UnityEngine.Vector2 position = base.O674(fTouch.position);
			if (fTouch.phase == UnityEngine.TouchPhase.Began) {
				this.O1993();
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
	
	public float O2004(float height) {
		float num = height;
		float num2 = num / 9f;
		float num3 = num2 * 0.75f;
		num2 = (num - num3) / (float)(8);
		this.O1937 = num3;
		this.O1938 = num2;
		return num2;
	}

	public void init(float height, KenoGame game) {
		this.O1927 = game;
		
		this.O1926 = new O730("green");
		O1926.O745 = new UnityEngine.Color(0f, 0f, 0f);
		O1926.O763(new UnityEngine.Vector2(0f, 0f));
		
		float viewHeightPixel = height;
		
		O2004(height);
	
		float backHeightPixel = 10f * O1938;
		
		this.O1926.O746 = backHeightPixel;
		this.O1926.O747 = viewHeightPixel;
	
		 this.AddChild(O1926);
	
		this.O666();
		
		O1742 imageGen = new O1742();

		float scale = Futile.resourceScale;
		int sizePixel = (int)(O1938 * scale);
		float borderSizePixel = sizePixel * 0.08f;

		UnityEngine.Texture2D tex = imageGen.O1780(sizePixel, sizePixel, (int)borderSizePixel, 243, 243, 199, 255, 255, 160);
		string EMPTY_HEX = "KenoEggYellowBG";
		Futile.atlasManager.O60(EMPTY_HEX, tex);

		UnityEngine.Texture2D tex2 = imageGen.O1780(sizePixel, sizePixel, (int)borderSizePixel, 162, 41, 14, 255, 255, 160);
		string FULL_HEX = "KenoEggRedBG";
		Futile.atlasManager.O60(FULL_HEX, tex2);

		for (int y = 0; y < 8; y++) {
			for (int x = 0; x < 10; x++) {
				KenoSpot cell = new KenoSpot();
				cell.cellSize = O1938;
				cell.rowGap = O1937;
				int num = cell.create(x, y);
				this.cells.Add(num, cell);
				
				AddChild(cell);
			}
		}
		
		this.O1930.x = O1926.O746 / 2f;
		this.O1930.y = O1926.O747 / 2f;
		float num2 = O1938 / O1930.textRect.height;
		O1930.O630 = num2 * 0.55f;
		O1930.O631 = num2 * 0.55f;
		this.AddChild(O1930);
		O1965(0);
	}
}
