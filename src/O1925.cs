using System;
using System.Collections.Generic;
using UnityEngine;

public class O1925 : O486, FMultiTouchableInterface {
	public string O1928 = string.Empty;
	public int O1929 = 0x80;
	public O730 O1926;
	private List<O2062> cards;
	public int O1935;
	public int O1945;
	public O2021 O1927;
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
	private Dictionary<int, O2091> cells;
	private O2875 random;

	public O1925(O2021 game) : base() {
		cards = new List<O2062>();

		O1927 = game;
		creditAmount = 1;
		O1945 = 0;
		
		O1949("MARK SPOTS OR TOUCH START");
		
		O1930 = new O559("Helvetica", O1928);
		O1930.O600(new UnityEngine.Vector2(0.5f, 0.6f));
		O1930.O580 = new UnityEngine.Color(1f, 1f, 1f);
		
		O1931 = true;
		O1932 = true;
		
		drawnSpots = new bool[80];
		cells = new Dictionary<int, O2091>();
		
		for (int i = 0; i < 20; i++) {
			O2062 anInfo = new O2062();
			anInfo.O2081(i);
			anInfo.O2089();
			cards.Add(anInfo);
		}
		
		O1935 = 1;
		selectedCard = 0;
		
		for (int i = 0; i < O1935; i++) {
			O2062 anInfo = cards[i];
			anInfo.O2088();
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
		O1927.O2031.O2826(0L);

		O1927.O2031.O2820();
	}

	public void O1953(long credits) {
		this.O1927.O2025.O1957(1);
		this.O1927.O2031.O2826(credits);
		this.O1927.O2032.O2600((long)credits);
		this.O1927.O2032.O2132();
	}

	public bool[] O1955() {
		bool[] marks = new bool[80];
		for (int i = 0; i < 80; i++) {
			marks[i] = false;
		}
		for (int i = 0; i < O1935; i++) {
			O2062 currState = cards[i];
			if (currState.O2083() && currState.O2063 > 0) {
				for (int j = 0; j < 80; j++) {
					if (currState.O2066[j] == true) {
						marks[j] = true;
					}
				}
			}
		}
		return marks;
	}

	public void O1956() {
		for (int i = 0; i < O1935; i++) {
			O2062 anInfo = cards[i];
			if (anInfo.O2083()) {
				anInfo.O2090();
			}
		}
	}

	// args are the amount of credit to set in cents ($5 = 500)
	public void O1957(int amount) {
		creditAmount = amount;
		O1927.O2028.O1684((int)amount);

		// update
		O1927.O2032.O2604((int)amount);
	}

	public long O1959() {
		return creditAmount;
	}

	public long O1960() {
		long creditPerBet = O1959();
		long rv = 0L;
		for (int i = 0; i < O1935; i++) {
			O2062 anInfo = cards[i];
			if (anInfo.O2083()) {
				long bets = anInfo.O2063;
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
			O2062 anInfo = cards[i];

			if (anInfo.O2083()) {
				// 1) multiplied by how many bets are on
				long totalMultiple = anInfo.O2063;

				// 2) the paytable amount * totalMultiple
				long theMatch = anInfo.O2080();
				long mark = (long) O1974();
				long theNumMultiple = O1962();
				long returnBet = O1927.O2030.O2588(theMatch, mark, totalMultiple, theNumMultiple);

				// add to the total amount
				rv += returnBet;
			}
		}
		return rv;
	}

	public O2062 O1964() {
		return cards[selectedCard];
	}

	public void O1965(int index) {
		selectedCard = index;

		O2062 selected = O1964();

		// light up the state is the number has been selected
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 10; y++) {
				int num = x * 10 + y;
				O2091 cell = cells[num];
				if (selected.O2074(num)) {
					cell.O2104();
				} else {
					cell.O2105();
				}
			}
		}

		// always initialize the current state
		// to some random numbers so that the user
		// doesn't see blank spaces

		int theMatch = selected.O2080();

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
		O2062 selected = O1964();

		// get an unselected number... uses
		// this info to weed-out numbers no longer needed

		int selectedNum = selected.O2087();
		O1969(selectedNum);
		return selectedNum;
	}

	public void O1969(int spot) {
		O2062 selected = O1964();
		selected.O2085(spot);

		// this is for the system to remember in case of a resend
		O1927.O2031.O2824((long) spot);

		UpdatePayout();
	}

	public int O1971() {
		O2062 selected = O1964();
		return selected.O2063;
	}
	
	public void O1972() {
		O2062 selected = O1964();
		// clear it
		for (int i = 0; i < 80; i++) {
			selected.O2070(i);
		}
	}
	
	public int O1973() {
		O2062 selected = O1964();
		
		// get an unselected number... uses
		// this info to weed-out numbers no longer needed
		
		while (true) {
			int num = RandomSpot();
			if (selected.O2068(num)) {
				return num;
			}
		}
	}
	
	public int O1974() {
		O2062 selected = O1964();
		int rv = 0;
		for (int i = 0; i < 80; i++) {
			if (drawnSpots[i] && selected.O2074(i)) {
				rv += 1;
			}
		}
		return rv;
	}
	
	public int O1975() {
		O2062 selected = O1964();
		int num = selected.O2080();
		return num;
	}
	
	public void O1976() {
		tickCount += 1;

		O1929 += 1;
		O2062 selected = O1964();
		int num = selected.O2080();
		if (O1971() == 0) {
			O1949("MAKE BET ON THIS CARD");
		} else if (num >= 2) {
			if (O1927.O2028.O1680) {
				O1949("MAKE BET OR TOUCH START");
			} else if (num == 10) {
				O1949("REMOVE SPOTS OR TOUCH START");
			} else {
				O1949("CHANGE SPOTS OR TOUCH START");
			}
		} else {
			if (O1927.O2028.O1680) {
				O1949("MAKE BET");
			} else {
				O1949("MARK SPOTS");
			}
		}

		if (!O1931) {
			this.O1930.O577 = string.Empty;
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
			O1930.O577 = text;
			float num2 = O1938 / O1930.O581.height;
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
		O2062 selected = O1964();
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 10; y++) {
				int num = x * 10 + y;
				if (selected.O2074(num)) {
					O1989(y, x, true);
				}
			}
		}
	}
	
	public void O1978() {
		O2062 selected = O1964();
		int currSelectNum = selected.O2080();
		O1977();
		O1987(currSelectNum);
	}
	
	public void O1979() {
		for (int i = 0; i < 80; i++) {
			O2091 cell = cells[i];
			cell.O2100();
			drawnSpots[i] = false;
		}
		this.O1945 = 0;
	}
	
	private void UpdatePayout() {
		int mark = O1974();
		int theMatch = O1975();

		O2062 currInfo = O1964();
		int numbets = currInfo.O2063;
		
		if (O1927.O2030 == null) {
			return;
		}
		long extraMultiple = O1962();

		O1927.O2030.O2588(theMatch, mark, numbets, extraMultiple);
	}

	public bool O1981(int spot) {
		drawnSpots[spot] = true;
		O2091 cell = cells[spot];
		bool rv = cell.O2108();
		if (cell.O2095) {
			O1945 += 1;
		}
		UpdatePayout();
		return rv;
	}

	public void O1983(int spot) {
		O2062 selected = O1964();
		selected.O2072(spot);

		O2091 cell = cells[spot];
		cell.O2101("egg");
		cell.O2095 = true;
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
		O2062 selected = O1964();
		while (true) {
			int value = RandomSpot();
			int y = value / 10;
			int x = value - y * 10;
			
			int num = (y * 10) + x;

			if (!selected.O2074(num)) {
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

		O2062 currState = O1964();
		int numBets = currState.O2063;
		if (numBets == 0) {
			O1927.O2037.O2675("BET ON THIS CARD", "Bet on this card\nBefore marking spots");
			O2751.O2773();
			return;
		}
		int num = (row * 10) + column;
		int curr = currState.O2080();
		O2091 cell = cells[num];

		if (!currState.O2074(num) && curr == 10) {
			O1927.O2037.O2675("MAX SPOTS SELECTED", "MAXIMUM SPOTS YOU CAN\nSELECT IS 10");
			O2751.O2773();
			return;
		}

		currState.O2076(num);
		if (automatic) {
			cell.O2106();
		} else {
			cell.O2107();
		}
		UpdatePayout();
		
		if (O1927.O2028 == null) {
			return;
		}

		O1927.O2028.O1686();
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
			if (this.O1927.O2028.O1680 && this.O1932) {
				this.O1927.O2037.O2675("MAKE A BET FIRST", "MAKE A BET ON THIS CARD\nBEFORE SELECTING SPOTS");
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
		lastColumn = -1;
		lastRow = -1;
		lastTouchX = -1f;
		lastTouchY = -1f;
		UnityEngine.Vector2 position = base.O674(touch.position);
		this.TrackTouch(position, false);
	}
	
	public void HandleSingleTouchCanceled(FTouch touch) {
		lastColumn = -1;
		lastRow = -1;
		lastTouchX = -1f;
		lastTouchY = -1f;
	}
	
	public bool HandleMultiTouch(FTouch[] touches) {
		if (!this.O1927.O2034.O2159()) {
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

	public void init(float height, O2021 game) {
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
				O2091 cell = new O2091();
				cell.O2093 = O1938;
				cell.O2092 = O1937;
				int num = cell.O2097(x, y);
				this.cells.Add(num, cell);
				
				AddChild(cell);
			}
		}
		
		this.O1930.x = O1926.O746 / 2f;
		this.O1930.y = O1926.O747 / 2f;
		float num2 = O1938 / O1930.O581.height;
		O1930.O630 = num2 * 0.55f;
		O1930.O631 = num2 * 0.55f;
		this.AddChild(O1930);
		O1965(0);
	}
}
