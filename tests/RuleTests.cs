/*
 * Checks grid rules one at a time. A board is set from five space-separated rows of digits, where
 * 0 is empty. Then one private routine is called by name, and the board or returned value is
 * compared. The tests cover group search and scoring, dropping, column packing, move detection,
 * puzzle order, colour remapping and parsing of the high score file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FruitDrop.Tests
{
    public class RuleTests : Game
    {
        [Theory]
        [InlineData("11111 12341 12451 15231 11111", 0, 0, 256, "00000 00000 00234 00245 00523")]
        [InlineData(Sample, 3, 4, 36, Popped)]
        public void GroupSearchFindsWholeGroupAlongEdgesAndAroundCorners(string board, int x, int y, int points, string after)
        {
            Start();
            Board = board;
            Call("AdjacencySearch", x, y);

            Assert.Equal(points, Get<int>("CurrPoints"));
            Assert.Equal(after, Board);
        }

        [Fact]
        public void DropRemovesStacksOfPoppedCellsAtTopMiddleAndBottom()
        {
            Start();
            // The expected board shows that cells holding 6 to 9 are removed, whether stacked at
            // the top, middle or bottom of a column, while cells 1 to 5 fall.
            Board = "17161 27612 81693 82224 83375";
            Call("PerformDrop");

            Assert.Equal("00001 00002 01103 12214 23325", Board);
        }

        [Fact]
        public void EmptyColumnsPackRightKeepingOrder()
        {
            Start();
            // Columns 1 and 3 are empty, so columns 0, 2 and 4 slide right into columns 2, 3 and 4
            // in the same order.
            Board = "00000 00000 00203 00203 10203";
            Call("RemoveZeroColumns", Get<int[,]>("m_PuzzleGrid"));

            Assert.Equal("00000 00000 00023 00023 00123", Board);
        }

        [Theory]
        [InlineData("12121 21212 12121 21212 12155", true, false)]
        [InlineData("12125 21215 12121 21212 12121", false, true)]
        [InlineData("00000 00000 12121 21212 12121", false, false)]
        public void PairsAreFoundAlongRowsAndColumnsButNotAmongEmptyCells(string board, bool across, bool down)
        {
            Start();
            Board = board;

            Assert.Equal(across, Call("CheckForHorizontalMoves"));
            Assert.Equal(down, Call("CheckForVerticalMoves"));
        }

        [Fact]
        public void NextPuzzleIsNeverCurrentAndAllComeBeforeRepeats()
        {
            Start();
            // Four cycles of 25 picks each check that every puzzle from 1 to 25 comes up once per
            // cycle. They also check that no pick repeats the current puzzle, even across a cycle
            // boundary.
            for (int cycle = 0; cycle < 4; cycle++)
            {
                var picked = new HashSet<int>();
                for (int i = 0; i < 25; i++)
                {
                    int next = (int)Call("GrabNextLevel");
                    Assert.NotEqual(Get<int>("CurrLevel"), next);
                    Assert.InRange(next, 1, 25);
                    picked.Add(next);
                    Set("CurrLevel", next);
                }
                Assert.Equal(25, picked.Count);
            }
        }

        [Fact]
        public void ColourMapsKeepTheSameGroups()
        {
            Start();
            Random random = Get<Random>("m_Random");
            int[] levels = Get<int[]>("m_Levels");
            try
            {
                for (int level = 1; level <= 25; level++)
                {
                    // m_Levels stores each puzzle as 25 consecutive cells.
                    var original = levels.Skip((level - 1) * 25).Take(25).ToArray();
                    var boards = new HashSet<string>();
                    for (int map = 0; map < 3; map++)
                    {
                        // FixedRandom makes each Next(min, max) call return map, so maps 0, 1 and
                        // 2 each choose a different colour mapping.
                        Set("m_Random", new FixedRandom(map));
                        Call("CreateNewLevel", level);
                        int[] built = Get<int[]>("temp_Level");
                        boards.Add(string.Concat(built));
                        for (int i = 0; i < 25; i++)
                        {
                            Assert.InRange(built[i], 1, 5);
                            for (int j = 0; j < 25; j++)
                            {
                                // Two cells must share a colour after mapping exactly when they
                                // shared one before, so every group keeps its shape.
                                Assert.Equal(original[i] == original[j], built[i] == built[j]);
                            }
                        }
                    }
                    // One mapping gives the stored colours, and the three mappings give three
                    // different boards.
                    Assert.Contains(string.Concat(original), boards);
                    Assert.Equal(3, boards.Count);
                }
            }
            finally
            {
                Set("m_Random", random);
            }
        }

        [Fact]
        public void HighScoreFileWithBadSecondLineKeepsScoreOnly()
        {
            // A second line that is not a number leaves the puzzle count at 0 but keeps the score
            // from the first line.
            File.WriteAllText(HighScoreFile, "55\r\nxx\r\n");
            Start();

            Assert.Equal(55, Get<int>("HighScore"));
            Assert.Equal(0, Get<int>("HighScorePuzzles"));
        }

        private class FixedRandom : Random
        {
            private readonly int value;

            public FixedRandom(int value)
            {
                this.value = value;
            }

            /// <summary>
            /// Only this overload is replaced; other Random methods keep their base behaviour.
            /// </summary>
            public override int Next(int minValue, int maxValue)
            {
                return value;
            }
        }
    }
}
