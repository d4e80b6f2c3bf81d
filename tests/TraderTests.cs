/*
 * xUnit tests that start each compiled Trader program through Game, click its buttons with the
 * answers typed ahead, and check both what it printed and what its button captions read. The
 * window's state is read back by position: captions at fixed points give the money, the inventory
 * and the four shops' taxes, while Visit and Prices parse the last shop visit's prices from the
 * printed output. Every game test clicks Play first, since the shop, money and tax buttons appear
 * only after it. Only the losing test runs the exe as a separate mono process, driving it with
 * xdotool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Trader.Tests
{
    // Both programs, 001 and 002, played as a player plays them; 001 shows taxes with "%".
    public class TraderTests
    {
        /// <summary>
        /// Each shop's tax caption sits 25 below its shop button; Shop 1 at (550, 180) has its tax
        /// at (550, 205). The order runs from Shop 1 to Shop 4, so index 0 of Taxes is always Shop
        /// 1, the shop the tests visit.
        /// </summary>
        private static readonly Point[] TaxPlaces = { new Point(550, 205), new Point(350, 275), new Point(400, 425), new Point(175, 275) };
        /// <summary>
        /// This is the order in which the programs print the items, so an index here also picks the
        /// matching price from Prices.
        /// </summary>
        private static readonly string[] Items = { "wood", "iron", "oil" };

        private static string[] Taxes(Game game)
        {
            // Reads every caption in one call on the window's thread; a tax place with no button
            // there throws KeyNotFoundException rather than giving null.
            var captions = game.Captions();
            return TaxPlaces.Select(place => captions[place]).ToArray();
        }

        /// <summary>
        /// These are the wood, iron and oil captions, 30 apart below the money caption at (50, 50).
        /// </summary>
        private static string[] Inventory(Game game) => new[] { 80, 110, 140 }.Select(top => game.Caption(50, top)).ToArray();

        /// <summary>
        /// Parsed as a double because a taxed sale can leave a fraction: with prices 11, 20 and 40
        /// the Sell test ends at 'Money: 885.8', which gives 885.8.
        /// </summary>
        private static double Money(Game game) => double.Parse(game.Caption(50, 50).Substring("Money: ".Length), CultureInfo.InvariantCulture);

        // the wood, iron and oil prices, each with its hint, that the last shop visit printed
        private static Match Visit(Game game) => Regex.Matches(game.Output, @"Wood = (\d+) per unit    (.*)\nIron = (\d+) per unit    (.*)\nOil = (\d+) per unit    (.*)\n").Cast<Match>().Last();

        private static int[] Prices(Game game)
        {
            var visit = Visit(game);
            // Groups 1, 3 and 5 of the visit hold the wood, iron and oil prices, and groups 2, 4
            // and 6 hold their hints. Visit's Last throws if no visit has been printed yet, so
            // call this only after a shop click.
            return new[] { 1, 3, 5 }.Select(group => int.Parse(visit.Groups[group].Value)).ToArray();
        }

        [Theory, InlineData("Trader001"), InlineData("Trader002")]
        public void Start_PrintsTheRulesAndOpensTheMapWithPlay(string program)
        {
            using (var game = new Game(program))
            using (var map = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "world.png")))
            {
                // The Game constructor returns only once the window's message loop runs, so by
                // then the rules are fully printed.
                Assert.StartsWith("Welcome To Trader!\nFirst pick a shop\n", game.Output);
                Assert.EndsWith("Each time you visit a shop it will cost 100 money!\nEach round the tax rate in each shop changes\n" +
                    "Tax is when a shop will take of a bit of the money you earned when you sold something\n" +
                    "REMEMBER whenever your sale exceeds 100000 money, the shop will tax double amount\n" +
                    "Your mission is earn 1 Million money and to not go bankrupt\nGood luck!\n", game.Output);
                // The graphics window takes the size of world.png, the 700x500 that the losing
                // test later waits for.
                Assert.Equal(map.Size, game.On(() => game.Window.ClientSize));
                // Before Play the window holds one button; the dictionary comparison fails on any
                // extra button or any other caption.
                Assert.Equal(new Dictionary<Point, string> { { new Point(400, 300), "Play" } }, game.Captions());
            }
        }

        [Theory, InlineData("Trader001", "%"), InlineData("Trader002", "")]
        public void Play_ShowsTheShopsMoneyInventoryAndTaxes(string program, string percent)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                // Every shop starts at tax 5, written 'Tax: 5%' in 001 and 'Tax: 5' in 002.
                var tax = "Tax: 5" + percent;
                Assert.Equal(new Dictionary<Point, string>
                {
                    { new Point(550, 180), "Shop 1" }, { new Point(350, 250), "Shop 2" }, { new Point(400, 400), "Shop 3" }, { new Point(175, 250), "Shop 4" },
                    { new Point(50, 50), "Money: 1000" }, { new Point(50, 80), "Wood In Inventory: 0" },
                    { new Point(50, 110), "Iron In Inventory: 0" }, { new Point(50, 140), "Oil In Inventory: 0" },
                    { TaxPlaces[0], tax }, { TaxPlaces[1], tax }, { TaxPlaces[2], tax }, { TaxPlaces[3], tax },
                }, game.Captions());
            }
        }

        // 001 rolls the other three shops' taxes on a visit, 002 does not
        [Theory, InlineData("Trader001", "%", true), InlineData("Trader002", "", false)]
        public void Visit_CostsOneHundredAndPrintsTheShopsPricesAndTax(string program, string percent, bool rollsOnVisit)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                // 'cancel' is queued before the click, so the program reads it as the answer to
                // its prompt; the visit alone takes the money from 1000 to 900.
                game.Click("Shop 1", "cancel");
                Assert.Equal(900, Money(game));
                // Shop 1's button is at (550, 180), so the marker lands 60 below it.
                Assert.Equal("You Are Here", game.Caption(550, 240));
                Assert.Matches(@"\n \nWelcome To Shop 1!\nWood = .*\nIron = .*\nOil = .*\n \nCurrent Tax In This Shop: 5" + percent +
                    @"\n \nPlease type in 'buy', 'sell', or 'cancel'\n", game.Output);
                var visit = Visit(game);
                var prices = Prices(game);
                // Per item, in wood, iron, oil order, these give the range a price must fall in
                // and the neutral price. For wood, 12 is above 10 and must read 'Good price for
                // selling', 10 must read 'Neutral Price' and 7 'Good price for buying'.
                int[] lowest = { 2, 5, 9 }, highest = { 20, 40, 80 }, neutral = { 10, 20, 40 };
                for (var item = 0; item < 3; item++)
                {
                    Assert.InRange(prices[item], lowest[item], highest[item]);
                    // The hint groups are 2, 4 and 6, so 2 * item + 2 maps items 0, 1 and 2 to
                    // them.
                    Assert.Equal(prices[item] > neutral[item] ? "Good price for selling" : prices[item] < neutral[item] ? "Good price for buying" : "Neutral Price",
                        visit.Groups[2 * item + 2].Value);
                }
                var others = Taxes(game).Skip(1).ToArray();
                // The other three shops' taxes must be whole numbers from 1 to 15, with '%' only
                // in 001.
                Assert.All(others, tax => Assert.Matches(@"^Tax: ([1-9]|1[0-5])" + percent + "$", tax));
                // A roll is detected as any of the three taxes differing from the starting 5.
                Assert.Equal(rollsOnVisit, others.Any(tax => tax != "Tax: 5" + percent));

                // the shop you are in costs nothing and keeps its prices
                game.Click("Shop 1", "cancel");
                // A second visit to the shop you are in still prints its greeting, so the greeting
                // appears twice.
                Assert.Equal(2, Regex.Matches(game.Output, "Welcome To Shop 1!").Count);
                Assert.Equal(900, Money(game));
                Assert.Equal(prices, Prices(game));
            }
        }

        // 002 rolls the other three shops' taxes after each trade, 001 does not
        [Theory, InlineData("Trader001", false), InlineData("Trader002", true)]
        public void Buy_PaysPriceTimesQuantityAndFillsTheInventory(string program, bool rollsOnTrade)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                // The taxes and prices are captured after this visit has already paid its 100.
                game.Click("Shop 1", "cancel");
                var visited = Taxes(game);
                var prices = Prices(game);
                game.Click("Shop 1", "buy", "wood", "3");
                game.Click("Shop 1", "buy", "iron", "2");
                game.Click("Shop 1", "buy", "oil", "1");
                Assert.Contains("Thank you for buying 3 wood\n", game.Output);
                // Trades in the shop you are in add no further fee: with prices 10, 20 and 40 the
                // money ends at 900 - 30 - 40 - 40 = 790.
                Assert.Equal(900 - 3 * prices[0] - 2 * prices[1] - prices[2], Money(game));
                Assert.Equal(new[] { "Wood In Inventory: 3", "Iron In Inventory: 2", "Oil In Inventory: 1" }, Inventory(game));
                var traded = Taxes(game);
                // Shop 1's own tax stays the same while the player trades there.
                Assert.Equal(visited[0], traded[0]);
                // Only the other three shops' taxes are compared to detect a roll.
                Assert.Equal(rollsOnTrade, !visited.Skip(1).SequenceEqual(traded.Skip(1)));
            }
        }

        // 001 also prints what a sale earned before and after tax
        [Theory, InlineData("Trader001", true), InlineData("Trader002", false)]
        public void Sell_EarnsPriceTimesQuantityLessTheShopsTax(string program, bool printsEarnings)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                foreach (var item in Items)
                {
                    // The first buy is also the first visit, so it pays the 100 fee before the
                    // goods.
                    game.Click("Shop 1", "buy", item, "4");
                }
                // These are read after the buys; the shop keeps its prices while the player stays,
                // so they are both the prices paid and the prices earned.
                var prices = Prices(game);
                foreach (var item in Items)
                {
                    game.Click("Shop 1", "sell", item, "4");
                }
                Assert.Contains("Thank you for selling 4 wood\n", game.Output);
                // Shop 1 keeps its first tax, 5%, while the player is in it
                Assert.Equal(900 - 4 * prices.Sum() * 0.05, Money(game), 6);
                Assert.Equal(new[] { "Wood In Inventory: 0", "Iron In Inventory: 0", "Oil In Inventory: 0" }, Inventory(game));
                var earnings = Regex.Matches(game.Output, @"You have earned: (\S+) money\nAfter Tax \(5%\): (\S+) money\n");
                // The items are sold in Items order, so match 0 is wood, 1 is iron and 2 is oil,
                // lining up with prices[item]; 002 prints none of these lines.
                Assert.Equal(printsEarnings ? 3 : 0, earnings.Count);
                for (var item = 0; item < earnings.Count; item++)
                {
                    Assert.Equal(4 * prices[item], double.Parse(earnings[item].Groups[1].Value, CultureInfo.InvariantCulture));
                    // The after-tax figure is 95% of the earnings: 4 wood at 10 earn 40, which is
                    // 38 after tax.
                    Assert.Equal(4 * prices[item] * 0.95, double.Parse(earnings[item].Groups[2].Value, CultureInfo.InvariantCulture), 6);
                }
            }
        }

        [Theory, InlineData("Trader001"), InlineData("Trader002")]
        public void AnotherWord_AsksForAnotherShop(string program)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                // 'look' is none of buy, sell or cancel.
                game.Click("Shop 1", "look");
                Assert.EndsWith("Please type in 'buy', 'sell', or 'cancel'\nPlease pick another shop\n", game.Output);
                // Only the visit fee was taken.
                Assert.Equal(900, Money(game));
            }
        }

        [Theory, InlineData("Trader001"), InlineData("Trader002")]
        public void TooLittleMoneyOrStock_IsRefusedAndChangesNothing(string program)
        {
            using (var game = new Game(program))
            {
                game.Click("Play");
                foreach (var item in Items)
                {
                    // 1000 at the lowest price of any item, 2, costs 2000
                    game.Click("Shop 1", "buy", item, "1000");
                    Assert.EndsWith("You don't have enough money\n", game.Output);
                    // Nothing has been bought yet, so even one unit is more than the stock of 0.
                    game.Click("Shop 1", "sell", item, "1");
                    Assert.EndsWith("You don't have enough " + item + "\n", game.Output);
                    // a negative quantity would turn a buy into a sale and a sale into a buy
                    game.Click("Shop 1", "buy", item, "-1");
                    Assert.EndsWith("You don't have enough money\n", game.Output);
                    game.Click("Shop 1", "sell", item, "-1");
                    Assert.EndsWith("You don't have enough " + item + "\n", game.Output);
                }
                // After twelve refused trades only the 100 visit fee is gone, and every stock is
                // still 0.
                Assert.Equal(900, Money(game));
                Assert.Equal(new[] { "Wood In Inventory: 0", "Iron In Inventory: 0", "Oil In Inventory: 0" }, Inventory(game));
            }
        }

        private static string Xdotool(string arguments)
        {
            // timeout ends xdotool after 30 seconds, and any nonzero exit, including timeout's
            // own, fails the test. Callers use the trimmed output, such as a window id.
            var start = new ProcessStartInfo("timeout", "30 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var xdotool = Process.Start(start))
            {
                var output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                Assert.Equal(0, xdotool.ExitCode);
                return output.Trim();
            }
        }

        // Program.End ends the process, so the exe runs as a child, clicked and answered from outside
        [Theory, InlineData("Trader001"), InlineData("Trader002")]
        public void Losing_ShowsYouLoseAndEndsTheProgram(string program)
        {
            // The exe runs from the test directory so that it and its world.png are found there.
            // Its input and output are piped so the test can answer prompts and read the replies.
            var start = new ProcessStartInfo("mono", program + ".exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // The timer kills the child after 60 seconds so a stuck game cannot hang the run;
            // being the inner using, it is disposed first when the block ends.
            using (var game = Process.Start(start))
            using (new Timer(_ => game.Kill(), null, 60000, Timeout.Infinite))
            {
                // --sync waits until a visible window titled exactly 'Graphics Window' exists, and
                // the output is that window's id.
                var window = Xdotool("search --sync --onlyvisible --name \"^Graphics Window$\"");
                // the program waits for clicks soon after its window takes the map's size
                while (!Xdotool("getwindowgeometry " + window).Contains("Geometry: 700x500"))
                {
                    Thread.Sleep(100);
                }
                // An extra second covers the time between the window reaching that size and the
                // program listening for clicks.
                Thread.Sleep(1000);
                // Moves to 5 pixels inside a button's top-left corner, given by its left and top
                // relative to the window, and clicks there.
                Action<int, int> click = (left, top) => Xdotool($"mousemove --window {window} {left + 5} {top + 5} click 1");
                // Play is at (400, 300).
                click(400, 300);
                // eleven visits at 100 each take the 1000 to -100
                for (var visit = 0; visit < 11; visit++)
                {
                    // Alternates between Shop 1 at (550, 180) and Shop 2 at (350, 250), since
                    // clicking the shop you are in again costs nothing.
                    click(visit % 2 == 0 ? 550 : 350, visit % 2 == 0 ? 180 : 250);
                    // Answers the visit's prompt through the piped input.
                    game.StandardInput.WriteLine("cancel");
                    string line;
                    do
                    {
                        // Waits for the line that ends the visit before the next click; a null
                        // line means the program's output ended early.
                        line = game.StandardOutput.ReadLine();
                        Assert.NotNull(line);
                    }
                    while (line != "Please pick another shop");
                }
                // With the money at -100, clicking the money button at (50, 50) is expected to
                // open the window titled 'Message' that the next line closes.
                click(50, 50);
                // Finds the message box by its exact title and presses Return in it.
                Xdotool("key --window " + Xdotool("search --sync --onlyvisible --name \"^Message$\"") + " Return");
                // After that the program must end by itself, with code 0, within 30 seconds.
                Assert.True(game.WaitForExit(30000));
                Assert.Equal(0, game.ExitCode);
            }
        }
    }
}
