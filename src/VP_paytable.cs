/// <summary>
/// Holds payout multipliers in a flat array of 110 ints, addressed as (marked spots - 1) × 10 +
/// hits, so marked counts 1 to 10 with hits 0 to 10 reach indices 0 to 100. rule writes one cell
/// and getWinForRowHits reads one, and both skip a marked count of 0. Every cell starts at 0, so a
/// pair no rule sets pays nothing. setGoogleRules and setIosRules fill the same cells for 2 to 10
/// marked spots with different values, so calling one after the other leaves only the second table.
/// </summary>
public class VP_paytable
{
    int[] logic_table;

    public VP_paytable()
    {
        logic_table = new int[110];
        for (int a=0;a<110;a++) {
            logic_table[a] = 0; //for each element - "nothing" win, to start with.
        }
    }

    //scaleOf = 1 through 10
    //hitsMarked = 0 through X, selected elements
    public void rule(int scaleOf, int hitsMarked, int setTo)
    {
       if (scaleOf==0) { return;}// won't happen anyway
       scaleOf -= 1; //aligns to index 0
       // For example, rule(4,3,5) writes 5 at index 3 × 10 + 3 = 33.
       int search_in_table = scaleOf*10+hitsMarked;
       logic_table[search_in_table] = setTo;
    }

    public long getTable()
    {
        // Scans marked counts 0 to 9 with hits equal to marked and returns the first nonzero
        // payout. With setGoogleRules, (1,1) pays 0 and (2,2) pays 3, so the result is 3.
        for (int row=0;row<10;row++)
        {
            long won = getWinForRowHits(row,row);
            if (won>0)
            {
                return won;
            }
        }
        return 0;// nothing
    }

    public long getWinForRowHits(long markRow,long checkHits)
    {
        // A marked count of 0 returns 0 without reading the array.
        if (markRow==0) { return 0; }// won't happen anyway
        markRow -= 1; //aligns to index 0
        // For example, marked 10 with 10 hits reads index 9 × 10 + 10 = 100.
        long search_in_table = markRow*10+checkHits;
        long returnVal = logic_table[search_in_table];
        return returnVal;
    }

    public void setGoogleRules()
    {
        // Each row pays nothing at zero hits and rises steeply toward all hits; for example, 10
        // marked runs 0, 0, 0, 0, 1, 4, 9, 100, 300, 1500, 2000. No rule is given for 1 marked
        // spot, so that row stays 0.
        this.rule(2,0,0);
        this.rule(2,1,1);
        this.rule(2,2,3);

        this.rule(3,0,0);
        this.rule(3,1,0);
        this.rule(3,2,2);
        this.rule(3,3,24);

        this.rule(4,0,0);
        this.rule(4,1,0);
        this.rule(4,2,1);
        this.rule(4,3,5);
        this.rule(4,4,67);

        this.rule(5,0,0);
        this.rule(5,1,0);
        this.rule(5,2,1);
        this.rule(5,3,2);
        this.rule(5,4,5);
        this.rule(5,5,215);

        this.rule(6,0,0);
        this.rule(6,1,0);
        this.rule(6,2,0);
        this.rule(6,3,2);
        this.rule(6,4,5);
        this.rule(6,5,49);
        this.rule(6,6,800);

        this.rule(7,0,0);
        this.rule(7,1,0);
        this.rule(7,2,0);
        this.rule(7,3,1);
        this.rule(7,4,3);
        this.rule(7,5,12);
        this.rule(7,6,245);
        this.rule(7,7,2000);

        this.rule(8,0,0);
        this.rule(8,1,0);
        this.rule(8,2,0);
        this.rule(8,3,1);
        this.rule(8,4,2);
        this.rule(8,5,4);
        this.rule(8,6,48);
        this.rule(8,7,500);
        this.rule(8,8,2000);

        this.rule(9,0,0);
        this.rule(9,1,0);
        this.rule(9,2,0);
        this.rule(9,3,0);
        this.rule(9,4,1);
        this.rule(9,5,5);
        this.rule(9,6,35);
        this.rule(9,7,255);
        this.rule(9,8,1500);
        this.rule(9,9,2000);

        this.rule(10,0,0);
        this.rule(10,1,0);
        this.rule(10,2,0);
        this.rule(10,3,0);
        this.rule(10,4,1);
        this.rule(10,5,4);
        this.rule(10,6,9);
        this.rule(10,7,100);
        this.rule(10,8,300);
        this.rule(10,9,1500);
        this.rule(10,10,2000);
    }
    //======================================================
    public void setIosRules()
    {
        // These are the same cells as setGoogleRules with mostly larger payouts; for example, 10
        // of 10 pays 20000 instead of 2000.
        this.rule(2,0,0);
        this.rule(2,1,1);
        this.rule(2,2,6);

        this.rule(3,0,0);
        this.rule(3,1,0);
        this.rule(3,2,3);
        this.rule(3,3,40);

        this.rule(4,0,0);
        this.rule(4,1,0);
        this.rule(4,2,1);
        this.rule(4,3,5);
        this.rule(4,4,110);

        this.rule(5,0,0);
        this.rule(5,1,0);
        this.rule(5,2,1);
        this.rule(5,3,2);
        this.rule(5,4,10);
        this.rule(5,5,500);

        this.rule(6,0,0);
        this.rule(6,1,0);
        this.rule(6,2,0);
        this.rule(6,3,1);
        this.rule(6,4,5);
        this.rule(6,5,50);
        this.rule(6,6,1500);

        this.rule(7,0,0);
        this.rule(7,1,0);
        this.rule(7,2,0);
        this.rule(7,3,1);
        this.rule(7,4,7);
        this.rule(7,5,15);
        this.rule(7,6,250);
        this.rule(7,7,5500);

        this.rule(8,0,0);
        this.rule(8,1,0);
        this.rule(8,2,0);
        this.rule(8,3,1);
        this.rule(8,4,5);
        this.rule(8,5,10);
        this.rule(8,6,50);
        this.rule(8,7,400);
        this.rule(8,8,15000);

        this.rule(9,0,0);
        this.rule(9,1,0);
        this.rule(9,2,0);
        this.rule(9,3,1);
        this.rule(9,4,3);
        this.rule(9,5,6);
        this.rule(9,6,25);
        this.rule(9,7,250);
        this.rule(9,8,6000);
        this.rule(9,9,10000);

        this.rule(10,0,0);
        this.rule(10,1,0);
        this.rule(10,2,0);
        this.rule(10,3,0);
        this.rule(10,4,2);
        this.rule(10,5,5);
        this.rule(10,6,12);
        this.rule(10,7,50);
        this.rule(10,8,300);
        this.rule(10,9,2500);
        this.rule(10,10,20000);
    }

}
