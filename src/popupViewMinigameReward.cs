/*
 * Shows a timed popup with a message and a link, read from PopupInterface as text in the form
 * message|url. askToShow checks whether enough time has passed since the last showing. When it
 * shows the popup, it halves the wait before the next one, down to a 30 minute floor, and saves
 * the timing in a DataStore. Pressing OKAY logs the reaction and opens the link, and opening the
 * link resets the wait to RESET_TIME.
 */
using System;
using UnityEngine;


public class popupViewMinigameReward : MenuView
{
    DataStore popupData;
    FLabel messageLabel;
    PopupInterface popupInterface;

    float panelWidth;

    string playerMessages = string.Empty;
    string patreonMessages = string.Empty;

    //=============================================
    public popupViewMinigameReward(KenoGame targetVM) : base(targetVM)
    {
        popupInterface = new PopupInterface();
        popupData = new DataStore();
        // All three values are in seconds, and 43200 seconds is 12 hours. They are set before init
        // is called with the POPUPADVERT name and file.
        popupData.setDouble("RESET_TIME",43200);
        popupData.setDouble("LAST_SHOW_TIME",0);
        popupData.setDouble("TIME_TILL_SHOW",43200);
        popupData.init("POPUPADVERT","popupadvert.txt",null);
    }
    //==========================================================
    public bool askToShow()
    {
        playerMessages = string.Empty;
        patreonMessages = string.Empty;

        bool testMode = false;

        double lastShowTime = popupData.getDouble("LAST_SHOW_TIME");
        double timeTillShow = popupData.getDouble("TIME_TILL_SHOW");
        double resetTime = popupData.getDouble("RESET_TIME");

        if (testMode) {
            timeTillShow = 0;
        }

        double timeSinceShow = GameUtil.nowSeconds() - lastShowTime;
        // The popup may show only once timeTillShow seconds have passed since LAST_SHOW_TIME.
        // Before that, the method returns false and saves nothing.
        if (timeSinceShow<timeTillShow) {
            double remainS = timeTillShow - timeSinceShow;
            int secRemain = (int)remainS;
            int hm = secRemain/3600;
            secRemain -= (hm*3600);
            int mm = secRemain/60;
            secRemain -= (mm*60);
            int ss = secRemain;
            return false;
        }

        //=========================================================
        timeTillShow /= 2;
        // The wait is halved on every showing, for example 43200 → 21600 → 10800 → 5400 → 2700 →
        // 1800, and it then stays at 1800.
        double minTime = 30 * 60;
        if (timeTillShow<minTime) {
            timeTillShow = minTime;
        }
        //=========================================================

        string gotText = popupInterface.getText();
        // Nothing has been saved yet, so with no text the halved wait is discarded.
        if (gotText==null) {
            return false;
        }
        // The part before the first '|' is shown, and the part after it is kept as the link that
        // doTheLink opens.
        string[] seps = gotText.Split('|');
        string thisText = seps[0];
        string urlOut = seps[1];

        // ================================

        playerMessages = thisText;

        messageLabel.text = thisText;
        // The text is wrapped to the panel width minus 16.
        string cut_text = GameUtil.getWordWrap(messageLabel,panelWidth-16);
        messageLabel.text = cut_text;

        patreonMessages = urlOut;

        // ================================

        lastShowTime = GameUtil.nowSeconds();
        // The timing is saved only when the popup is actually shown.
        popupData.setDouble("LAST_SHOW_TIME",lastShowTime);
        popupData.setDouble("TIME_TILL_SHOW",timeTillShow);
        popupData.setDouble("RESET_TIME",resetTime);
        popupData.save();
        show();
        return true;
    }
    //=============================================
    public override void createView(float maxW, float maxH)
    {
        base.createView(maxW,maxH);
        // The square panel is 83% of the screen height on each side, and each row is one twelfth
        // of that.
        float bgWidth = maxH * 0.83f;
        panelWidth = bgWidth;

        x = maxW/2;
        y = maxH/2;
        var bg = createBackground(bgWidth,bgWidth);
        bg.color = new Color(0.8f,0,0.6f);

        float cellH = bgWidth/12;

        //=============================================
        messageLabel = new FLabel("HelveticaStroke","M");

        messageLabel.scale = cellH / messageLabel.textRect.height;
        messageLabel.SetPivot(0.5f,0.5f);
        messageLabel.x = 0;
        messageLabel.y = 0 + (1*cellH);
        AddChild(messageLabel);
        messageLabel.text = "VIDEO POKER\n\nVideo Poker is FREE TODAY!\nGet it NOW!";
        string cut_text = GameUtil.getWordWrap(messageLabel,panelWidth-16);
        messageLabel.text = cut_text;
        //=============================================
        float row0 = -bgWidth / 2;
        row0 += cellH/2;
        row0 += 8;
        //=============================================

        row0 += cellH;
        row0 += 8;
        // The OKAY button sits two rows plus padding above the panel's bottom row, and the No
        // Thanks button sits one row below it and 4 units lower.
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
        // reaction is 1 for OKAY, 2 for No Thanks that still opens the link, and 0 for No Thanks
        // that just closes the popup.
        Analytics.logEvent("ADPOP&txt="+playerGot+"&res="+reaction);
    }
    //===========================================
    public void doTheLink()
    {
        double time_till_show = popupData.getDouble("TIME_TILL_SHOW");
        double out_of_show = popupData.getDouble("RESET_TIME");
        // Opening the link sets the wait back to the full RESET_TIME, undoing the halving done in
        // askToShow.
        time_till_show = out_of_show;
        popupData.setDouble("TIME_TILL_SHOW",time_till_show);
        popupData.save();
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
        // A player whose donate total is below 0.02 is sent to the link even after pressing No
        // Thanks.
        if (donateSpend<0.02f) {
            sendPatreon(playerMessages,2);
            doTheLink();
            return;
        }
        sendPatreon(playerMessages,0);
        // The timing saved by askToShow is left unchanged, so the halved wait stays in effect.
        popupData.save();
        hide();
        MySound.playClick();
    }
    //===========================================
    public override void process()
    {
        base.process();
    }
}
