using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace SamMok.Tests
{
    public class GameTests
    {
        // Runs the real Main on typed lines and returns all it printed.
        private static string Play(params string[] lines)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void GameIsPlayedToAWin()
        {
            string output = Play("1", "4", "2", "5", "3", "");

            Assert.StartsWith("삼목 게임에 오신 것을 환영합니다.", output);
            Assert.Contains("Black의 차례입니다.\n\n[1]  [2]  [3]  \n[4]  [5]  [6]  \n[7]  [8]  [9]  \n", output);
            Assert.Contains("Black의 차례입니다.\n\n B    B   [3]  \n W    W   [6]  \n", output);
            Assert.Equal(3, Count(output, "Black의 차례입니다."));
            Assert.Equal(2, Count(output, "White의 차례입니다."));
            Assert.EndsWith("\n\n축하합니다.Black(이)가 이겼습니다!\n\n", output);
        }

        [Fact]
        public void BadMoveRepeatsThePromptForTheSamePlayer()
        {
            // White types text, an empty line, 0, 10 and Black's occupied cell 1 before playing 4.
            string output = Play("1", "abc", "", "0", "10", "1", "4", "2", "5", "3", "");

            Assert.Equal(10, Count(output, "말을 놓을 곳: "));
            Assert.Equal(2, Count(output, "White의 차례입니다."));
            Assert.Contains("축하합니다.Black(이)가 이겼습니다!", output);
        }

        [Fact]
        public void FullBoardWithNoLineIsADraw()
        {
            // Ends as B W B / B W W / W B B.
            string output = Play("1", "2", "3", "5", "4", "6", "8", "7", "9", "");

            Assert.EndsWith("\n\n무승부입니다!\n\n", output);
            Assert.DoesNotContain("이겼습니다", output);
        }

        [Theory]
        [InlineData("1", "2", "3", "5", "4", "8")] // row 1-2-3 full as B W B; White takes column 2-5-8
        [InlineData("1", "3", "2", "5", "4", "7")] // row 1-2-3 full as B B W; White takes diagonal 3-5-7
        public void MixedLineDoesNotWinAndWhiteWinsItsLine(params string[] moves)
        {
            string output = Play(moves);

            Assert.Contains("축하합니다.White(이)가 이겼습니다!", output);
        }
    }
}
