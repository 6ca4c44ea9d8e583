/*
 * Runs the farm game's console routines on scripted input and checks the printed Chinese messages
 * and the player's resulting state. Play swaps in the input and captures the output for one
 * action, and Count tallies how often a message was printed. The constructor resets the shared
 * player and Friut._dgeshu before every test.
 */
using System;
using System.IO;
using HappyFarm;
using Xunit;

namespace HappyFarm.Tests
{
    // Every test swaps Console.In and Console.Out and uses the static player and warehouse, so
    // they all stay in this one class and never run in parallel. Each input answers every prompt
    // the path asks.
    public class GameTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this gives each test a fresh User, whose
        /// starting 1000 gold the sale test's sum relies on.
        /// </summary>
        public GameTests()
        {
            Program.user = new User();
            Friut._dgeshu = 0;
        }

        private static string Play(string input, Action action)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                action();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        private static int Count(string text, string part)
        {
            // Splitting "aXbX" on "X" gives three pieces, so the count is 2; matches are
            // non-overlapping.
            return text.Split(part).Length - 1;
        }

        [Fact]
        public void RegistrationAsksAgainUntilAgeAndSexAreAccepted()
        {
            User user = new User();
            // An out-of-range age and a non-number are both refused before 30 is accepted.
            string ageOutput = Play("150\nabc\n30\n", () => user.ReturnAge(18));
            Assert.Equal(2, Count(ageOutput, "您输入不符合规则"));
            Assert.Contains("您输入的不是整数", ageOutput);
            Assert.Equal(30, user.Age);

            string sexOutput = Play("M\n女\n", () => user.ReturnSex("x"));
            Assert.Equal(2, Count(sexOutput, "您输入的性别有误"));
            Assert.Equal("女", user.Sex);
        }

        [Fact]
        public void CropMenuAsksAgainOutsideOneToTen()
        {
            string output = Play("11\n1\n4\nN\nN\n", () => Program.chiocefruit(0));
            Assert.Equal(2, Count(output, "对不起还没有您所需要的农作物种子"));
            Assert.Contains("您选择的是萝卜", output);
        }

        [Fact]
        public void SeedPurchaseAsksForFewerSeedsThanTheGoldPaysFor()
        {
            // The second round is paid from the 500 gold left, so 5 seeds (625) are refused too.
            string output = Play("9\n4\nN\nY\n1\n5\n4\nN\nN\n", () => Program.chiocefruit(1));
            // 4 seeds cost 500, so each costs 125, and 9 seeds cost 1125, which is over the
            // starting 1000 and gives the first refusal.
            Assert.Equal(2, Count(output, "对不起您的金币不足以支付您所购买的种子数目"));
            Assert.Equal(2, Count(output, "您买进了4颗种子.金币减去500"));
            Assert.Contains("恭喜您收获了20个果实", output);
        }

        [Fact]
        public void SaleGainsFruitPriceTimesHarvestAndBaseExperience()
        {
            string output = Play("4\nY\nY\n1\n4\nY\nN\n", () => Program.chiocefruit(1));
            Assert.Contains("您出售了20个果实,金币增加6000", output);
            Assert.Contains("您现在的经验是：50", output);
            // The second sale adds to the same player's experience.
            Assert.Contains("您现在的经验是：100", output);
            // Each round pays 500 and sells 20 fruits at 300 each, ending at 12000.
            Assert.Equal(1000 - 500 + 6000 - 500 + 6000, Program.user.JingBi);
        }

        [Theory]
        [InlineData(199, 1)]
        [InlineData(200, 2)]
        [InlineData(400, 3)]
        [InlineData(1800, 10)]
        public void LevelLadderTestsTheHighestThresholdFirst(int experience, int level)
        {
            User user = new User();
            // An earlier sale's total comes first: the level follows the newest total alone.
            string output = Play("", () => { user.Shengji(experience / 2); user.Shengji(experience); });
            Assert.Equal(level, user.JiShu);
            if (level == 1)
            {
                // Totals under 200 print nothing at all.
                Assert.Equal("", output);
            }
            else
            {
                Assert.StartsWith("恭喜您升级，您现在的级数是", output);
                Assert.EndsWith(level.ToString(), output.TrimEnd());
            }
        }

        [Fact]
        public void StoragePrintsTheWarehouseTotal()
        {
            // Choosing 2 stores the harvest instead of selling it; crop 1 adds 8, so the total
            // goes from 20 to 28.
            string output = Play("4\nN\nY\n2\n1\nN\nN\n", () => Program.chiocefruit(1));
            Assert.Contains("您仓库里果实的总数是20", output);
            Assert.Contains("您仓库里果实的总数是28", output);
            Assert.DoesNotContain("金币增加", output);
        }

        [Fact]
        public void BuyAgainGoesBackToTheMenuAndNEndsTheGame()
        {
            string output = Play("4\nN\nY\n2\n1\nY\nN\n", () => Program.chiocefruit(1));
            Assert.Contains("您选择的是胡萝卜", output);
            Assert.EndsWith("本次游戏至此结束！祝您开心！\nJalreza出品!", output.TrimEnd());
        }
    }
}
