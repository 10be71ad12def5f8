/*
 * Drives the game form end to end through the shared Game harness. Each test starts a fresh game
 * with Start or StartArcade, then acts through screen taps, grid taps, key presses and menu or
 * timer handlers called by name. It checks private fields, controls and drawn pixels, also read
 * back by name. Answer collects the text of every message box shown and lets a test pick the
 * button pressed. The high score file is seeded before Start and is read back after Exit.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FruitDrop.Tests
{
    public class JobTests : Game
    {
        [Fact]
        public void StartShowsTitleScreenAndReadsHighScoreBesideAssembly()
        {
            // The file holds two lines, the best score and then the puzzles cleared, and it is
            // written before Start because Start reads it.
            File.WriteAllText(HighScoreFile, "123\r\n4\r\n");
            Start();

            Assert.True(Get<bool>("m_IsGameOver"));
            Assert.True(Get<bool>("m_isTitleScreen"));
            Assert.False(Get<MenuItem>("menuRestart").Enabled);
            Assert.True(Get<PictureBox>("pbTitle").Visible);
            Bitmap board = Get<Bitmap>("m_Bitmap");
            // The title screen copies the button images onto the board bitmap, so a pixel of each
            // button image must match the board pixel at that button's place.
            Assert.Equal(((Bitmap)Get<PictureBox>("pbNormal").Image).GetPixel(50, 17), board.GetPixel(117, 145));
            Assert.Equal(((Bitmap)Get<PictureBox>("pbFreePlay").Image).GetPixel(50, 17), board.GetPixel(117, 206));
            Assert.Equal(123, Get<int>("HighScore"));
            Assert.Equal(4, Get<int>("HighScorePuzzles"));
            // Windows Forms needs the thread that runs the form to be single-threaded.
            Assert.True(typeof(frmMain).Assembly.EntryPoint.IsDefined(typeof(System.STAThreadAttribute), false));
        }

        [Fact]
        public void TapOnUpperTitleButtonStartsArcadeGame()
        {
            Start();
            // This tap point lies on the upper title button, which starts an arcade game.
            Tap(100, 140);

            Assert.False(Get<bool>("m_IsGameOver"));
            Assert.True(Get<bool>("m_GameMode"));
            // A new board is full, with no 0 (empty) cell.
            Assert.DoesNotContain("0", Board);
            Assert.Equal(0, Get<int>("m_Score"));
            Assert.Equal(0, Get<int>("m_points"));
            // The countdown starts at 234 for each arcade puzzle.
            Assert.Equal(234, Get<int>("m_time"));
            Assert.True(Get<MenuItem>("menuRestart").Enabled);
        }

        [Fact]
        public void FreePlayFromMenuHasNoScoreOrCountdown()
        {
            Start();
            Click("menuGameNewFreePlay_Click");

            Assert.False(Get<bool>("m_IsGameOver"));
            Assert.DoesNotContain("0", Board);
            Assert.True(Get<Label>("lblFreePlay").Visible);
            Assert.False(Get<Label>("lblScoreValue").Visible);
            Assert.False(Get<Label>("lblPoints").Visible);
            // In free play a timer tick leaves the countdown at its starting value.
            Click("GameTimer_Tick");
            Assert.Equal(234, Get<int>("m_time"));
            // The bitmap pixel stays white in free play.
            Assert.Equal(Color.White.ToArgb(), Get<Bitmap>("m_Bitmap").GetPixel(10, 237).ToArgb());
        }

        [Fact]
        public void TapPopsGroupForSquarePointsThenTilesFallAndColumnsPack()
        {
            StartArcade();
            Board = Sample;
            TapCell(2, 0);

            Assert.Equal(Popped, Board);
            // The group's points are the square of its size, so 36 means six tiles, and they show
            // at once in lblPoints.
            Assert.Equal(36, Get<int>("m_points"));
            Assert.Equal("36", Get<Label>("lblPoints").Text);

            // These further taps at cells (1,0) and (0,0) and at screen point (100,235) leave both
            // the board and the points unchanged.
            TapCell(1, 0);
            TapCell(0, 0);
            Tap(100, 235);
            Assert.Equal(Popped, Board);
            Assert.Equal(36, Get<int>("m_points"));
        }

        [Fact]
        public void BoardEndBanksAndMovesOnWhenClearedElseRetriesSamePuzzle()
        {
            StartArcade();
            int level = Get<int>("CurrLevel");
            Set("m_Score", 100);
            Set("m_points", 10);
            Set("m_time", 100);
            // Rows are separated by spaces and 0 is empty. Only a pair of 1s remains, in column 4,
            // rows 3 and 4.
            Board = "00000 00000 00000 00001 00001";
            // Popping the pair adds 2 * 2 = 4 points, making 14, and empties the board, so 100 +
            // 14 = 114 is banked, a new puzzle is loaded and the countdown resets to 234.
            TapCell(4, 3);

            Assert.Equal(114, Get<int>("m_Score"));
            Assert.Equal("114", Get<Label>("lblScoreValue").Text);
            Assert.Equal(1, Get<int>("m_LevelCnt"));
            Assert.NotEqual(level, Get<int>("CurrLevel"));
            Assert.Equal(Puzzle, Board);
            Assert.Equal(234, Get<int>("m_time"));

            string puzzle = Puzzle;
            level = Get<int>("CurrLevel");
            Set("m_points", 10);
            Set("m_time", 100);
            // After this pair is popped, a lone 3 is left with no move, so the puzzle is lost.
            Board = "00000 00000 00003 00001 00001";
            TapCell(4, 4);

            // On a lost board the unbanked points drop to 0, the score stays 114, and the same
            // puzzle is reloaded with the countdown left at 100.
            Assert.Equal(0, Get<int>("m_points"));
            Assert.Equal(114, Get<int>("m_Score"));
            Assert.Equal(1, Get<int>("m_LevelCnt"));
            Assert.Equal(level, Get<int>("CurrLevel"));
            Assert.Equal(puzzle, Board);
            Assert.Equal(100, Get<int>("m_time"));
        }

        [Fact]
        public void CountdownRunningOutEndsGameAndKeepsOnlyHigherScore()
        {
            StartArcade();
            Set("HighScore", 40);
            Set("m_Score", 50);
            Set("m_time", 1);
            // With one second left, a single tick ends the game. A score above the stored high
            // score raises one "New High Score" box and replaces it.
            var boxes = Answer(() => Click("GameTimer_Tick"));

            Assert.True(Get<bool>("m_IsGameOver"));
            Assert.False(Get<MenuItem>("menuRestart").Enabled);
            Assert.StartsWith("New High Score", Assert.Single(boxes));
            Assert.Equal(50, Get<int>("HighScore"));
            Board = Sample;
            // After game over, taps no longer change the board.
            TapCell(2, 0);
            Assert.Equal(Sample, Board);

            Click("menuGameNewArcade_Click");
            // The timer is stopped so that only the explicit tick below can run.
            Get<Timer>("GameTimer").Enabled = false;
            Set("m_Score", 50);
            Set("m_time", 1);
            // A score equal to the high score shows no box and keeps the stored value.
            Assert.Empty(Answer(() => Click("GameTimer_Tick")));
            Assert.True(Get<bool>("m_IsGameOver"));
            Assert.Equal(50, Get<int>("HighScore"));
        }

        [Fact]
        public void RestartLevelReplaysPuzzleAndDropsUnbankedPoints()
        {
            StartArcade();
            int level = Get<int>("CurrLevel");
            string puzzle = Puzzle;
            Set("m_time", 100);
            Board = Sample;
            TapCell(2, 0);
            // Restart reloads the same puzzle and drops the 36 points not yet banked. It keeps the
            // remaining countdown and leaves the countdown running.
            Click("menuRestart_Click");

            Assert.Equal(puzzle, Board);
            Assert.Equal(level, Get<int>("CurrLevel"));
            Assert.Equal(0, Get<int>("m_points"));
            Assert.Equal("0", Get<Label>("lblPoints").Text);
            Assert.Equal(100, Get<int>("m_time"));
            Assert.True(Get<bool>("m_Timer"));
        }

        [Fact]
        public void DPadMovesCursorWithinBoardAndPlaysWithActionKey()
        {
            StartArcade();
            Board = Sample;
            Click("menuGameModePhone_Click");

            Assert.True(Get<MenuItem>("menuGameModePhone").Checked);
            Assert.False(Get<MenuItem>("menuGameModeTouch").Checked);
            Assert.Equal(Color.Black.ToArgb(), Get<Bitmap>("m_Bitmap").GetPixel(92, 92).ToArgb());
            // Key presses are passed in order.
            Key(Keys.Up, Keys.Up, Keys.Up, Keys.Left, Keys.Left, Keys.Left, Keys.Right, Keys.Right);
            Assert.Equal(new[] { 2, 0 }, new[] { Get<int>("m_CursorX"), Get<int>("m_CursorY") });
            // In phone mode grid taps are ignored.
            TapCell(2, 0);
            Assert.Equal(Sample, Board);
            // F23 acts as the action key and pops the group under the cursor.
            Key(Keys.F23);
            Assert.Equal(Popped, Board);
            // From (2,0), five Downs and three Rights would pass (4,4), so the cursor is held at
            // the bottom and right edges.
            Key(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Right, Keys.Right, Keys.Right);
            Assert.Equal(new[] { 4, 4 }, new[] { Get<int>("m_CursorX"), Get<int>("m_CursorY") });

            Click("menuGameModeTouch_Click");
            Assert.True(Get<MenuItem>("menuGameModeTouch").Checked);
            Assert.False(Get<MenuItem>("menuGameModePhone").Checked);
            TapCell(3, 1);
            // Touch taps work again: the pair at (3,1) adds 2 * 2 = 4 to the 36 already scored.
            Assert.Equal(40, Get<int>("m_points"));
        }

        [Fact]
        public void SoundOnAndOffSetChecksAndWhetherSoundsPlay()
        {
            StartArcade();
            Board = Sample;
            // A manager for resources that do not exist: each sound played fails into an error box.
            FieldInfo manager = typeof(frmMain).Assembly.GetType("com.quametec.fruitdrop.Properties.Resources")
                .GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            // The field is static, so it is reset to null in the finally block and later tests are
            // not left with the missing resources.
            manager.SetValue(null, new System.Resources.ResourceManager("None", typeof(frmMain).Assembly));
            try
            {
                Click("menuGameSoundOff_Click");
                Assert.False(Get<MenuItem>("menuGameSoundOn").Checked);
                Assert.True(Get<MenuItem>("menuGameSoundOff").Checked);
                // With sound off, popping shows no error box, so no sound was played.
                Assert.Empty(Answer(() => TapCell(2, 0)));
                Assert.Equal(Popped, Board);

                Click("menuGameSoundOn_Click");
                Assert.True(Get<MenuItem>("menuGameSoundOn").Checked);
                Assert.False(Get<MenuItem>("menuGameSoundOff").Checked);
                // With sound on, one pop plays one sound, which fails into exactly one box.
                Assert.Single(Answer(() => TapCell(3, 1)));
                Assert.Equal(40, Get<int>("m_points"));
            }
            finally
            {
                manager.SetValue(null, null);
            }
        }

        [Fact]
        public void HighScoreShowsScoreAndPuzzles()
        {
            Start();
            Set("HighScore", 77);
            Set("HighScorePuzzles", 3);
            // The box text holds both the score and the puzzle count.
            string box = Assert.Single(Answer(() => Click("menuGameHighScore_Click")));

            Assert.StartsWith("High Score", box);
            Assert.Contains("Score: 77", box);
            Assert.Contains("Puzzles Cleared: 3", box);
        }

        [Theory]
        [InlineData("menuGameHelp_Click", "Help", true)]
        [InlineData("menuGameAbout_Click", "About", false)]
        public void HelpAndAboutShowBoxAndLeaveCountdownAsItWas(string handler, string caption, bool counting)
        {
            Start();
            // The countdown flag is set both ways to show the box returns it to its earlier state.
            Set("m_Timer", counting);

            Assert.StartsWith(caption, Assert.Single(Answer(() => Click(handler))));
            Assert.Equal(counting, Get<bool>("m_Timer"));
        }

        [Fact]
        public void ExitSavesHighScoreForNextStartAndCancelKeepsPlaying()
        {
            StartArcade();
            Set("HighScore", 77);
            Set("HighScorePuzzles", 3);
            // Answering Cancel keeps the game running and the form open, and writes no file.
            Assert.StartsWith("Confirm", Assert.Single(Answer(() => Click("menuGameExit_Click"), DialogResult.Cancel)));
            Assert.False(Get<bool>("m_IsGameOver"));
            Assert.True(Form.Visible);
            Assert.False(File.Exists(HighScoreFile));

            // Answering with the default button exits and saves both values as two lines.
            Answer(() => Click("menuGameExit_Click"));
            Assert.Equal(new[] { "77", "3" }, File.ReadAllLines(HighScoreFile));
            Set("HighScore", 0);
            Set("HighScorePuzzles", 0);
            // Zeroing the fields first proves that Start reloads them from the saved file.
            Start();
            Assert.Equal(77, Get<int>("HighScore"));
            Assert.Equal(3, Get<int>("HighScorePuzzles"));
        }

        [Fact]
        public void NewArcadeDuringGameAsksAndCancelKeepsGame()
        {
            StartArcade();
            Board = Sample;

            // During a game a new arcade game first asks for confirmation; Cancel leaves the board
            // untouched.
            Assert.StartsWith("Confirm", Assert.Single(Answer(() => Click("menuGameNewArcade_Click"), DialogResult.Cancel)));
            Assert.Equal(Sample, Board);
            Assert.False(Get<bool>("m_IsGameOver"));
        }
    }
}
