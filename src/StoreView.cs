/*
 * Runs the in-app credit store screen. It starts the purchase service and requests the product
 * list as soon as it is built, fills seven buttons with the returned titles and prices, and turns
 * a successful purchase into credits on the game board. The product list arrives asynchronously
 * into gotProducts, and gotData checks it before showing the view and starts another request when
 * it is empty. A button press sends its stored product id to purchaseConsumableProduct, whose
 * callback leads to either the award path or the failure path; both paths hide the view.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;


public class StoreView : MenuView
{
    /// <summary>
    /// This is the running y position for the next button. Each makeButton call places a button
    /// here and then moves it down by cellH.
    /// </summary>
    float firstY;
    float cellH;
    float W;
    float H;

    /// <summary>
    /// This is set true only when the product request returns null, and testLoad uses it to decide
    /// whether to request the list again.
    /// </summary>
    bool goodLoad = false;
    string lastErrorString = string.Empty;

    /// <summary>
    /// Holds the seven product buttons in on-screen order. assignProducts pairs them with
    /// gotProducts by index.
    /// </summary>
    List<SPButton> IAPs = new List<SPButton>();
    List<IAPProduct> gotProducts = new List<IAPProduct>();

    //===========================================================
    public StoreView(KenoGame targetVM) : base(targetVM)
    {
        // The service is initialised first because getProducts calls IAP.requestProductData
        // straight away.
        integrateIAP();
        getProducts();
    }
    //===========================================================
    public string removeCurrency(string textIN)
    {
        // Strips one trailing group of whitespace plus parenthesised text from a title; for
        // example, "Pouch of Credits (My Game)" becomes "Pouch of Credits". A title without such a
        // group comes back unchanged.
        Regex rx =  new Regex("\\s+\\(.+?\\)$",RegexOptions.IgnoreCase);
        string outPut = rx.Replace(textIN,string.Empty);
        return outPut;
    }

    //===========================================================
    public void integrateIAP()
    {
        string uniqueID = GameSetup.IAP_UNIQUE_ID;
        IAP.init(uniqueID);
    }
    //===========================================================
    public void getProducts()
    {
        goodLoad = false;
        string[] IDs = GameSetup.PRODUCTS_ID;
        string[] names = GameSetup.PRODUCTS_NAMES;
        // A new list is made on each request, so a retry does not add duplicates to the results of
        // an earlier request.
        gotProducts = new List<IAPProduct>();

        Analytics.logEvent("STORE&step=REQUEST_PRODUCTS");
        IAP.requestProductData(
            IDs, 
            names,
            delegate(List<IAPProduct> products) {
                // A null list counts as a failed load: goodLoad is set so that testLoad may retry,
                // and the service's current error goes through checkErrors.
                if (products==null) {
                    Analytics.logEvent("STORE&mz=Error_Receiving_Product_List");
                    goodLoad = true;
                    checkErrors();
                    return;
                }
                int cnt = products.Count;
                Analytics.logEvent("STORE&step=productCount_"+cnt);
                // Products are kept in the order the service returns them, and assignProducts
                // fills the buttons in that same order.
                for (int a=0;a<cnt;a++) {
                    IAPProduct p = products[a];

                    string price = p.price;
                    string currencyCode = p.currencyCode;
                    string description = p.description;
                    string id = p.productId;
                    string title = p.title;
                    string cut_title = removeCurrency(p.title);

                    Debug.Log("==========================================");
                    Debug.Log("           ID :"+id);
                    Debug.Log("   FULL TITLE :"+title);
                    Debug.Log("        TITLE :"+cut_title);
                    Debug.Log("        PRICE :"+price);
                    Debug.Log("     CURRENCY :"+currencyCode);
                    Debug.Log("         DESC :"+description);

                    gotProducts.Add(p);
                }
            }
        );
    }
    //===========================================================
    public void awardProduct(string productID)
    {
        // An id that matches no configured product yields 0 credits, but the cycle count is still
        // reset and the success message is still shown.
        long credits = getProductAmount(productID);
        // The player's total cycle count goes back to 0 on every award.
        game.playerData.setTotalCycleCount(0);
        game.board.addCredits(credits);
        Analytics.logEvent("STORE&step=AWARD&productid="+productID+"&penny="+credits);
        resume();
        game.messageMenu.showMessage("WOOO HOOO!","WE LOVE YOU\nAWARD "+credits+" CREDITS");
    }
    //===========================================================
    public void purchaseConsumableProductSucceeded(string productIdentifier)
    {
        foreach (IAPProduct p in gotProducts) {
            if (p.productId.Equals(productIdentifier)) {
                // The price is reduced to digits and dots and then parsed with the invariant
                // culture; for example, "$1.99" becomes "1.99" and adds 1.99 to the donate total.
                // An id not found in gotProducts adds nothing here.
                GameUtil.addDonate(double.Parse(Regex.Replace(p.price,"[^0-9.]",string.Empty),System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        awardProduct(productIdentifier);
    }
    //===========================================================
    public bool is_error_here(string theRE,string textTest)
    {

        // theRE is treated as a regular expression and matched case-insensitively, and a single
        // match anywhere in textTest returns true.
        Regex rx = new Regex(theRE,RegexOptions.IgnoreCase);
        MatchCollection matches = rx.Matches(textTest);
        if (matches.Count>0) {
            return true;
        }
        return false;
    }
    //===========================================================
    public void purchaseConsumableProductFailed(string productIdentifier)
    {
        // This runs before lastError is read, so a new error is logged even when no message is
        // shown to the player.
        checkErrors();
        string error = IAP.lastError;
        resume();

        bool show_user_message = true;
        // A purchase the user cancelled closes the store silently, while any other error text is
        // shown in a message box.
        if (is_error_here("user canceled",error)) {
            show_user_message = false;
        }

        if (show_user_message==true) {
            string message = "PURCHASE FAILED\n"+error;
            game.messageMenu.showMessage("FAILED",message);
        }
    }
    //===========================================================
    public void purchaseConsumableProduct(string iap)
    {
        string theProductID = iap;
        Analytics.logEvent("STORE&step=TRY&item="+theProductID);
        // The callback captures theProductID, so the success or failure path receives the id that
        // was actually requested.
        IAP.purchaseConsumableProduct(
            theProductID,
            delegate(bool didSucceed) {
                if (didSucceed) {
                    Analytics.logEvent("STORE&step=GOOD&item="+theProductID);
                    purchaseConsumableProductSucceeded(theProductID);
                }
                else {
                    Analytics.logEvent("STORE&step=BAD&item="+theProductID);
                    purchaseConsumableProductFailed(theProductID);
                }
                return;
            }
        );
    }
    //====================================================
    public void restorePurchase()
    {
        // The restore callback ignores its result, so restored transactions grant no credits here.
        IAP.restoreCompletedTransactions(
            delegate(string obj) {
            }
        );
    }
    //===========================================================
    public void transitionIn()
    {
        // The current y is kept as the resting position. The view is then moved to half a screen
        // height below centre, and a 0.4 second BackIn tween brings y back up.
        float 
        gotoY = this.y;
        this.y = -Futile.screen.height / 2;
        TweenConfig 
        tc = new TweenConfig()
            .floatProp("y",gotoY,false)
            .setEaseType(EaseType.BackIn)
            ;
        Go.to(this,0.4f,tc);
    }
    //===========================================================
    public long getProductAmount(string IAP)
    {
        // PRODUCTS_ID entries 0 to 6 map to IAP_PENNY_AMOUNT_1 through IAP_PENNY_AMOUNT_7. The
        // comparison is exact and case-sensitive, an unmatched id returns 0, and PRODUCTS_ID must
        // hold at least seven entries.
        long amount = 0;
        if (IAP.Equals(GameSetup.PRODUCTS_ID[0])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_1;
        }
        if (IAP.Equals(GameSetup.PRODUCTS_ID[1])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_2;
        }
        if (IAP.Equals(GameSetup.PRODUCTS_ID[2])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_3;
        }
        if (IAP.Equals(GameSetup.PRODUCTS_ID[3])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_4;
        }
        if (IAP.Equals(GameSetup.PRODUCTS_ID[4])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_5;
        }
        if (IAP.Equals(GameSetup.PRODUCTS_ID[5])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_6;
        }       
        if (IAP.Equals(GameSetup.PRODUCTS_ID[6])) {
            amount = GameSetup.IAP_PENNY_AMOUNT_7;
        }
        return amount;
    }
    //===========================================================
    public void assignProducts()
    {
        // The loop runs over the received products, so gotProducts may hold at most as many
        // entries as IAPs has (seven). With fewer products, the remaining buttons keep their
        // createView text and a userData of 0.
        int cnt = gotProducts.Count;
        for (int i=0;i<cnt;i++) {
            IAPProduct p = gotProducts[i];
            SPButton b = IAPs[i];

            string price = p.price;
            string id = p.productId;
            string cut_title = removeCurrency(p.title);

            string into = cut_title+"       "+price;
            long amount = getProductAmount(id);
            // The label is built as the cut title, spaces and the store's price, followed by a
            // second line with the credit amount from getProductAmount.
            into += "\n"+amount+" CREDITS";

            b.myLabel.text = into;
            // userData holds the product id string that productPressHandler passes on when the
            // button is pressed.
            b.userData = string.Empty+p.productId;
        }
    }
    //===========================================================
    public void gotData()
    {
        long a = GameSetup.IAP_PENNY_AMOUNT_1;
        Debug.Log("VIAL = "+a);
        a = GameSetup.IAP_PENNY_AMOUNT_2;
        Debug.Log("POUCH = "+a);
        a = GameSetup.IAP_PENNY_AMOUNT_3;
        Debug.Log("CAN = "+a);
        a = GameSetup.IAP_PENNY_AMOUNT_4;
        Debug.Log("BOTTLE = "+a);    
        a = GameSetup.IAP_PENNY_AMOUNT_5;
        Debug.Log("JAR = "+a);     
        a = GameSetup.IAP_PENNY_AMOUNT_6;
        Debug.Log("PILE = "+a);    
        a = GameSetup.IAP_PENNY_AMOUNT_7;
        Debug.Log("TON = "+a);     

        int cnt = gotProducts.Count;
        // With no products the store stays hidden: the player gets a connection message and a new
        // request starts, so a later gotData call may succeed.
        if (cnt==0) {
            Debug.Log("NO PRODUCTS ARE AVAILABLE NOW!");
            game.messageMenu.showMessage("CANT CONNECT TO STORE","INTERNET DOWN?\nBE SURE INTERNET IS UP\nAND TRY AGAIN IN A FEW MINUTES");
            Analytics.logEvent("STORE&step=NOLOAD");
            getProducts();
            return;
        }
        Analytics.logEvent("STORE&step=ENTER");
        // The labels are filled before the tween and show, so the buttons appear with the product
        // data.
        assignProducts();
        transitionIn();
        show();
    }
    //============================================================
    public SPButton makeButton(string txt, float w, float h)
    {
        // The atlas element name includes the button size, so the rounded panel texture is
        // generated once for each width and height pair and then reused; for example, 500 by 80
        // gives "TheCycleButton50080".
        string bName = "TheCycleButton"+w+h;
        if (!Futile.atlasManager.DoesContainElementWithName(bName)) {
            TextureMaker 
            im = new TextureMaker();
            Texture2D
            tex = im.roundedPanel((int)(w*Futile.resourceScale),(int)(h*Futile.resourceScale));
            Futile.atlasManager.LoadAtlasFromTexture(bName,tex);
        }
        SPButton button = new SPButton(bName);
        button.AddLabel("HelveticaStroke",txt, new Color(1f,1f,1f));
        // The label is scaled so that its text height is 70% of the button height.
        button.myLabel.scale = h / button.myLabel.textRect.height * 0.7f;
        button.myLabel.SetPivot(0.5f,0.55f);

        button.y = firstY;
        button.x = 0;
        firstY -= cellH;
        AddChild(button);
        return button;
    }
    //=================================================================
    public override void createView(float maxW, float maxH)
    {
        base.createView(maxW,maxH);
        W = maxW;
        H = maxH;

        firstY = maxH-256;
        // Each row is one eighth of the view height.
        cellH = maxH/8;

        firstY = maxH / 2;
        firstY -= cellH / 2;
        // Starting from 0, the seven rows are centred on 0, so the first button sits at 3 × cellH.
        // For example, maxH 800 gives a cellH of 100 and buttons at y 300 down to -300.
        firstY = 0;

        float rows = 7;

        float allHeight = rows * cellH;
        firstY += allHeight/2;
        firstY -= cellH/2;

        //=============================================
        // background color

        float 
        bgWidth = maxW / 2;
        float
        bgHeight = maxH / 1;

        float
        padX = (maxW-bgWidth) / 2;
        float
        padY = (maxH-bgHeight) / 2;

        // Buttons are five rows wide and 0.8 of a row tall, which leaves a 0.2 row gap between
        // them.
        float
        buttonWidth = cellH * 5;
        float 
        buttonHeight = cellH * 0.8f;

        // The view is centred on the screen, so the child positions below are relative to its
        // centre.
        x = maxW / 2;
        y = maxH / 2;
        var bg = createBackground(bgWidth,bgHeight);
        bg.color = new Color(0f,0.6f,0f);
        //=============================================

        SPButton b = makeButton("VIAL OF CREDITS     $0.99\n100 CREDITS",buttonWidth,buttonHeight);
        b.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        // userData starts at 0, and assignProducts later replaces it with the product id.
        b.userData = 0;
        b.SignalPress += productPressHandler;
        IAPs.Add(b);

        SPButton b2 = makeButton("POUCH OF CREDITS     $1.99\n1000 CREDITS",buttonWidth,buttonHeight);
        b2.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b2.userData = 0;
        b2.SignalPress += productPressHandler;
        IAPs.Add(b2);

        SPButton b3 = makeButton("CAN OF CREDITS     $4.99\n123123 CREDITS",buttonWidth,buttonHeight);
        b3.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b3.userData = 0;
        b3.SignalPress += productPressHandler;
        IAPs.Add(b3);

        SPButton b4 = makeButton("BOTTLE OF CREDITS     14.99\n15.00 CREDITS",buttonWidth,buttonHeight);
        b4.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b4.userData = 0;
        b4.SignalPress += productPressHandler;
        IAPs.Add(b4);

        SPButton b5 = makeButton("JAR OF CREDITS     29.99\n1231 CREDITS",buttonWidth,buttonHeight);
        b5.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b5.userData = 0;
        b5.SignalPress += productPressHandler;
        IAPs.Add(b5);

        SPButton b6 = makeButton("PILE OF CREDITS    59.99\n1231 CREDITS",buttonWidth,buttonHeight);
        b6.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b6.userData = 0;
        b6.SignalPress += productPressHandler;
        IAPs.Add(b6);

        SPButton b7 = makeButton("TON OF CREDITS      99.99\n1231 CREDITS",buttonWidth,buttonHeight);
        b7.SetColors(new Color(0,0.5f,1),new Color(1,1f,1));
        b7.userData = 0;
        b7.SignalPress += productPressHandler;
        IAPs.Add(b7);

        //================================================
        firstY = -(maxH/2);
        // The close button starts half a row above the bottom edge and is then raised by the
        // background height minus the padding and its own height. For example, with maxH 800 it
        // ends at -350 + 800 - 8 - 80 = 362, and it sits at the background's right edge, bgWidth /
        // 2.
        firstY += cellH/2;
        float pad = 8;
        float startY = firstY;
        // The close button is made through makeButton but is not added to IAPs, so assignProducts
        // never changes it.
        SPButton bb = makeButton("X",buttonHeight,buttonHeight);
        bb.SetColors(new Color(1,0,0.5f),new Color(1,1f,1));
        bb.x = bgWidth / 2;
        bb.y += bgHeight - pad - buttonHeight;
        bb.SignalPress += goBackHandler;
        //================================================

        isScrollable = false;
    }
    //===================================================================
    public void productPressHandler(SPButton sender)
    {
        // userData is a product id string after assignProducts and 0 before it runs.
        this.purchaseConsumableProduct(sender.userData.ToString());
    }
    //===================================================================
    public void resume()
    {
        Analytics.logEvent("STORE&step=EXIT");
        hide();
    }
    //===================================================================
    public void goBackHandler(SPButton sender)
    {
        MySound.playClick();
        resume();
    }
    //=================================================================
    public void checkErrors()
    {
        string errorString = IAP.lastError;
        // Only a change in the error text is handled, so an error that stays the same across
        // process calls is logged once.
        if (errorString.Equals(lastErrorString)) {
            return;
        }
        // Error strings of three characters or fewer, such as an empty one, are remembered but not
        // logged.
        if (errorString.Length>3) {
            Analytics.logEvent("STORE&error="+errorString);
        }
        lastErrorString = errorString;
    }


    //=================================================================
    public void testLoad()
    {
        // This retries only after a load whose result was null. A load that returned a list leaves
        // goodLoad false.
        if (goodLoad==false) {
            return;
        }
        Debug.Log("Trying to load store again");
        getProducts();
    }
    //=================================================================
    public override void process()
    {
        base.process();
        checkErrors();
    }
}
