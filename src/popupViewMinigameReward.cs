using System;
using UnityEngine;


public class popupViewMinigameReward : MenuView
{
    DataStore PS;
    FLabel L1;
    PopupInterface PI;

    float WW;

    string playerMessages = string.Empty;
    string patreonMessages = string.Empty;

    //=============================================
    public popupViewMinigameReward(KenoGame targetVM) : base(targetVM)
    {
        PI = new PopupInterface();
        PS = new DataStore();
        PS.setDouble("RESET_TIME",43200);
        PS.setDouble("LAST_SHOW_TIME",0);
        PS.setDouble("TIME_TILL_SHOW",43200);
        PS.init("POPUPADVERT","popupadvert.txt",null);
    }
    //==========================================================
    public bool askToShow()
    {
        playerMessages = string.Empty;
        patreonMessages = string.Empty;

        bool testMode = false;

        double lastTimeMS = PS.getDouble("LAST_SHOW_TIME");
        double tillShowMS = PS.getDouble("TIME_TILL_SHOW");
        double resetShowMS = PS.getDouble("RESET_TIME");

        if (testMode) {
            tillShowMS = 0;
        }

        double diffMS = GameUtil.nowSeconds() - lastTimeMS;
        if (diffMS<tillShowMS) {
            double remainS = tillShowMS - diffMS;
            int secRemain = (int)remainS;
            int hm = (int)(secRemain/3600);
            secRemain -= (hm*3600);
            int mm = (int)(secRemain/60);
            secRemain -= (mm*60);
            int ss = secRemain;
            return false;
        }

        //=========================================================
        tillShowMS /= 2;
        double minTime = 30 * 60;
        if (tillShowMS<minTime) {
            tillShowMS = minTime;
        }
        //=========================================================

        string gotText = PI.getText();
        if (gotText==null) {
            return false;
        }
        string[] seps = gotText.Split('|');
        string thisText = seps[0];
        string urlOut = seps[1];

        // ================================

        playerMessages = thisText;

        L1.text = thisText;
        string cut_text = GameUtil.getWordWrap(L1,WW-16);
        L1.text = cut_text;

        patreonMessages = urlOut;

        // ================================

        lastTimeMS = GameUtil.nowSeconds();
        PS.setDouble("LAST_SHOW_TIME",lastTimeMS);
        PS.setDouble("TIME_TILL_SHOW",tillShowMS);
        PS.setDouble("RESET_TIME",resetShowMS);
        PS.save();
        show();
        return true;
    }
    //=============================================
    public override void createView(float maxW, float maxH)
    {
        base.createView(maxW,maxH);
        float bgWidth = maxH * 0.83f;
        WW = bgWidth;

        x = maxW/2;
        y = maxH/2;
        var bg = createBackground(bgWidth,bgWidth);
        bg.color = new Color(0.8f,0,0.6f);

        float cellH = bgWidth/12;

        //=============================================
        L1 = new FLabel("HelveticaStroke","M");

        L1.scale = cellH / L1.textRect.height;
        L1.SetPivot(0.5f,0.5f);
        L1.x = 0;
        L1.y = 0 + (1*cellH);
        AddChild(L1);
        L1.text = "VIDEO POKER\n\nVideo Poker is FREE TODAY!\nGet it NOW!";
        string cut_text = GameUtil.getWordWrap(L1,WW-16);
        L1.text = cut_text;
        //=============================================
        float row0 = -bgWidth / 2;
        row0 += cellH/2;
        row0 += 8;
        //=============================================

        row0 += cellH;
        row0 += 8;
        SPButton b5 = ButtonMaker.makeButton("OKAY!",cellH,0.5f);
        b5.x = 0;
        b5.y = row0;
        b5.SignalPress += clickOkHandler;
        AddChild(b5);


        //=============================================
        row0 -= cellH;
        SPButton b6 = ButtonMaker.makeButton("No, Thanks!",cellH,0.5f);
        b6.x = 0;
        b6.y = row0;
        b6.y -= 4;
        b6.SignalPress += clickNoHandler;
        AddChild(b6);
        //=============================================

        isScrollable = false;
    }
    //==========================================
    public void sendPatreon(string playerGot, int reaction)
    {
        Analytics.logEvent("ADPOP&txt="+playerGot+"&res="+reaction);
    }
    //===========================================
    public void doTheLink()
    {
        double time_till_show = PS.getDouble("TIME_TILL_SHOW");
        double out_of_show = PS.getDouble("RESET_TIME");
        time_till_show = out_of_show;
        PS.setDouble("TIME_TILL_SHOW",time_till_show);
        PS.save();
        hide();
        Application.OpenURL(patreonMessages);
    }
    //===========================================
    public void clickOkHandler(SPButton sender)
    {
        sendPatreon(playerMessages,1);
        doTheLink();
    }
    //===========================================
    // No thanks
    //===========================================
    public void clickNoHandler(SPButton sender)
    {
        double donateSpend = GameUtil.getThatDonateTotal();
        if (donateSpend<0.02f) {
            sendPatreon(playerMessages,2);
            doTheLink();
            return;
        }
        sendPatreon(playerMessages,0);
        PS.save();
        hide();
        MySound.playClick();
    }
    //===========================================
    public override void process()
    {
        base.process();
    }
}
