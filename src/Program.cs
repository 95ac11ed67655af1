/*
 * Runs a console three-in-a-row game for Black and White, with Black moving first. Each turn
 * prints the board, reads cell numbers 1 to 9 until one names an empty cell, and places a piece
 * there. It then checks the eight lines and whether the board is full before switching sides.
 */
using System;
							
namespace SamMok
{
    public class Program
    {
        static void Main(string[] args)
        {
            // Each row holds the board indices of one line: three rows, three columns, then two
            // diagonals.
            int[,] Wins = new int[8, 3] { { 0, 1, 2 }, { 3, 4, 5 }, { 6, 7, 8 }, { 0, 3, 6 }, { 1, 4, 7 }, { 2, 5, 8 }, { 0, 4, 8 }, { 2, 4, 6 } };
            // Empty cells are null until a move fills them.
            Mok[] board = new Mok[9];
            Mok.Color color = Mok.Color.Black;
            while (true)
            {
                Console.WriteLine("삼목 게임에 오신 것을 환영합니다.");
                Console.WriteLine("제작자: 홍길동(player@mail.example)\n\n");
                Console.WriteLine(color.ToString() + "의 차례입니다.\n");
                for (int i = 0; i < 9; i++)
                {
                    if (board[i] == null)
                    {
                        Console.Write(("[" + (i + 1) + "]").PadRight(5, ' '));
                    }
                    else
                    {
                        // Prints the color's first letter, B or W.
                        Console.Write((" " + board[i].GetColor().ToString()[0] + " ").PadRight(5, ' '));
                    }

                    if (i % 3 == 2) Console.WriteLine("");
                }
                int pos = 0;
                while (true)
                {
                    Console.Write("\n말을 놓을 곳: ");
                    // Input has ended, so no move can come: end the game.
                    string line = Console.ReadLine();
                    if (line == null) { return; }
                    try
                    {
                        // Non-numeric text or numbers outside 1 to 9 throw, and the empty catch
                        // repeats the prompt.
                        pos = int.Parse(line);
                        if (board[pos - 1] == null)
                        {
                            break;
                        }
                    }
                    catch { }
                }
                board[pos - 1] = new Mok();
                board[pos - 1].SetColor(color);

                bool win = false;
                for (int i = 0; i <= Wins.GetUpperBound(0); i++)
                {
                    // Skipping lines with an empty cell avoids calling GetColor on null.
                    if (board[Wins[i, 0]] == null || board[Wins[i, 1]] == null || board[Wins[i, 2]] == null) { continue; }
                        // Earlier moves formed no line, so any full line includes the new piece
                        // and the current color wins.
                        if (board[Wins[i, 0]].GetColor() == board[Wins[i, 1]].GetColor() && board[Wins[i, 0]].GetColor() == board[Wins[i, 2]].GetColor())
                    {
                        Console.WriteLine("\n\n축하합니다." + color.ToString() + "(이)가 이겼습니다!\n");
                        win = true;
                        break;
                    }
                }
                if (win == true)
                {
                    break;
                }
                // A full board with no line is a draw.
                if (Array.IndexOf(board, null) < 0)
                {
                    Console.WriteLine("\n\n무승부입니다!\n");
                    break;
                }

                color = (color == Mok.Color.Black ? Mok.Color.White : Mok.Color.Black);
                Console.Clear();
            }
            // Waits for Enter so the result stays visible before exit.
            Console.ReadLine();
        }
    }

}
