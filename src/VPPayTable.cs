/*
 * Draws a pay table: a framed panel with HITS and WIN headers, eleven label rows, a highlight bar
 * and three centred status lines, with payouts read from a VP_paytable filled by setGoogleRules.
 * makeTable builds every sprite and label and must run before fillTable. It calls fillTable once
 * at the end to show nine marked spots with no hits. After that, fillTable rewrites the rows for a
 * given marked count, hit count, bet and bonus, and returns the payout for the hit row.
 */
using System.Collections.Generic;
using UnityEngine;


public class VPPayTable : FContainer
{
    FLabel BonusLabel;
    FLabel theMarked;
    FLabel theHit;

    VP_paytable theTable;
    FSprite bottomBar;

    /// <summary>
    /// The left column holds hit counts and the right column the matching wins. Both lists get
    /// eleven labels from makeTable and share their indices.
    /// </summary>
    List<FLabel> colScaleLabels = new List<FLabel>();
    List<FLabel> colScaleLabelsWIN = new List<FLabel>();

    float tableScale = 1f;

    public VPPayTable()
    {
        theTable = new VP_paytable();
        theTable.setGoogleRules();
    }
    public long getWinForHits()
    {
        return theTable.getTable();
    }
    //=============================================
    public long fillTable(long marked,long hits,long bets,long bonus)
    {
        // collect_row is the next free display row, so paying rows are packed from the top
        // whichever hit counts pay.
        int collect_row = 0;
        bool good = false;
        long yield = 0;
        bottomBar.isVisible = false;
        BonusLabel.text = "BONUS X"+bonus;
        if (bonus==1) {
            BonusLabel.text = string.Empty;
        }
        theMarked.text = "MARKED "+marked;
        theHit.text = "HIT "+hits;
        if (hits==0) {
            theHit.text = string.Empty;
        }

        // Every row is cleared first, but only hit counts 1 to 10 are looked up, so a hit count of
        // 0 is never listed.
        for (int a=0;a<11;a++) {
            FLabel ScaleLabel = colScaleLabels[a];
            FLabel WinLabel = colScaleLabelsWIN[a];
            ScaleLabel.text = string.Empty;
            WinLabel.text = string.Empty;

            if (a>0) {

                long won = theTable.getWinForRowHits(marked,a);
                // won is the table multiplier times bets. The displayed value and the returned
                // yield are also multiplied by bonus.
                won *= bets;
                if (won>0) {
                    good = true;// we have at least ONE winning hit row
                }
                bool say = true;
                if ((won==0)&&(good))
                {
                    say = false;
                }
                // Nothing is listed when fewer than two spots are marked, or for a hit count that
                // pays 0.
                if (marked<2) { say = false; }
                if (won==0) { say = false; }
                if (say==true) {
                    FLabel ScaleLabel2 = colScaleLabels[collect_row];
                    FLabel WinLabel2 = colScaleLabelsWIN[collect_row];
                    ScaleLabel2.text = string.Empty+a;
                    WinLabel2.text = string.Empty+won*bonus;
                    ScaleLabel2.color = Color.white;
                    WinLabel2.color = Color.white;
                    // The row for the actual hits turns red, sets the payout and moves the
                    // highlight bar to its y. If that hit count pays nothing, the bar stays hidden
                    // and 0 is returned.
                    if (hits==a) {
                        ScaleLabel2.color = Color.red;
                        WinLabel2.color = Color.red;
                        yield = won;
                        bottomBar.isVisible = true;
                        bottomBar.y = WinLabel2.y;
                    }
                    collect_row++;
                }
            }
        }
        // For example, with setGoogleRules, marked 4, hits 3, bets 2 and bonus 1, the rows show 2
        // → 2, then 3 → 10 in red, then 4 → 134, and 10 is returned.
        yield *= bonus;
        return yield;
    }

    //=============================================
    public void makeTable(float w,float h)
    {

        // The width is trimmed by 2%, and 5% of the trimmed width is used as side padding.
        w -= w*0.02f;
        float PAD = w * 0.05f;

        TextureMaker CI = new TextureMaker();
        float res = Futile.resourceScale;
        float rnd = (w*0.02f) * res;
        Texture2D ptBg = CI.framedRect( 
            (int)(w*res),
            (int)(h*res),
            (int)rnd,
            0,0,0, 174,164,103
        );
        Futile.atlasManager.LoadAtlasFromTexture("PayTableBG",ptBg);
        FSprite BG = new FSprite("PayTableBG");
        BG.SetAnchor(new Vector2(0,0));
        BG.width = w;
        BG.height = h;
        AddChild(BG);

        Texture2D ptBar = CI.solidColor(255,255,255,255);
        Futile.atlasManager.LoadAtlasFromTexture("payTableBar_SMALL",ptBar);
        //=================================================================
        // title labels

        FLabel 
        L1 = new FLabel("Helvetica","HITS");
        L1.set(new Vector2(0f,0f));
        // FT is one text row, one seventeenth of the height, and ES scales a label so that its
        // text height equals FT.
        float FT = (h / 17f);
        float ES = FT / L1.textRect.height;
        L1.scale = ES;
        L1.color = new Color(1f,1f,0f);
        L1.x = PAD;
        L1.y = h - FT - FT;
        AddChild(L1);

        FLabel 
        L2 = new FLabel("Helvetica","WIN");
        L2.set(new Vector2(1f,0f));
        L2.color = new Color(1f,1f,0f);
        L2.scale = ES;
        L2.y = L1.y;
        L2.x = w - PAD;
        AddChild(L2);

        //=================================================================
        // main info rows beneath title

        float cut_h = h - FT;
        // The data rows start four rows below the top, beneath the header at h - 2FT. Each of the
        // eleven rows steps down by FT.
        cut_h -= FT*3;

        bottomBar = new FSprite("payTableBar_SMALL");
        // An anchor y of -0.1 places the bar slightly above its y, over the labels that share that
        // y. An alpha of 0.15 keeps those labels visible.
        bottomBar.SetAnchor(new Vector2(0.5f,-0.1f));
        bottomBar.scaleX = (w - PAD) / bottomBar.width;
        bottomBar.scaleY = FT / bottomBar.height;
        bottomBar.x = w / 2;
        bottomBar.y = cut_h;
        bottomBar.alpha = 0.15f;
        AddChild(bottomBar);

        for (int a=0;a<11;a++)
        {
            FLabel L3 = new FLabel("Helvetica",string.Empty+a);
            L3.set(new Vector2(0f,0f));
            L3.scale = ES;
            L3.y = cut_h;
            L3.x = PAD;
            colScaleLabels.Add(L3);

            // These initial texts are replaced by the fillTable(9,0,1,1) call at the end of
            // makeTable.
            FLabel L4 = new FLabel("Helvetica",string.Empty+(a*a*a));
            L4.set(new Vector2(1f,0f));
            L4.scale = ES;
            L4.x = w - PAD;
            L4.y = cut_h;
            colScaleLabelsWIN.Add(L4);

            cut_h -= FT;
            AddChild(L3);
            AddChild(L4);
        }

        //=================================================================

        BonusLabel = new FLabel("Helvetica","BONUS XX");
        BonusLabel.color = new Color(255f/255f,255/255f,0);

        BonusLabel.set(new Vector2(0.5f,0.5f));
        BonusLabel.scale = ES;
        BonusLabel.x = w / 2;
        // The three status lines stack upward from the bottom padding, one text height apart: the
        // hit line is lowest, then the marked line, then the bonus line.
        BonusLabel.y = PAD + (BonusLabel.textRect.height * ES)*3;
        AddChild(BonusLabel);

        theMarked = new FLabel("Helvetica","MARKED X");
        theMarked.set(new Vector2(0.5f,0.5f));
        theMarked.scale = ES;
        theMarked.x = w / 2;
        theMarked.y = PAD + (theMarked.textRect.height * ES)*2;
        AddChild(theMarked);

        theHit = new FLabel("Helvetica","HIT Y");
        theHit.set(new Vector2(0.5f,0.5f));
        theHit.scale = ES;
        theHit.x = w / 2;
        theHit.y = PAD + (theMarked.textRect.height * ES)*1;
        AddChild(theHit);

        fillTable(9,0,1,1);

    }//-------------------------------------------------------------
}
