/// <summary>
/// Runs a trading game that uses both the text window and the graphics window. _Main sets the
/// starting money, empty stock, minimum prices and 5% shop taxes, prints the rules, draws a
/// background image and hooks clicked up to every button click. All game state lives in static
/// Primitive fields shared by _Main and clicked. The window's buttons double as labels, so each one
/// is removed and re-added whenever the value it shows changes. Play must be clicked first to
/// create the shop buttons and status labels; after that, a shop click charges a move fee, rolls
/// new prices and taxes, and reads a buy or sell order typed into the text window.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// _Main method
    /// </summary>
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Starting balance. clicked checks it at the top of every click: below 0 ends the game as
        // a loss, and 1000000 or more ends it as a win.
        money = 1000.0;
        // Starts as a name that matches none of the four shops, so the first shop clicked always
        // counts as a move: it costs 100 and gets freshly rolled prices.
        currentshop = "Shop";
        // The three inventories start empty. The sell branches compare the requested amount
        // against these before subtracting, so stock never goes negative through a sale.
        invwood = 0.0;
        inviron = 0.0;
        invoil = 0.0;
        // Placeholder until the first shop click. Each shop click overwrites it before it is
        // compared with currentshop.
        shopclicked = "none";
        // Lower bounds for the rolled prices. GetRandomNumber yields whole numbers from 1 up to
        // its argument, and the loops in clicked redraw until a price reaches its minimum. That
        // leaves wood at 2 to 20, iron at 5 to 40 and oil at 9 to 80.
        minwoodprice = 2.0;
        minironprice = 5.0;
        minoilprice = 9.0;
        // Every shop starts at 5%. On each move only the three shops the player is not entering
        // get new rates, so the destination keeps the rate shown on its label when the player
        // arrives.
        taxshop1 = 5.0;
        taxshop2 = 5.0;
        taxshop3 = 5.0;
        taxshop4 = 5.0;
        // The rules go to the text window, which is also where clicked later reads the buy or sell
        // choice, the item name and the amount.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Welcome To Trader!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("First pick a shop");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then using this console type in \'buy\', \'sell\' or a random word when you are not interested in the shops stock");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then type in what item you want to buy/sell");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then type in how many of those items you want to buy/sell!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then pick another shop and sell of your stock for a higher price!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Each time you visit a shop it will cost 100 money!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Each round the tax rate in each shop changes");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Tax is when a shop will take of a bit of the money you earned when you sold something");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("REMEMBER whenever your sale exceeds 100000 money, the shop will tax double amount");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Your mission is earn 1 Million money and to not go bankrupt");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Good luck!");
        // The Play button. clicked recognises it by comparing the last-clicked button name with
        // the value kept in button10.
        button10 = Microsoft.SmallBasic.Library.Controls.AddButton("Play", 400.0, 300.0);
        // The background comes from a fixed file path. The graphics window is resized to the
        // image's width and height before the image is drawn at the origin, so the picture fills
        // the window exactly under the fixed shop coordinates.
        imagepath = "D:\\Small Basic\\world.png";
        image = Microsoft.SmallBasic.Library.ImageList.LoadImage(imagepath);
        width = Microsoft.SmallBasic.Library.ImageList.GetWidthOfImage(imagepath);
        height = Microsoft.SmallBasic.Library.ImageList.GetHeightOfImage(imagepath);
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = width;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = height;
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(image, 0.0, 0.0);
        // One handler serves every button. clicked tells them apart through LastClickedButton, so
        // buttons created later inside clicked are routed to it as well.
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += new Microsoft.SmallBasic.Library.SmallBasicCallback(clicked);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    
    /// <summary>
    /// Handles every button click in order: the lose and win checks, then Play setup, then the shop
    /// logic. The shop logic charges a move, rolls prices and taxes, shows the shop menu, and runs
    /// one buy or sell order, blocking on text-window input until the player answers.
    /// </summary>
    internal static void clicked()
    {
        // The clicked name is read once, so every comparison below refers to the same button even
        // though the handler waits for typed input partway through.
        buttonclicked = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
        // The game-over checks run before the click itself is handled. Moving costs 100 without
        // any balance check, so 50 money becomes -50 after a move, and the loss only shows on the
        // next click of any button.
        if ((money < 0.0)) {
            Microsoft.SmallBasic.Library.Sound.PlayBellRing();
            Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You lose", "Message");
            Microsoft.SmallBasic.Library.Program.End();
        }
        // Reaching the goal through a sale is likewise reported on the following click. For
        // example, a sale that lifts money from 990000 to 1002000 ends the game the next time any
        // button is pressed.
        if ((money >= 1000000.0)) {
            Microsoft.SmallBasic.Library.Sound.PlayBellRing();
            Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You win!", "Message");
            Microsoft.SmallBasic.Library.Program.End();
        }
        // Runs only once, because the Play button is removed here and its name can no longer be
        // clicked.
        if ((buttonclicked == button10)) {
            Microsoft.SmallBasic.Library.Sound.PlayChime();
            Microsoft.SmallBasic.Library.Controls.Remove(button10);
            // The four shop buttons. The "You Are Here" marker and each shop's tax label are
            // placed at fixed offsets under these coordinates in the move branches below.
            button1 = Microsoft.SmallBasic.Library.Controls.AddButton("Shop 1", 550.0, 180.0);
            button2 = Microsoft.SmallBasic.Library.Controls.AddButton("Shop 2", 350.0, 250.0);
            button3 = Microsoft.SmallBasic.Library.Controls.AddButton("Shop 3", 400.0, 400.0);
            button4 = Microsoft.SmallBasic.Library.Controls.AddButton("Shop 4", 175.0, 250.0);
            // button5 to button8 only display values. Clicking them, or a tax label, reaches
            // nothing beyond the win and lose checks, because the block below requires one of the
            // four shop buttons.
            button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                            + money), 50.0, 50.0);
            button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                            + invwood), 50.0, 80.0);
            button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                            + inviron), 50.0, 110.0);
            button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                            + invoil), 50.0, 140.0);
            // Tax labels under each shop, one per taxshop field. Each is rebuilt whenever its rate
            // is re-rolled.
            button11 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                            + (taxshop1 + "%"))), 550.0, 205.0);
            button12 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                            + (taxshop2 + "%"))), 350.0, 275.0);
            button13 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                            + (taxshop3 + "%"))), 400.0, 425.0);
            button14 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                            + (taxshop4 + "%"))), 175.0, 275.0);
        }
        // Only the four shop buttons lead to buying and selling. Any other button ends its
        // handling after the checks above.
        if ((((buttonclicked == button1) 
                    || ((buttonclicked == button2) 
                    || ((buttonclicked == button3) 
                    || (buttonclicked == button4)))))) {
            // taxwhich copies the clicked shop's rate before the move block re-rolls the other
            // shops. The rate applied to sales is therefore the one on the destination's label.
            // Setting loaded makes sure the shop menu below is printed for this click.
            if ((buttonclicked == button1)) {
                taxwhich = taxshop1;
                Microsoft.SmallBasic.Library.Sound.PlayChimes();
                shopclicked = "Shop 1";
                loaded = 1.0;
            }
            if ((buttonclicked == button2)) {
                taxwhich = taxshop2;
                Microsoft.SmallBasic.Library.Sound.PlayChimes();
                shopclicked = "Shop 2";
                loaded = 1.0;
            }
            if ((buttonclicked == button3)) {
                taxwhich = taxshop3;
                Microsoft.SmallBasic.Library.Sound.PlayChimes();
                shopclicked = "Shop 3";
                loaded = 1.0;
            }
            if ((buttonclicked == button4)) {
                taxwhich = taxshop4;
                Microsoft.SmallBasic.Library.Sound.PlayChimes();
                shopclicked = "Shop 4";
                loaded = 1.0;
            }
            // A click on a different shop counts as a move. It costs 100, moves the marker,
            // re-rolls the other three taxes and draws new prices. Clicking the shop already
            // entered skips all of this, so its prices and tax stay the same and no fee is
            // charged. For example, 1000 money drops to 900 on the first shop click.
            if ((shopclicked != currentshop)) {
                money = (money - 100.0);
                // Labels are refreshed by removing the old button and adding a new one with the
                // new text. The new name is stored back in the same field so the next refresh
                // removes the right button.
                Microsoft.SmallBasic.Library.Controls.Remove(button5);
                button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                + money), 50.0, 50.0);
                if ((buttonclicked == button1)) {
                    // The "You Are Here" marker is taken down and redrawn under the destination,
                    // and currentshop records the destination for the comparison above on later
                    // clicks.
                    Microsoft.SmallBasic.Library.Controls.Remove(button9);
                    button9 = Microsoft.SmallBasic.Library.Controls.AddButton("You Are Here", 550.0, 240.0);
                    currentshop = "Shop 1";
                    // Each non-destination shop gets a whole-number rate from 1 to 15 percent.
                    // Only those three labels are rebuilt; the destination's label and rate are
                    // left as they were.
                    taxshop2 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop3 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop4 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    Microsoft.SmallBasic.Library.Controls.Remove(button12);
                    Microsoft.SmallBasic.Library.Controls.Remove(button13);
                    Microsoft.SmallBasic.Library.Controls.Remove(button14);
                    button12 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop2 + "%"))), 350.0, 275.0);
                    button13 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop3 + "%"))), 400.0, 425.0);
                    button14 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop4 + "%"))), 175.0, 275.0);
                    loaded = 1.0;
                }
                // Same move steps for Shop 2: the marker goes under it and shops 1, 3 and 4 get
                // new rates and labels.
                if ((buttonclicked == button2)) {
                    Microsoft.SmallBasic.Library.Controls.Remove(button9);
                    button9 = Microsoft.SmallBasic.Library.Controls.AddButton("You Are Here", 350.0, 310.0);
                    currentshop = "Shop 2";
                    taxshop1 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop3 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop4 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    Microsoft.SmallBasic.Library.Controls.Remove(button11);
                    Microsoft.SmallBasic.Library.Controls.Remove(button13);
                    Microsoft.SmallBasic.Library.Controls.Remove(button14);
                    button11 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop1 + "%"))), 550.0, 205.0);
                    button13 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop3 + "%"))), 400.0, 425.0);
                    button14 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop4 + "%"))), 175.0, 275.0);
                    loaded = 1.0;
                }
                // Same move steps for Shop 3, re-rolling shops 1, 2 and 4.
                if ((buttonclicked == button3)) {
                    Microsoft.SmallBasic.Library.Controls.Remove(button9);
                    button9 = Microsoft.SmallBasic.Library.Controls.AddButton("You Are Here", 400.0, 460.0);
                    currentshop = "Shop 3";
                    taxshop1 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop2 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop4 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    Microsoft.SmallBasic.Library.Controls.Remove(button11);
                    Microsoft.SmallBasic.Library.Controls.Remove(button12);
                    Microsoft.SmallBasic.Library.Controls.Remove(button14);
                    button11 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop1 + "%"))), 550.0, 205.0);
                    button12 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop2 + "%"))), 350.0, 275.0);
                    button14 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop4 + "%"))), 175.0, 275.0);
                    loaded = 1.0;
                }
                // Same move steps for Shop 4, re-rolling shops 1, 2 and 3.
                if ((buttonclicked == button4)) {
                    Microsoft.SmallBasic.Library.Controls.Remove(button9);
                    button9 = Microsoft.SmallBasic.Library.Controls.AddButton("You Are Here", 175.0, 310.0);
                    currentshop = "Shop 4";
                    taxshop1 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop2 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    taxshop3 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(15.0);
                    Microsoft.SmallBasic.Library.Controls.Remove(button11);
                    Microsoft.SmallBasic.Library.Controls.Remove(button12);
                    Microsoft.SmallBasic.Library.Controls.Remove(button13);
                    button11 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop1 + "%"))), 550.0, 205.0);
                    button12 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop2 + "%"))), 350.0, 275.0);
                    button13 = Microsoft.SmallBasic.Library.Controls.AddButton((("Tax: " 
                                    + (taxshop3 + "%"))), 400.0, 425.0);
                    loaded = 1.0;
                }
                // Prices are seeded at 1, below every minimum, so each loop below draws at least
                // once. A draw under the minimum is thrown away and drawn again; for example, wood
                // draws of 1 and then 14 leave woodprice at 14. The same prices serve every later
                // order until the next move.
                woodprice = 1.0;
                ironprice = 1.0;
                oilprice = 1.0;
                while ((woodprice < minwoodprice)) {
                    woodprice = Microsoft.SmallBasic.Library.Math.GetRandomNumber(20.0);
                }
                while ((ironprice < minironprice)) {
                    ironprice = Microsoft.SmallBasic.Library.Math.GetRandomNumber(40.0);
                }
                while ((oilprice < minoilprice)) {
                    oilprice = Microsoft.SmallBasic.Library.Math.GetRandomNumber(80.0);
                }
                // Wood hints split around 10. Because prices are whole numbers, the three branches
                // cover every value: 11 to 20 is marked good for selling, 2 to 9 good for buying,
                // and exactly 10 neutral.
                if ((woodprice >= 11.0)) {
                    pricegoodwood = "Good price for selling";
                }
                else {
                    if ((woodprice <= 9.0)) {
                        pricegoodwood = "Good price for buying";
                    }
                    else {
                        if ((woodprice == 10.0)) {
                            pricegoodwood = "Neutral Price";
                        }
                    }
                }
                // Iron uses the same three-way split around 20: 21 and above for selling, 19 and
                // below for buying, and 20 neutral.
                if ((ironprice >= 21.0)) {
                    pricegoodiron = "Good price for selling";
                }
                else {
                    if ((ironprice <= 19.0)) {
                        pricegoodiron = "Good price for buying";
                    }
                    else {
                        if ((ironprice == 20.0)) {
                            pricegoodiron = "Neutral Price";
                        }
                    }
                }
                // Oil uses the same three-way split around 40: 41 and above for selling, 39 and
                // below for buying, and 40 neutral.
                if ((oilprice >= 41.0)) {
                    pricegoodoil = "Good price for selling";
                }
                else {
                    if ((oilprice <= 39.0)) {
                        pricegoodoil = "Good price for buying";
                    }
                    else {
                        if ((oilprice == 40.0)) {
                            pricegoodoil = "Neutral Price";
                        }
                    }
                }
            }
            // loaded is 1 after every shop click, so the prices, hints and tax are printed each
            // time. The next text-window read then waits for the choice before any order runs.
            if ((loaded == 1.0)) {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Welcome To " 
                                + (currentshop + "!")));
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("Wood = " + woodprice) 
                                + (" per unit    " + pricegoodwood))));
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("Iron = " + ironprice) 
                                + (" per unit    " + pricegoodiron))));
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("Oil = " + oilprice) 
                                + (" per unit    " + pricegoodoil))));
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                // Shows taxwhich, the rate captured for this shop, which is the rate the sell
                // branches apply.
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Current Tax In This Shop: " 
                                + (taxwhich + "%")));
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in \'buy\', \'sell\', or \'cancel\'");
                buyorsell = Microsoft.SmallBasic.Library.TextWindow.Read();
                // Cleared after the choice is read. Every shop click sets it again, so the menu
                // reappears on the next one.
                loaded = 0.0;
            }
            // Only the exact answers "buy" and "sell" start an order. Anything else, including
            // "cancel", falls through to the "pick another shop" message.
            if ((buyorsell == "buy")) {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in \'wood\', \'oil\' or \'iron\'");
                // Item names other than wood, iron or oil match none of the branches below, so
                // nothing is bought and no message is printed.
                itemofinterestbuy = Microsoft.SmallBasic.Library.TextWindow.Read();
                if ((itemofinterestbuy == "wood")) {
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in how much wood you want to buy");
                    numberbuy = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    // A buy goes through only if the amount is not negative and costs no more than
                    // the balance. With 900 money and wood at 12, buying 75 costs 900 and leaves
                    // 0, while 76 would cost 912 and is refused. Both kinds of refusal print the
                    // same "not enough money" line.
                    if (((numberbuy >= 0.0) && (money >= (woodprice * numberbuy)))) {
                        money = (money 
                                    - (woodprice * numberbuy));
                        // Stock grows by the amount typed, and money has already dropped by price
                        // times amount. The balance label and all three inventory labels are then
                        // rebuilt, even though only wood changed.
                        invwood = (invwood + numberbuy);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for buying " 
                                        + (numberbuy + " wood")));
                        Microsoft.SmallBasic.Library.Controls.Remove(button5);
                        button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                        + money), 50.0, 50.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button6);
                        button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                        + invwood), 50.0, 80.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button7);
                        button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                        + inviron), 50.0, 110.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button8);
                        button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                        + invoil), 50.0, 140.0);
                    }
                    else {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough money");
                    }
                }
                if ((itemofinterestbuy == "iron")) {
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in how much iron you want to buy");
                    numberbuy = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    // Same affordability rule with ironprice. For example, with 1000 money and
                    // iron at 25, at most 40 units can be bought.
                    if (((numberbuy >= 0.0) && (money >= (ironprice * numberbuy)))) {
                        money = (money 
                                    - (ironprice * numberbuy));
                        inviron = (inviron + numberbuy);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for buying " 
                                        + (numberbuy + " iron")));
                        Microsoft.SmallBasic.Library.Controls.Remove(button5);
                        button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                        + money), 50.0, 50.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button6);
                        button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                        + invwood), 50.0, 80.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button7);
                        button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                        + inviron), 50.0, 110.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button8);
                        button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                        + invoil), 50.0, 140.0);
                    }
                    else {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough money");
                    }
                }
                // Oil follows the same prompt, check and label refresh as wood and iron, using
                // oilprice and invoil.
                if ((itemofinterestbuy == "oil")) {
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in how much oil you want to buy");
                    numberbuy = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    if (((numberbuy >= 0.0) && (money >= (oilprice * numberbuy)))) {
                        money = (money 
                                    - (oilprice * numberbuy));
                        invoil = (invoil + numberbuy);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for buying " 
                                        + (numberbuy + " oil")));
                        Microsoft.SmallBasic.Library.Controls.Remove(button5);
                        button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                        + money), 50.0, 50.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button6);
                        button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                        + invwood), 50.0, 80.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button7);
                        button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                        + inviron), 50.0, 110.0);
                        Microsoft.SmallBasic.Library.Controls.Remove(button8);
                        button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                        + invoil), 50.0, 140.0);
                    }
                    else {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough money");
                    }
                }
            }
            else {
                // The sell path mirrors buying. It checks stock instead of money and pays out the
                // sale value after the current shop's tax.
                if ((buyorsell == "sell")) {
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type in \'wood\', \'oil\' or \'iron\'");
                    itemofinterestsell = Microsoft.SmallBasic.Library.TextWindow.Read();
                    if ((itemofinterestsell == "wood")) {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("How much wood do you want to sell?");
                        numbersell = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                        // A sale is refused if the amount is negative or more than the wood held.
                        // Selling exactly the amount held is allowed and leaves 0.
                        if (((numbersell >= 0.0) && (invwood >= numbersell))) {
                            invwood = (invwood - numbersell);
                            // Proceeds are amount times price, reduced by taxwhich percent. For
                            // example, 50 wood at 12 with a 7% tax gives 600 × 0.93 = 558 added to
                            // money.
                            money = (money 
                                        + ((numbersell * woodprice) 
                                        * (1.0 - (taxwhich / 100.0))));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for selling " 
                                            + (numbersell + " wood")));
                            // The first line shows the amount before tax. The "After Tax" line
                            // recomputes the same expression that was added to money, so the two
                            // always agree.
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("You have earned: " 
                                            + ((numbersell * woodprice) + " money")));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("After Tax (" + taxwhich) 
                                            + ("%): " 
                                            + (((numbersell * woodprice) 
                                            * (1.0 - (taxwhich / 100.0))) 
                                            + " money")))));
                            // All four status labels are rebuilt after the sale, as on the buy
                            // side.
                            Microsoft.SmallBasic.Library.Controls.Remove(button5);
                            button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                            + money), 50.0, 50.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button6);
                            button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                            + invwood), 50.0, 80.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button7);
                            button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                            + inviron), 50.0, 110.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button8);
                            button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                            + invoil), 50.0, 140.0);
                        }
                        else {
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough wood");
                        }
                    }
                    if ((itemofinterestsell == "iron")) {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("How much iron do you want to sell?");
                        numbersell = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                        // Iron uses the same stock check and the same tax formula with ironprice.
                        // For example, 20 iron at 30 with 10% tax adds 600 × 0.9 = 540.
                        if (((numbersell >= 0.0) && (inviron >= numbersell))) {
                            inviron = (inviron - numbersell);
                            money = (money 
                                        + ((numbersell * ironprice) 
                                        * (1.0 - (taxwhich / 100.0))));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for selling " 
                                            + (numbersell + " iron")));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("You have earned: " 
                                            + ((numbersell * ironprice) + " money")));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("After Tax (" + taxwhich) 
                                            + ("%): " 
                                            + (((numbersell * ironprice) 
                                            * (1.0 - (taxwhich / 100.0))) 
                                            + " money")))));
                            Microsoft.SmallBasic.Library.Controls.Remove(button5);
                            button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                            + money), 50.0, 50.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button6);
                            button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                            + invwood), 50.0, 80.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button7);
                            button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                            + inviron), 50.0, 110.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button8);
                            button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                            + invoil), 50.0, 140.0);
                        }
                        else {
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough iron");
                        }
                    }
                    if ((itemofinterestsell == "oil")) {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("How much oil do you want to sell?");
                        numbersell = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                        // Oil uses the same stock check and the same tax formula with oilprice.
                        // For example, 10 oil at 50 with 15% tax adds 500 × 0.85 = 425.
                        if (((numbersell >= 0.0) && (invoil >= numbersell))) {
                            invoil = (invoil - numbersell);
                            money = (money 
                                        + ((numbersell * oilprice) 
                                        * (1.0 - (taxwhich / 100.0))));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("Thank you for selling " 
                                            + (numbersell + " oil")));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(("You have earned: " 
                                            + ((numbersell * oilprice) + " money")));
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("After Tax (" + taxwhich) 
                                            + ("%): " 
                                            + (((numbersell * oilprice) 
                                            * (1.0 - (taxwhich / 100.0))) 
                                            + " money")))));
                            Microsoft.SmallBasic.Library.Controls.Remove(button5);
                            button5 = Microsoft.SmallBasic.Library.Controls.AddButton(("Money: " 
                                            + money), 50.0, 50.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button6);
                            button6 = Microsoft.SmallBasic.Library.Controls.AddButton(("Wood In Inventory: " 
                                            + invwood), 50.0, 80.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button7);
                            button7 = Microsoft.SmallBasic.Library.Controls.AddButton(("Iron In Inventory: " 
                                            + inviron), 50.0, 110.0);
                            Microsoft.SmallBasic.Library.Controls.Remove(button8);
                            button8 = Microsoft.SmallBasic.Library.Controls.AddButton(("Oil In Inventory: " 
                                            + invoil), 50.0, 140.0);
                        }
                        else {
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("You don\'t have enough oil");
                        }
                    }
                }
                else {
                    // Reached for any answer other than buy or sell. No stock or money changes;
                    // the player has to click a shop button again to place another order.
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please pick another shop");
                }
            }
        }
    }
    
    /// <summary>
    /// Holds no state of its own: every field and method in the class is static.
    /// </summary>
    public _SmallBasicProgram()
    {
    }
    
    /// <summary>
    /// The money property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive money;
    
    /// <summary>
    /// The currentshop property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive currentshop;
    
    /// <summary>
    /// The invwood property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive invwood;
    
    /// <summary>
    /// The inviron property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive inviron;
    
    /// <summary>
    /// The invoil property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive invoil;
    
    /// <summary>
    /// The shopclicked property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive shopclicked;
    
    /// <summary>
    /// The minwoodprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive minwoodprice;
    
    /// <summary>
    /// The minironprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive minironprice;
    
    /// <summary>
    /// The minoilprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive minoilprice;
    
    /// <summary>
    /// The taxshop1 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxshop1;
    
    /// <summary>
    /// The taxshop2 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxshop2;
    
    /// <summary>
    /// The taxshop3 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxshop3;
    
    /// <summary>
    /// The taxshop4 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxshop4;
    
    /// <summary>
    /// The button10 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button10;
    
    /// <summary>
    /// The imagepath property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive imagepath;
    
    /// <summary>
    /// The image property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive image;
    
    /// <summary>
    /// The width property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive width;
    
    /// <summary>
    /// The height property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive height;
    
    /// <summary>
    /// The buttonclicked property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive buttonclicked;
    
    /// <summary>
    /// The button1 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button1;
    
    /// <summary>
    /// The button2 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button2;
    
    /// <summary>
    /// The button3 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button3;
    
    /// <summary>
    /// The button4 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button4;
    
    /// <summary>
    /// The button5 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button5;
    
    /// <summary>
    /// The button6 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button6;
    
    /// <summary>
    /// The button7 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button7;
    
    /// <summary>
    /// The button8 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button8;
    
    /// <summary>
    /// The button11 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button11;
    
    /// <summary>
    /// The button12 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button12;
    
    /// <summary>
    /// The button13 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button13;
    
    /// <summary>
    /// The button14 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button14;
    
    /// <summary>
    /// The taxwhich property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxwhich;
    
    /// <summary>
    /// The loaded property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive loaded;
    
    /// <summary>
    /// The button9 property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button9;
    
    /// <summary>
    /// The woodprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive woodprice;
    
    /// <summary>
    /// The ironprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ironprice;
    
    /// <summary>
    /// The oilprice property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive oilprice;
    
    /// <summary>
    /// The pricegoodwood property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pricegoodwood;
    
    /// <summary>
    /// The pricegoodiron property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pricegoodiron;
    
    /// <summary>
    /// The pricegoodoil property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pricegoodoil;
    
    /// <summary>
    /// The buyorsell property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive buyorsell;
    
    /// <summary>
    /// The itemofinterestbuy property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive itemofinterestbuy;
    
    /// <summary>
    /// The numberbuy property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive numberbuy;
    
    /// <summary>
    /// The itemofinterestsell property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive itemofinterestsell;
    
    /// <summary>
    /// The numbersell property
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive numbersell;
}
