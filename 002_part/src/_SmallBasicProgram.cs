/*
 * Runs a trading game in which the player moves between four shops on a map, buying wood, iron and
 * oil cheaply and selling them for more, with all state kept in static fields. _Main sets the
 * starting money, inventory, price floors and taxes, prints the rules to the text window, shows
 * the map image with a Play button and hooks clicked to every button click. All later play happens
 * inside clicked. It checks for a win or loss, builds the shop and status buttons after Play,
 * charges a fee and rolls new prices when the player moves to a different shop, then reads a buy
 * or sell order from the text window. Status buttons act as labels and are removed and added again
 * whenever their values change.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

/// <summary>
/// Holds the whole game as static state shared by _Main and the click handler; there is no instance
/// data.
/// </summary>
internal sealed class _SmallBasicProgram {
    /// <summary>
    /// Player cash. It starts at 1000, drops by 100 per shop change and by each purchase, and rises
    /// by each taxed sale. Falling below 0 loses and reaching 1000000 wins, both detected on the
    /// next click.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive money;
    /// <summary>
    /// Name of the shop the player stands in. It starts as "Shop", which matches none of the four
    /// shop names, so the first shop click always counts as a move and pays the fee.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive currentshop;
    /// <summary>
    /// Units held of each good. Only the buy and sell branches change them, and a sale can never
    /// take them below zero.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive invwood;
    private static Microsoft.SmallBasic.Library.Primitive inviron;
    private static Microsoft.SmallBasic.Library.Primitive invoil;
    /// <summary>
    /// Name of the shop button pressed in this click; it is compared with currentshop to tell a
    /// move from a repeat click on the current shop.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive shopclicked;
    /// <summary>
    /// Lower bounds for rolled prices; each price is drawn again until it reaches its bound.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive minwoodprice;
    private static Microsoft.SmallBasic.Library.Primitive minironprice;
    private static Microsoft.SmallBasic.Library.Primitive minoilprice;
    /// <summary>
    /// Tax per shop in percent. It is 5 at start and later drawn from 1 to 15; a shop's own value
    /// stays unchanged while the player trades in it.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxshop1;
    private static Microsoft.SmallBasic.Library.Primitive taxshop2;
    private static Microsoft.SmallBasic.Library.Primitive taxshop3;
    private static Microsoft.SmallBasic.Library.Primitive taxshop4;
    /// <summary>
    /// Button fields hold the names Controls.AddButton returns, which clicked compares with
    /// Controls.LastClickedButton to find the pressed button. button5 to button8 and button11 to
    /// button14 only display values.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button10;
    private static Microsoft.SmallBasic.Library.Primitive imagepath;
    private static Microsoft.SmallBasic.Library.Primitive image;
    private static Microsoft.SmallBasic.Library.Primitive width;
    private static Microsoft.SmallBasic.Library.Primitive height;
    private static Microsoft.SmallBasic.Library.Primitive buttonclicked;
    private static Microsoft.SmallBasic.Library.Primitive button1;
    private static Microsoft.SmallBasic.Library.Primitive button2;
    private static Microsoft.SmallBasic.Library.Primitive button3;
    private static Microsoft.SmallBasic.Library.Primitive button4;
    private static Microsoft.SmallBasic.Library.Primitive button5;
    private static Microsoft.SmallBasic.Library.Primitive button6;
    private static Microsoft.SmallBasic.Library.Primitive button7;
    private static Microsoft.SmallBasic.Library.Primitive button8;
    private static Microsoft.SmallBasic.Library.Primitive button11;
    private static Microsoft.SmallBasic.Library.Primitive button12;
    private static Microsoft.SmallBasic.Library.Primitive button13;
    private static Microsoft.SmallBasic.Library.Primitive button14;
    /// <summary>
    /// Tax percent of the shop clicked last, copied at click time. Sales use this copy, so
    /// redrawing the other shops' taxes does not change the rate applied in the current visit.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taxwhich;
    /// <summary>
    /// Set to 1 by any shop click so that the shop menu prints and reads an answer, then set back
    /// to 0 once the answer is read.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive loaded;
    private static Microsoft.SmallBasic.Library.Primitive button9;
    /// <summary>
    /// Current shop prices. They are rolled only when the player moves to a different shop, so
    /// repeat clicks on the same shop keep them.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive woodprice;
    private static Microsoft.SmallBasic.Library.Primitive ironprice;
    private static Microsoft.SmallBasic.Library.Primitive oilprice;
    /// <summary>
    /// Hint text printed next to each price in the shop menu.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pricegoodwood;
    private static Microsoft.SmallBasic.Library.Primitive pricegoodiron;
    private static Microsoft.SmallBasic.Library.Primitive pricegoodoil;
    /// <summary>
    /// Text typed at the shop menu. Only "buy" and "sell" lead to a trade; any other word ends the
    /// visit with a prompt to move on.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive buyorsell;
    private static Microsoft.SmallBasic.Library.Primitive itemofinterestbuy;
    private static Microsoft.SmallBasic.Library.Primitive numberbuy;
    private static Microsoft.SmallBasic.Library.Primitive itemofinterestsell;
    private static Microsoft.SmallBasic.Library.Primitive numbersell;
    /// <summary>
    /// Sets up the game, then leaves play to clicked. The field values set here must be in place
    /// before the handler is attached, because the first click reads them.
    /// </summary>
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        money = 1000D;
        currentshop = "Shop";
        invwood = 0D;
        inviron = 0D;
        invoil = 0D;
        shopclicked = "none";
        // Price floors are wood 2, iron 5 and oil 9. With the ranges rolled in clicked they give
        // wood 2 to 20, iron 5 to 40 and oil 9 to 80.
        minwoodprice = 2D;
        minironprice = 5D;
        minoilprice = 9D;
        // All four shops start at 5 percent tax until the first trade redraws them.
        taxshop1 = 5D;
        taxshop2 = 5D;
        taxshop3 = 5D;
        taxshop4 = 5D;
        TextWindow.WriteLine("Welcome To Trader!");
        TextWindow.WriteLine("First pick a shop");
        TextWindow.WriteLine("Then using this console type in 'buy', 'sell' or a random word when you are not interested in the shops stock");
        TextWindow.WriteLine("Then type in what item you want to buy/sell");
        TextWindow.WriteLine("Then type in how many of those items you want to buy/sell!");
        TextWindow.WriteLine("Then pick another shop and sell of your stock for a higher price!");
        TextWindow.WriteLine("Each time you visit a shop it will cost 100 money!");
        TextWindow.WriteLine("Each round the tax rate in each shop changes");
        TextWindow.WriteLine("Tax is when a shop will take of a bit of the money you earned when you sold something");
        TextWindow.WriteLine("REMEMBER whenever your sale exceeds 100000 money, the shop will tax double amount");
        TextWindow.WriteLine("Your mission is earn 1 Million money and to not go bankrupt");
        TextWindow.WriteLine("Good luck!");
        // Play is the only button at start. Pressing it in clicked removes it and builds the map
        // buttons.
        button10 = Controls.AddButton("Play", 400D, 300D);
        imagepath = "D:\\Small Basic\\world.png";
        // The map picture is loaded from a fixed path, and the graphics window is sized to the
        // image's width and height so the image, drawn at the top left corner, fills the window.
        image = ImageList.LoadImage(imagepath);
        width = ImageList.GetWidthOfImage(imagepath);
        height = ImageList.GetHeightOfImage(imagepath);
        GraphicsWindow.Width = width;
        GraphicsWindow.Height = height;
        GraphicsWindow.DrawImage(image, 0D, 0D);
        // Every button on the window routes to clicked, which tells the buttons apart by the name
        // of the last clicked button.
        Controls.ButtonClicked += clicked;
        // Waits here while the text window is visible, so the program stays running for the
        // click-driven play and the shop menus read from that window.
        TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    /// <summary>
    /// Handles every button click, running the win/lose check, the Play setup, the shop visit and
    /// the trade dialog in that order. A click on a label button (money, inventory, tax or You Are
    /// Here) matches none of the branches after the checks and does nothing.
    /// </summary>
    internal static void clicked() {
        buttonclicked = Controls.LastClickedButton;
        // The end checks run at the start of whatever click comes next, before that click is
        // handled. Only the travel fee can push money below 0, so with 50 money a move costing 100
        // leaves -50, and the following click ends the game.
        if (money < 0D) {
            Sound.PlayBellRing();
            GraphicsWindow.ShowMessage("You lose", "Message");
            Program.End();
        }
        // Reaching exactly 1000000 counts as a win. Like the loss check, it is tested at the start
        // of the next click rather than right after the sale.
        if (money >= 1000000D) {
            Sound.PlayBellRing();
            GraphicsWindow.ShowMessage("You win!", "Message");
            Program.End();
        }
        // Play builds the four shop buttons, the money and inventory labels, and a tax label just
        // below each shop, all showing the current values.
        if (buttonclicked == button10) {
            Sound.PlayChime();
            Controls.Remove(button10);
            button1 = Controls.AddButton("Shop 1", 550D, 180D);
            button2 = Controls.AddButton("Shop 2", 350D, 250D);
            button3 = Controls.AddButton("Shop 3", 400D, 400D);
            button4 = Controls.AddButton("Shop 4", 175D, 250D);
            // Labels show values as of this click; later changes only appear once the labels are
            // rebuilt.
            button5 = Controls.AddButton("Money: " + money, 50D, 50D);
            button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
            button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
            button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
            button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
            button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
            button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
            button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
        }
        // Any of the four shop buttons leads into the visit logic, and each branch below records
        // that shop's tax and name.
        if ((buttonclicked == button1 || (buttonclicked == button2 || (buttonclicked == button3 || buttonclicked == button4)))) {
            if (buttonclicked == button1) {
                // taxwhich copies the clicked shop's tax now, so the rate shown and charged in
                // this visit is the one in force on arrival.
                taxwhich = taxshop1;
                Sound.PlayChimes();
                shopclicked = "Shop 1";
                loaded = 1D;
            }
            if (buttonclicked == button2) {
                taxwhich = taxshop2;
                Sound.PlayChimes();
                shopclicked = "Shop 2";
                loaded = 1D;
            }
            if (buttonclicked == button3) {
                taxwhich = taxshop3;
                Sound.PlayChimes();
                shopclicked = "Shop 3";
                loaded = 1D;
            }
            if (buttonclicked == button4) {
                taxwhich = taxshop4;
                Sound.PlayChimes();
                shopclicked = "Shop 4";
                loaded = 1D;
            }
            // Moving to another shop costs 100, places the You Are Here marker under that shop and
            // rolls fresh prices. Clicking the shop already occupied skips all of this and keeps
            // the old prices with no fee.
            if (shopclicked != currentshop) {
                money = money - 100D;
                // Labels are updated by removing the old button and adding a new one at the same
                // position with the new text.
                Controls.Remove(button5);
                button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                if (buttonclicked == button1) {
                    // The old marker is removed before a new one is added under the new shop, so
                    // the marker moves with the player.
                    Controls.Remove(button9);
                    // Each marker sits just below its shop's tax label, at the shop's x position;
                    // for Shop 1 the button is at 180, the label at 205 and the marker at 240.
                    button9 = Controls.AddButton("You Are Here", 550D, 240D);
                    currentshop = "Shop 1";
                    loaded = 1D;
                }
                if (buttonclicked == button2) {
                    Controls.Remove(button9);
                    button9 = Controls.AddButton("You Are Here", 350D, 310D);
                    currentshop = "Shop 2";
                    loaded = 1D;
                }
                if (buttonclicked == button3) {
                    Controls.Remove(button9);
                    button9 = Controls.AddButton("You Are Here", 400D, 460D);
                    currentshop = "Shop 3";
                    loaded = 1D;
                }
                if (buttonclicked == button4) {
                    Controls.Remove(button9);
                    button9 = Controls.AddButton("You Are Here", 175D, 310D);
                    currentshop = "Shop 4";
                    loaded = 1D;
                }
                // Prices start at 1, below every floor, so each while loop runs at least once and
                // a fresh price is always drawn.
                woodprice = 1D;
                ironprice = 1D;
                oilprice = 1D;
                // GetRandomNumber(20) yields 1 to 20, and draws below the floor are discarded. For
                // wood a draw of 1 is drawn again, while any value from 2 to 20 is kept; iron and
                // oil work the same way with 40 and 80.
                while (woodprice<minwoodprice) {
                    woodprice = Math.GetRandomNumber(20D);
                }
                while (ironprice<minironprice) {
                    ironprice = Math.GetRandomNumber(40D);
                }
                while (oilprice<minoilprice) {
                    oilprice = Math.GetRandomNumber(80D);
                }
                // The hints split each range at a fixed midpoint: wood 10, iron 20 and oil 40.
                // Prices above it are marked good for selling, prices below it good for buying,
                // and the exact midpoint neutral. Rolled prices are whole numbers, so the three
                // cases cover every roll.
                if (woodprice >= 11D) {
                    pricegoodwood = "Good price for selling";
                  } else if (woodprice <= 9D) {
                    pricegoodwood = "Good price for buying";
                  } else if (woodprice == 10D) {
                    pricegoodwood = "Neutral Price";
                }
                if (ironprice >= 21D) {
                    pricegoodiron = "Good price for selling";
                  } else if (ironprice <= 19D) {
                    pricegoodiron = "Good price for buying";
                  } else if (ironprice == 20D) {
                    pricegoodiron = "Neutral Price";
                }
                if (oilprice >= 41D) {
                    pricegoodoil = "Good price for selling";
                  } else if (oilprice <= 39D) {
                    pricegoodoil = "Good price for buying";
                  } else if (oilprice == 40D) {
                    pricegoodoil = "Neutral Price";
                }
            }
            // Prints the shop's prices, hints and tax, then waits for a line of text; loaded
            // returns to 0 once the answer is stored.
            if (loaded == 1D) {
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Welcome To " + currentshop + "!");
                TextWindow.WriteLine("Wood = " + woodprice + " per unit    " + pricegoodwood);
                TextWindow.WriteLine("Iron = " + ironprice + " per unit    " + pricegoodiron);
                TextWindow.WriteLine("Oil = " + oilprice + " per unit    " + pricegoodoil);
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Current Tax In This Shop: " + taxwhich);
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Please type in 'buy', 'sell', or 'cancel'");
                // The answer is checked against "buy" and "sell" below. Any other text, such as
                // "cancel" or an empty line, takes the last branch.
                buyorsell = TextWindow.Read();
                loaded = 0D;
            }
            // Buying needs an amount of 0 or more whose cost, price times amount, fits within
            // money. For example, 1000 money at an oil price of 50 allows up to 20 units, leaving
            // 0.
            if (buyorsell == "buy") {
                TextWindow.WriteLine("Please type in 'wood', 'oil' or 'iron'");
                // Words other than wood, iron or oil match no branch and leave the visit with no
                // purchase.
                itemofinterestbuy = TextWindow.Read();
                if (itemofinterestbuy == "wood") {
                    TextWindow.WriteLine("Please type in how much wood you want to buy");
                    // The amount check below refuses negatives. Zero passes, counts as a trade and
                    // still triggers the tax redraw.
                    numberbuy = TextWindow.ReadNumber();
                    if (numberbuy >= 0D && money >= woodprice * numberbuy) {
                        // Cost is deducted before stock is added, and both use the same numberbuy,
                        // so a purchase never leaves money below 0.
                        money = money - woodprice * numberbuy;
                        invwood = invwood + numberbuy;
                        TextWindow.WriteLine("Thank you for buying " + numberbuy + " wood");
                        // After any accepted trade, including one of zero units, the three other
                        // shops get a new tax from 1 to 15 while the current shop keeps its rate.
                        if (currentshop == "Shop 1") {
                            taxshop2 = Math.GetRandomNumber(15D);
                            taxshop3 = Math.GetRandomNumber(15D);
                            taxshop4 = Math.GetRandomNumber(15D);
                          } else if (currentshop == "Shop 2") {
                            taxshop1 = Math.GetRandomNumber(15D);
                            taxshop3 = Math.GetRandomNumber(15D);
                            taxshop4 = Math.GetRandomNumber(15D);
                          } else if (currentshop == "Shop 3") {
                            taxshop2 = Math.GetRandomNumber(15D);
                            taxshop1 = Math.GetRandomNumber(15D);
                            taxshop4 = Math.GetRandomNumber(15D);
                          } else if (currentshop == "Shop 4") {
                            taxshop2 = Math.GetRandomNumber(15D);
                            taxshop3 = Math.GetRandomNumber(15D);
                            taxshop1 = Math.GetRandomNumber(15D);
                        }
                        // All four tax labels and the four status labels are rebuilt so the map
                        // shows the new rates, money and stock.
                        Controls.Remove(button11);
                        Controls.Remove(button12);
                        Controls.Remove(button13);
                        Controls.Remove(button14);
                        button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                        button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                        button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                        button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                        Controls.Remove(button5);
                        button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                        Controls.Remove(button6);
                        button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                        Controls.Remove(button7);
                        button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                        Controls.Remove(button8);
                        button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                    } else {
                        // A refused order changes nothing: money, stock and taxes stay as they
                        // were.
                        TextWindow.WriteLine("You don't have enough money");
                    }
                } else {
                    // Iron follows the wood steps, using ironprice and inviron.
                    if (itemofinterestbuy == "iron") {
                        TextWindow.WriteLine("Please type in how much iron you want to buy");
                        numberbuy = TextWindow.ReadNumber();
                        if (numberbuy >= 0D && money >= ironprice * numberbuy) {
                            money = money - ironprice * numberbuy;
                            inviron = inviron + numberbuy;
                            TextWindow.WriteLine("Thank you for buying " + numberbuy + " iron");
                            if (currentshop == "Shop 1") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 2") {
                                taxshop1 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 3") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop1 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 4") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop1 = Math.GetRandomNumber(15D);
                            }
                            Controls.Remove(button11);
                            Controls.Remove(button12);
                            Controls.Remove(button13);
                            Controls.Remove(button14);
                            button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                            button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                            button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                            button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                            Controls.Remove(button5);
                            button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                            Controls.Remove(button6);
                            button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                            Controls.Remove(button7);
                            button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                            Controls.Remove(button8);
                            button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                        } else {
                            TextWindow.WriteLine("You don't have enough money");
                        }
                    } else {
                        // Oil follows the same steps, using oilprice and invoil.
                        if (itemofinterestbuy == "oil") {
                            TextWindow.WriteLine("Please type in how much oil you want to buy");
                            numberbuy = TextWindow.ReadNumber();
                            if (numberbuy >= 0D && money >= oilprice * numberbuy) {
                                money = money - oilprice * numberbuy;
                                invoil = invoil + numberbuy;
                                TextWindow.WriteLine("Thank you for buying " + numberbuy + " oil");
                                if (currentshop == "Shop 1") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 2") {
                                    taxshop1 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 3") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop1 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 4") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop1 = Math.GetRandomNumber(15D);
                                }
                                Controls.Remove(button11);
                                Controls.Remove(button12);
                                Controls.Remove(button13);
                                Controls.Remove(button14);
                                button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                                button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                                button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                                button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                                Controls.Remove(button5);
                                button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                                Controls.Remove(button6);
                                button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                                Controls.Remove(button7);
                                button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                                Controls.Remove(button8);
                                button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                            } else {
                                TextWindow.WriteLine("You don't have enough money");
                            }
                        }
                    }
                }
            } else {
                // Selling checks stock instead of money: the amount must be 0 or more and no
                // larger than what is held.
                if (buyorsell == "sell") {
                    TextWindow.WriteLine("Please type in 'wood', 'oil' or 'iron'");
                    itemofinterestsell = TextWindow.Read();
                    if (itemofinterestsell == "wood") {
                        TextWindow.WriteLine("How much wood do you want to sell?");
                        numbersell = TextWindow.ReadNumber();
                        if (numbersell >= 0D && invwood >= numbersell) {
                            // Stock is reduced by exactly the amount that passed the check, so
                            // selling all units leaves the inventory at 0.
                            invwood = invwood - numbersell;
                            // Proceeds are the gross value minus taxwhich percent of it. For
                            // example, 10 wood at 12 with tax 5 pays 120 - 6 = 114.
                            money = money + ((numbersell * woodprice)-(numbersell *woodprice* taxwhich / 100));
                            TextWindow.WriteLine("Thank you for selling " + numbersell + " wood");
                            if (currentshop == "Shop 1") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 2") {
                                taxshop1 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 3") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop1 = Math.GetRandomNumber(15D);
                                taxshop4 = Math.GetRandomNumber(15D);
                              } else if (currentshop == "Shop 4") {
                                taxshop2 = Math.GetRandomNumber(15D);
                                taxshop3 = Math.GetRandomNumber(15D);
                                taxshop1 = Math.GetRandomNumber(15D);
                            }
                            Controls.Remove(button11);
                            Controls.Remove(button12);
                            Controls.Remove(button13);
                            Controls.Remove(button14);
                            button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                            button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                            button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                            button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                            Controls.Remove(button5);
                            button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                            Controls.Remove(button6);
                            button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                            Controls.Remove(button7);
                            button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                            Controls.Remove(button8);
                            button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                        } else {
                            // A refused sale leaves stock, money and taxes unchanged.
                            TextWindow.WriteLine("You don't have enough wood");
                        }
                    } else {
                        // Iron sales follow the wood steps, using inviron and ironprice.
                        if (itemofinterestsell == "iron") {
                            TextWindow.WriteLine("How much iron do you want to sell?");
                            numbersell = TextWindow.ReadNumber();
                            if (numbersell >= 0D && inviron >= numbersell) {
                                inviron = inviron - numbersell;
                                // Iron uses the same taxed formula: 5 iron at 30 with tax 10 gives
                                // 150 - 15 = 135.
                                money = money + ((numbersell * ironprice)-(numbersell *ironprice* taxwhich / 100));
                                TextWindow.WriteLine("Thank you for selling " + numbersell + " iron");
                                if (currentshop == "Shop 1") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 2") {
                                    taxshop1 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 3") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop1 = Math.GetRandomNumber(15D);
                                    taxshop4 = Math.GetRandomNumber(15D);
                                  } else if (currentshop == "Shop 4") {
                                    taxshop2 = Math.GetRandomNumber(15D);
                                    taxshop3 = Math.GetRandomNumber(15D);
                                    taxshop1 = Math.GetRandomNumber(15D);
                                }
                                Controls.Remove(button11);
                                Controls.Remove(button12);
                                Controls.Remove(button13);
                                Controls.Remove(button14);
                                button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                                button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                                button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                                button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                                Controls.Remove(button5);
                                button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                                Controls.Remove(button6);
                                button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                                Controls.Remove(button7);
                                button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                                Controls.Remove(button8);
                                button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                            } else {
                                TextWindow.WriteLine("You don't have enough iron");
                            }
                        } else {
                            // Oil sales follow the same steps, using invoil and oilprice.
                            if (itemofinterestsell == "oil") {
                                TextWindow.WriteLine("How much oil do you want to sell?");
                                numbersell = TextWindow.ReadNumber();
                                if (numbersell >= 0D && invoil >= numbersell) {
                                    invoil = invoil - numbersell;
                                    // Oil uses it too: 2 oil at 60 with tax 15 gives 120 - 18 =
                                    // 102.
                                    money = money + ((numbersell * oilprice)-(numbersell *oilprice* taxwhich / 100));
                                    TextWindow.WriteLine("Thank you for selling " + numbersell + " oil");
                                    if (currentshop == "Shop 1") {
                                        taxshop2 = Math.GetRandomNumber(15D);
                                        taxshop3 = Math.GetRandomNumber(15D);
                                        taxshop4 = Math.GetRandomNumber(15D);
                                      } else if (currentshop == "Shop 2") {
                                        taxshop1 = Math.GetRandomNumber(15D);
                                        taxshop3 = Math.GetRandomNumber(15D);
                                        taxshop4 = Math.GetRandomNumber(15D);
                                      } else if (currentshop == "Shop 3") {
                                        taxshop2 = Math.GetRandomNumber(15D);
                                        taxshop1 = Math.GetRandomNumber(15D);
                                        taxshop4 = Math.GetRandomNumber(15D);
                                      } else if (currentshop == "Shop 4") {
                                        taxshop2 = Math.GetRandomNumber(15D);
                                        taxshop3 = Math.GetRandomNumber(15D);
                                        taxshop1 = Math.GetRandomNumber(15D);
                                    }
                                    Controls.Remove(button11);
                                    Controls.Remove(button12);
                                    Controls.Remove(button13);
                                    Controls.Remove(button14);
                                    button11 = Controls.AddButton("Tax: " + taxshop1, 550D, 205D);
                                    button12 = Controls.AddButton("Tax: " + taxshop2, 350D, 275D);
                                    button13 = Controls.AddButton("Tax: " + taxshop3, 400D, 425D);
                                    button14 = Controls.AddButton("Tax: " + taxshop4, 175D, 275D);
                                    Controls.Remove(button5);
                                    button5 = Controls.AddButton("Money: " + money, 50D, 50D);
                                    Controls.Remove(button6);
                                    button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50D, 80D);
                                    Controls.Remove(button7);
                                    button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50D, 110D);
                                    Controls.Remove(button8);
                                    button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50D, 140D);
                                } else {
                                    TextWindow.WriteLine("You don't have enough oil");
                                }
                            }
                        }
                    }
                } else {
                    // Any menu answer other than buy or sell, such as cancel, ends the visit here,
                    // and the player continues by clicking a shop button.
                    TextWindow.WriteLine("Please pick another shop");
                }
            }
        }
    }
}
