/*
 * Runs a 5x5 tile-clearing puzzle in one form. A tap, or a D-pad select, flood-fills the group of
 * same-colored tiles under it and scores the group size squared. Tiles then drop into the gaps and
 * columns slide right over empty ones; once no two equal tiles touch, the next puzzle starts or
 * the current one is replayed. Puzzles come from a fixed table of 25 layouts, picked without
 * repeats until all are used, recolored by one of three permutations and animated onto the board.
 * All state lives in static fields shared by the drawing, input, timer and menu handlers, and
 * every frame is drawn into one bitmap shown by the game picture box. Arcade mode adds a countdown
 * bar, a score and a high score written to a text file when Exit is confirmed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.quametec.fruitdrop.Properties;

namespace FruitDrop
{
    /// <summary>
    /// Holds the whole game. The designer controls supply the tile images, menus and labels, and
    /// the methods below keep the board, score and timer in the static fields declared first.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        // Make the board 5x5
        public static readonly int BOARD_MAX_WIDTH = 5;
        /// <summary>
        /// Grid indices run 0..4 in each direction. Cursor clamping, the tap row test and the drop
        /// loops all rely on these bounds.
        /// </summary>
        public static readonly int BOARD_MAX_HEIGHT = 5;

        // Make each tile 46x46
        public static readonly int IMAGE_MAX_WIDTH = 46;
        /// <summary>
        /// Tile size in pixels. Tile (x, y) is drawn at (46x, 46y), and a tap at x = 100 falls in
        /// column 100 / 46 = 2.
        /// </summary>
        public static readonly int IMAGE_MAX_HEIGHT = 46;

        // Points won on the current level
        private static int m_points = 0;
        /// <summary>
        /// Square of the size of the last cleared group. A group of 4 gives 16, which is then added
        /// to m_points.
        /// </summary>
        private static int CurrPoints = 0;
        /// <summary>
        /// One-based puzzle number (1..25) last returned by GrabNextLevel, which reads it to avoid
        /// handing out the same puzzle twice in a row. Before the first game it is 0, so CurrLevel
        /// - 1 = -1 excludes nothing.
        /// </summary>
        private static int CurrLevel;

        // Board image and tile grid
        private static Bitmap m_Bitmap = new
            Bitmap(IMAGE_MAX_WIDTH * BOARD_MAX_WIDTH,
                    IMAGE_MAX_HEIGHT * BOARD_MAX_HEIGHT + 12);
        /// <summary>
        /// Indexed [column, row]. 0 is empty, 1..5 is a tile color, and 6..10 is a cleared tile of
        /// color value - 5 waiting to drop. Negative values exist only while AdjacencySearch is
        /// running.
        /// </summary>
        private static int[,] m_PuzzleGrid =
            new int[BOARD_MAX_WIDTH, BOARD_MAX_HEIGHT];

        // Game Timer
        private static bool m_Timer = false;

        // Smart Phone Mode
        private static bool m_SmartPhone = false;

        // How many levels cleared?
        private static int m_LevelCnt = 0;

        // Initialize number of colors to 5
        private static readonly int NUMBER_COLORS = 5;

        // High Score puzzles
        private static int HighScorePuzzles = 0;

        // High Score
        private static int HighScore = 0;

        // Keeps track of the # of each colors available
        private static int[] m_Color = new int[NUMBER_COLORS];

        // Holds the test grid
        private static int[,] m_TestGrid =
            new int[BOARD_MAX_WIDTH, BOARD_MAX_HEIGHT];

        // Score
        private static int m_Score = 0;

        // End of game flag
        private static bool m_IsGameOver = true;

        // Music Enabled?
        private static bool m_IsSoundOn = true;

        // Random Number Generator
        private static Random m_Random = new Random();

        // Finger Location
        private static int m_FingerX = 0;
        /// <summary>
        /// Pixel position of the last tap on the board, stored by ProcessTurn before the column and
        /// row are derived from it.
        /// </summary>
        private static int m_FingerY = 0;

        // Graphical Timer
        private static int m_time = 234;

        // Bool variable to check if the title screen is displayed
        private static bool m_isTitleScreen = true;

        // X and Y coordinates of the cursor
        private static int m_CursorX = 2;
        /// <summary>
        /// Cursor tile for D-pad play. OnKeyDown clamps it to 0..4, and InitializeLevel resets it
        /// to the center (2, 2). RenderGrid draws it only in D-pad mode.
        /// </summary>
        private static int m_CursorY = 2;

        // Game Mode
        private static bool m_GameMode = true;

        /// <summary>
        /// Number of layouts in m_Levels and length of m_ChosenLevels. GrabNextLevel picks indices
        /// 0..24 and returns them one-based.
        /// </summary>
        private static readonly int NUMBER_PUZZLES = 25;

        /// <summary>
        /// One flag per puzzle index: 1 once GrabNextLevel has handed that puzzle out, 0 otherwise.
        /// The flags are cleared only when all 25 are set, not when a new game starts, so puzzles
        /// do not repeat across games until the set is used up.
        /// </summary>
        private static int[] m_ChosenLevels =
            new int[NUMBER_PUZZLES];

        /// <summary>
        /// 25 layouts of 25 color values (1..5) each, stored back to back, so layout n starts at
        /// offset (n - 1) * 25. Within a layout the first five values fill column 0 from top to
        /// bottom, the next five fill column 1, and so on, because InitializeLevel fills [i, j]
        /// with j as the inner loop.
        /// </summary>
        private static int[] m_Levels = new int[] {
            4,3,3,2,2, 3,4,3,2,1, 1,1,2,2,3, 3,1,2,5,3, 4,4,1,5,5,
            1,3,1,2,1, 3,1,5,2,1, 4,5,4,4,3, 3,4,5,2,3, 3,4,2,2,2,
            5,1,2,5,2, 3,1,3,5,3, 4,4,3,4,1, 1,2,4,2,2, 5,1,3,2,3,
            2,3,2,5,4, 3,3,4,1,1, 2,1,3,4,4, 3,2,1,2,3, 5,4,1,4,1,
            4,3,5,1,1, 2,4,3,1,3, 1,2,1,4,5, 2,5,1,5,2, 2,3,1,3,4,
            5,4,3,3,2, 2,5,4,1,2, 3,2,5,1,4, 1,3,3,2,4, 1,1,3,2,4,
            5,5,3,3,5, 1,2,5,4,4, 4,1,4,1,2, 2,1,5,1,4, 5,5,2,2,5,
            2,5,2,1,1, 2,5,4,3,3, 1,1,3,2,3, 5,3,4,1,2, 3,1,5,1,1,
            1,2,1,3,5, 3,2,4,4,3, 3,4,5,1,1, 4,3,2,2,4, 1,3,1,4,5,
            4,4,3,3,2, 2,5,2,5,2, 1,2,5,4,3, 3,5,1,5,1, 4,1,1,3,4,
            5,1,4,4,1, 2,2,3,3,1, 2,1,1,2,3, 3,4,2,4,3, 4,2,3,3,5,
            1,5,3,3,4, 2,1,4,3,4, 4,2,2,1,1, 2,1,4,3,2, 1,5,2,2,3,
            4,2,2,5,4, 3,1,3,2,2, 5,1,5,3,5, 3,1,3,2,2, 4,2,2,5,4,
            1,3,5,3,1, 4,2,5,2,4, 5,5,1,5,5, 4,2,5,2,4, 1,3,5,3,1,
            3,5,1,2,4, 3,5,1,2,4, 1,2,3,4,5, 2,3,4,5,1, 2,3,4,5,1,
            3,2,1,5,1, 2,3,1,4,5, 4,4,5,3,3, 3,1,2,1,5, 1,3,2,5,1,
            1,5,3,5,1, 2,1,3,1,4, 3,2,1,2,4, 3,1,4,1,2, 1,5,4,5,1,
            5,1,2,1,5, 4,3,2,3,4, 1,4,5,4,1, 4,3,2,3,4, 5,1,2,1,5,
            4,1,3,3,2, 2,1,5,3,1, 1,2,4,3,4, 4,2,2,5,2, 2,3,3,2,5,
            5,2,2,4,5, 1,2,4,3,5, 1,3,2,1,3, 3,2,5,5,1, 5,4,3,2,1,
            3,2,1,1,4, 5,1,4,2,2, 1,3,3,4,4, 3,1,2,1,2, 3,1,3,1,5,
            2,1,2,3,4, 1,2,3,3,1, 4,4,3,2,4, 2,4,1,2,2, 3,3,2,1,1,
            3,2,1,2,3, 4,1,1,4,4, 4,3,4,3,3, 1,2,2,1,3, 3,1,2,1,1,
            3,3,4,2,2, 4,3,1,4,4, 1,1,4,1,4, 1,1,3,2,1, 2,3,1,2,2,
            4,3,3,1,2, 2,4,1,1,2, 3,2,1,4,2, 4,1,1,2,4, 2,3,3,2,2
        };

        /// <summary>
        /// Layout currently being played, after CreateNewLevel's color remap. InitializeLevel
        /// copies it onto the board, so a restart or a failed attempt replays exactly the same
        /// colors.
        /// </summary>
        private int[] temp_Level = new int[25];

        /// <summary>
        /// Draws the three-pixel frame of the D-pad cursor.
        /// </summary>
        private Pen blackPen = new Pen(Color.Black);
        /// <summary>
        /// Grey base of the timer bar, drawn under the shrinking blue part.
        /// </summary>
        private SolidBrush greyBrush = new SolidBrush(Color.Gray);
        /// <summary>
        /// White fill for the strip below the tiles and for the title screen background.
        /// </summary>
        private SolidBrush blankBrush = new SolidBrush(Color.White);
        /// <summary>
        /// The two blue shades paint the top and bottom four-pixel halves of the timer bar.
        /// </summary>
        private SolidBrush barBrush = new SolidBrush(Color.Blue);
        private SolidBrush barBrush2 = new SolidBrush(Color.MediumBlue);
        /// <summary>
        /// File name joined to applicationDirectory. The file holds the high score on its first
        /// line and the cleared-puzzle count on its second.
        /// </summary>
        private string highScoreFile = "highscore.bin";
        /// <summary>
        /// Folder of the running program with a trailing backslash. It is set in the constructor,
        /// before LoadHighScore builds a path from it during Load.
        /// </summary>
        private string applicationDirectory;

        /// <summary>
        /// Builds the controls first, then finds the folder of the executing assembly's first
        /// module so the high-score file sits next to the program.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            string assemblyPath = a.GetModules()[0].FullyQualifiedName;
            applicationDirectory = Path.GetDirectoryName(assemblyPath);
            // A root folder already ends with a backslash, and other folders get one added here,
            // so the file name can simply be appended without doubling the separator.
            if (!applicationDirectory.EndsWith("\\"))
            {
                applicationDirectory += "\\";
            }

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.PictureBox pbGameBox;
        private System.Windows.Forms.Label lblScoreLabel;
        private System.Windows.Forms.Label lblScoreValue;
        /// <summary>
        /// The hidden picture boxes pbZero..pbFive only hold the tile images that RenderGrid copies
        /// into the board bitmap for values 0..5.
        /// </summary>
        private System.Windows.Forms.PictureBox pbFour;
        private System.Windows.Forms.PictureBox pbTwo;
        private System.Windows.Forms.PictureBox pbZero;
        private System.Windows.Forms.PictureBox pbThree;
        private System.Windows.Forms.PictureBox pbOne;
        private System.Windows.Forms.MenuItem menuGame;
        private System.Windows.Forms.MenuItem menuGameNew;
        private System.Windows.Forms.Label lblLine;
        /// <summary>
        /// The Pop images show a cleared tile of the matching color and are drawn for values 6..10.
        /// </summary>
        private System.Windows.Forms.PictureBox PopFour;
        private System.Windows.Forms.PictureBox PopThree;
        private System.Windows.Forms.PictureBox PopOne;
        private System.Windows.Forms.PictureBox PopZero;
        private System.Windows.Forms.Label lblLevel;
        /// <summary>
        /// Ticks every 500 ms, as set in InitializeComponent. Each tick during arcade play shortens
        /// the bar by one pixel.
        /// </summary>
        private System.Windows.Forms.Timer GameTimer;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.MenuItem menuRestart;
        private System.Windows.Forms.MenuItem menuGameNewArcade;
        private System.Windows.Forms.MenuItem menuGameNewFreePlay;
        private System.Windows.Forms.MenuItem menuGameSound;
        private System.Windows.Forms.MenuItem menuGameSoundOn;
        private System.Windows.Forms.MenuItem menuGameSoundOff;
        private System.Windows.Forms.MenuItem menuGameHelp;
        private System.Windows.Forms.MenuItem menuGameAbout;
        private System.Windows.Forms.Label lblFreePlay;
        private System.Windows.Forms.MenuItem menuGameExit;
        private System.Windows.Forms.PictureBox PopTwo;
        private System.Windows.Forms.PictureBox pbFive;
        private System.Windows.Forms.PictureBox PopFive;
        private System.Windows.Forms.MenuItem menuGameMode;
        private System.Windows.Forms.MenuItem menuGameModeTouch;
        private System.Windows.Forms.MenuItem menuGameModePhone;
        private System.Windows.Forms.MenuItem menuGameHighScore;
        /// <summary>
        /// Title-screen button images. They stay hidden: DrawMenu paints copies into the bitmap,
        /// and ProcessTurn hit-tests those copies by coordinates.
        /// </summary>
        private System.Windows.Forms.PictureBox pbFreePlay;
        private System.Windows.Forms.PictureBox pbNormal;

        /// <summary>
        /// Runs once when the form loads: start-up sound, then the stored high score, then the
        /// title buttons. Play itself begins only from a title tap or a New menu item.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {

            // Check for sound
            InitializeSound();

            // Load High Score
            LoadHighScore();

            // Draw Title Screen
            DrawMenu();
        }

        /// <summary>
        /// Plays the Quiet resource at start-up when sound is on. Any exception from building or
        /// playing it is shown in a message box, and loading then continues.
        /// </summary>
        private void InitializeSound()
        {

            // Check to see if should started off with sound
            if (m_IsSoundOn)
            {
                try
                {
                    Sound aSound = new
                        Sound(Resources.Quiet);
                    aSound.Play();

                }
                catch (Exception ex)
                {

                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Copies puzzle Level (one-based, 1..25) from m_Levels into temp_Level. The colors are
        /// either kept or put through one of two fixed swaps, chosen at random.
        /// </summary>
        private void CreateNewLevel(int Level)
        {
            int i;
            // Example: Level 3 starts at (3 - 1) * 25 = 50 and reads m_Levels[50] through
            // m_Levels[74].
            int start = (Level - 1) * 25;
            // Random.Next(0, 3) returns 0, 1 or 2. Both remaps are one-to-one on 1..5, so every
            // group keeps its shape and size and the way to clear the layout is unchanged; only
            // the image each group shows differs.
            int opt = m_Random.Next(0, 3);
            switch (opt)
            {
                case 0:         // No change
                    for (i = 0; i < BOARD_MAX_WIDTH * BOARD_MAX_HEIGHT; i++)
                    {
                        temp_Level[i] = m_Levels[start++];
                    }
                    break;
                case 1:         // Remap colors 1->5, 2->4, 3->1, 4->3, 5->2
                    for (i = 0; i < BOARD_MAX_WIDTH * BOARD_MAX_HEIGHT; i++)
                    {
                        int temp = m_Levels[start++];
                        switch (temp)
                        {
                            case 1:
                                temp_Level[i] = 5;
                                break;
                            case 2:
                                temp_Level[i] = 4;
                                break;
                            case 3:
                                temp_Level[i] = 1;
                                break;
                            case 4:
                                temp_Level[i] = 3;
                                break;
                            case 5:
                                temp_Level[i] = 2;
                                break;
                        }
                    }
                    break;
                case 2:         // Remap colors 1->2, 2->3, 3->1, 4->5, 5->4
                    for (i = 0; i < BOARD_MAX_WIDTH * BOARD_MAX_HEIGHT; i++)
                    {
                        int temp = m_Levels[start++];
                        switch (temp)
                        {
                            case 1:
                                temp_Level[i] = 2;
                                break;
                            case 2:
                                temp_Level[i] = 3;
                                break;
                            case 3:
                                temp_Level[i] = 1;
                                break;
                            case 4:
                                temp_Level[i] = 5;
                                break;
                            case 5:
                                temp_Level[i] = 4;
                                break;
                        }
                    }
                    break;
            }


        }

        /// <summary>
        /// Animates temp_Level onto the board, which CreateNewLevel must have written first. That
        /// is why InitializeGame and CheckLevelEnd call GrabNextLevel before this, and why Restart
        /// brings back the same colors. New is disabled for the whole animation because the
        /// DoEvents calls below let menu clicks run part-way through it.
        /// </summary>
        private void InitializeLevel(int Level)
        {

            // Disable New Menu
            menuGameNew.Enabled = false;

            // If game over don't do anything
            if (!m_IsGameOver)
            {

                // Place the cursor in the middle
                m_CursorX = 2;
                m_CursorY = 2;

                // If game mode erase the level text and reset value
                if (m_GameMode)
                {

                    // Turn Timer Off
                    m_Timer = false;

                    // Reset Points
                    m_points = 0;
                    // The attempt's points start over. m_Score keeps what earlier levels have
                    // banked.
                    lblPoints.Text = m_points.ToString();

                }

                // Emptying the board and pausing 200 ms makes the old layout vanish before the new
                // one fills in.
                for (int i = 0; i < BOARD_MAX_WIDTH; i++)
                {
                    for (int j = 0; j < BOARD_MAX_HEIGHT; j++)
                    {
                        m_PuzzleGrid[i, j] = 0;
                    }
                }

                // Draw the emptied grid
                RenderGrid();

                // pause for effect
                Application.DoEvents();
                // Everything here runs on the UI thread, so DoEvents lets pending paint and input
                // messages run before the thread sleeps.
                System.Threading.Thread.Sleep(200);

                // Show the number of cleared levels
                lblLevel.Text = m_LevelCnt.ToString() + " Cleared";

                // Draw second level
                int ctr = 0;

                // Fill in the level tile by tile
                for (int i = 0; i < BOARD_MAX_WIDTH; i++)
                {
                    for (int j = 0; j < BOARD_MAX_HEIGHT; j++)
                    {
                        // ctr walks temp_Level in order while i (the column) is the outer loop, so
                        // each group of five entries becomes one column, top to bottom.
                        m_PuzzleGrid[i, j] = temp_Level[ctr++];
                        // Only non-empty tiles play the slide sound. Every cell, empty or not,
                        // still costs a 50 ms pause, so a fill takes at least 25 x 50 = 1.25 s.
                        if ((m_IsSoundOn) && (m_PuzzleGrid[i, j] != 0))
                        {

                            try
                            {
                                Sound aSound = new
                                    Sound(Resources.Slide);

                                aSound.Play();

                            }
                            catch (Exception ex)
                            {

                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }

                        }
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        RenderGrid();
                    }

                }

                // If game mode start the timer back up
                if (m_GameMode)
                {

                    // Turn Timer Back On Again
                    m_Timer = true;
                }
            }

            // Enable New Menu
            menuGameNew.Enabled = true;

        }

        /// <summary>
        /// Starts a game in whatever mode m_GameMode already holds. Title taps and the Arcade and
        /// FreePlay items set it first, and the plain New item keeps the last one. Per-game
        /// counters are reset, the title labels are swapped for the play labels, and the first
        /// puzzle is picked and animated in. In arcade mode the countdown then starts.
        /// </summary>
        private void InitializeGame()
        {

            // Turn title screen off
            pbTitle.Visible = false;

            // Game is playable
            m_IsGameOver = false;
            m_isTitleScreen = false;

            // Turn Off Title Screen Labels
            pbNormal.Visible = false;
            pbFreePlay.Visible = false;

            // Reset Points
            m_points = 0;

            // Reset Levels
            m_LevelCnt = 0;

            if (m_GameMode)
            {

                lblPoints.Visible = true;
                lblFreePlay.Visible = false;
                lblPoints.Text = m_points.ToString();
                lblScoreLabel.Visible = true;
                lblScoreValue.Visible = true;
                lblLevel.Visible = true;
                m_Score = 0;
                // 234 is both the number of ticks left and the bar width in pixels. At one tick
                // per 500 ms that is 117 seconds per level.
                m_time = 234;             // Initialize the timer
            }
            else
            {
                // Free play leaves m_Score untouched. The timer bar is not drawn, and
                // GameTimer_Tick does nothing, while m_GameMode is false.
                lblFreePlay.Visible = true;
                lblPoints.Visible = false;
                lblScoreLabel.Visible = false;
                lblScoreValue.Visible = false;
                lblLevel.Visible = false;
            }

            // Get a new level
            CurrLevel = GrabNextLevel();

            // In free play this label is hidden, so the value written here is not seen.
            lblScoreValue.Text = m_Score.ToString();

            // Set Game Box Size And Center
            pbGameBox.Width = IMAGE_MAX_WIDTH * BOARD_MAX_WIDTH;
            // The box matches the bitmap: 46 x 5 = 230 wide and 230 + 12 = 242 high, the extra 12
            // rows holding the timer strip.
            pbGameBox.Height = IMAGE_MAX_HEIGHT * BOARD_MAX_HEIGHT + 12;
            // Centers the box horizontally; on a 240-pixel-wide form this gives (240 - 230) / 2 =
            // 5.
            pbGameBox.Left = (this.Width - pbGameBox.Width) / 2;

            // InitializeLevel skips the fill when m_IsGameOver is true, so the flag must already
            // be cleared, as above.
            InitializeLevel(CurrLevel);

            // Redraw Grid
            RenderGrid();

            // Start Time
            if (m_GameMode)
            {
                m_Timer = true;
                // GameTimer is only switched on here. After this, m_Timer alone pauses and resumes
                // the countdown.
                GameTimer.Enabled = true;
            }

            // Enable Restart Menu
            menuRestart.Enabled = true;
            // The Restart item starts out disabled with empty text. It gets its caption on the
            // first game, and DoGameOver disables it again.
            menuRestart.Text = "Restart Level";


        }

        /// <summary>
        /// Returns a random color index 0..4, each index at most five times until InitializeGrid
        /// zeroes m_Color. A rejected pick still raises its counter. Once every index has been
        /// returned five times no pick can pass the test, so callers must stop at 25 calls per
        /// reset.
        /// </summary>
        public int ReturnColor()
        {
            int temp;
            do
            {
                temp = m_Random.Next(0, NUMBER_COLORS);
                m_Color[temp]++;
            } while (m_Color[temp] > 5);
            return temp;
        }

        /// <summary>
        /// Fills the board with random colors and redraws it. m_Color is zeroed first so
        /// ReturnColor's five-per-color limit starts over.
        /// </summary>
        public void InitializeGrid()
        {

            // Initialize Available Colors
            for (int i = 0; i < NUMBER_COLORS; i++)
            {
                m_Color[i] = 0;
            }

            for (int i = 0; i < BOARD_MAX_WIDTH; i++)
            {
                for (int j = 0; j < BOARD_MAX_HEIGHT; j++)
                {
                    // Random.Next(1, 5) excludes its upper bound, so only colors 1..4 appear here.
                    m_PuzzleGrid[i, j] = m_Random.Next(1, 5);
                }
            }
            RenderGrid();

        }

        /// <summary>
        /// Redraws every tile into the shared m_Bitmap, then the D-pad cursor, then the strip below
        /// the board. The bitmap is 230 x 242, so anything drawn past its edges is clipped, such as
        /// the 234-pixel-wide strip. A value outside 0..10 matches no case and keeps whatever
        /// pixels were already there.
        /// </summary>
        private void RenderGrid()
        {

            // Assign Top Bitmap
            pbGameBox.Image = m_Bitmap;

            Image theImage = pbGameBox.Image;
            using (Graphics g = Graphics.FromImage(theImage))
            {
                for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                {
                    for (int x = 0; x < BOARD_MAX_WIDTH; x++)
                    {
                        switch (m_PuzzleGrid[x, y])
                        {
                            case 0:
                                g.DrawImage(pbZero.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 1:
                                g.DrawImage(pbOne.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 2:
                                g.DrawImage(pbTwo.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 3:
                                g.DrawImage(pbThree.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 4:
                                g.DrawImage(pbFour.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 5:
                                g.DrawImage(pbFive.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 6:
                                g.DrawImage(PopOne.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 7:
                                g.DrawImage(PopTwo.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 8:
                                g.DrawImage(PopThree.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 9:
                                g.DrawImage(PopFour.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                            case 10:
                                g.DrawImage(PopFive.Image, new Rectangle(x * IMAGE_MAX_WIDTH, y * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), new Rectangle(0, 0, IMAGE_MAX_WIDTH, IMAGE_MAX_HEIGHT), GraphicsUnit.Pixel);
                                break;
                        }
                    }
                }

                // If smartphone mode draw the cursor
                if (m_SmartPhone)
                {
                    // Three nested one-pixel rectangles, each inset one pixel further, form a
                    // three-pixel frame inside the cursor tile. A rectangle of width 45 covers
                    // pixels 0..45 of the 46-pixel tile.
                    g.DrawRectangle(blackPen, m_CursorX * IMAGE_MAX_WIDTH, m_CursorY * IMAGE_MAX_HEIGHT, IMAGE_MAX_WIDTH - 1, IMAGE_MAX_HEIGHT - 1);
                    g.DrawRectangle(blackPen, m_CursorX * IMAGE_MAX_WIDTH + 1, m_CursorY * IMAGE_MAX_HEIGHT + 1, IMAGE_MAX_WIDTH - 3, IMAGE_MAX_HEIGHT - 3);
                    g.DrawRectangle(blackPen, m_CursorX * IMAGE_MAX_WIDTH + 2, m_CursorY * IMAGE_MAX_HEIGHT + 2, IMAGE_MAX_WIDTH - 5, IMAGE_MAX_HEIGHT - 5);
                }
                // Rows 230..241 lie below the five tile rows (5 x 46 = 230). Blanking them first
                // erases the previous bar, so in free play the strip stays white.
                g.FillRectangle(blankBrush, 0, 230, 234, 12);

                // only show the timer if the game mode is enabled
                if (m_GameMode)
                {

                    // Draw the Grey Timer
                    g.FillRectangle(greyBrush, 0, 234, 234, 8);

                    // Draw the graphical timer
                    if (m_time > 0)
                    {
                        // The blue part is m_time pixels wide over the 234-wide grey base, split
                        // into rows 234..237 and 238..241. At m_time = 117, half the bar remains.
                        g.FillRectangle(barBrush, 0, 234, m_time, 4);
                        g.FillRectangle(barBrush2, 0, 238, m_time, 4);
                    }
                }

            }


        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            pbGameBox.Image = m_Bitmap;

            Image theImage = pbGameBox.Image;
            Graphics g = Graphics.FromImage(theImage);

        }

        /// <summary>
        /// Writes text over the current board image without redrawing the tiles, so the final
        /// position stays visible behind it. The next RenderGrid call erases the text.
        /// </summary>
        private void DrawGameOver()
        {

            Image theImage = pbGameBox.Image;
            using (Graphics g = Graphics.FromImage(theImage))
            using (Font font = new Font("Verdana", 30, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                g.DrawString("Game Over", font, brush, 3, 90);
            }
        }

        /// <summary>
        /// Overlay drawn the same way as DrawGameOver. CheckLevelEnd leaves it up for 600 ms before
        /// the next layout is animated in.
        /// </summary>
        private void DisplayClear()
        {

            Image theImage = pbGameBox.Image;
            using (Graphics g = Graphics.FromImage(theImage))
            using (Font font = new Font("Verdana", 36, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Goldenrod))
            {
                g.DrawString("Cleared!", font, brush, 15, 85);
            }
        }

        /// <summary>
        /// Overlay shown when the board still has tiles but no moves. CheckLevelEnd holds it for
        /// 600 ms, then replays the same layout.
        /// </summary>
        private void DisplayAgain()
        {

            Image theImage = pbGameBox.Image;
            using (Graphics g = Graphics.FromImage(theImage))
            using (Font font = new Font("Verdana", 30, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                g.DrawString("Try Again!", font, brush, 14, 86);
            }
        }

        private void SetupDrop()
        {
            for (int x = 0; x < BOARD_MAX_WIDTH; x++)
            {
                for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                {
                    if (m_TestGrid[x, y] != 0)
                    {
                        m_PuzzleGrid[x, y] = m_PuzzleGrid[x, y];
                    }
                }
            }
        }

        /// <summary>
        /// Removes cleared tiles (values above NUMBER_COLORS) column by column. Everything above
        /// each one shifts down a row and an empty cell enters at the top, with a redraw after
        /// every shift so the fall is animated. Rows are scanned from the bottom (4) up to 1, and
        /// the while loop repeats at the same row because the tile shifted in may also be cleared.
        /// </summary>
        private void PerformDrop()
        {
            for (int y = BOARD_MAX_HEIGHT - 1; y > 0; y--)
            {

                for (int x = 0; x < BOARD_MAX_WIDTH; x++)
                {
                    // Each shift feeds a 0 in at the top, so this ends after at most y + 1 shifts.
                    // Example: column x holds 3, 7, 7, 2, 1 from top to bottom. At y = 2 the 7 is
                    // replaced by the 7 above it, then by the 3, leaving 0, 0, 3, 2, 1.
                    while (m_PuzzleGrid[x, y] > NUMBER_COLORS)
                    {
                        for (int deck = y; deck >= 0; deck--)
                        {
                            if (deck > 0)
                            {
                                m_PuzzleGrid[x, deck] = m_PuzzleGrid[x, deck - 1];
                            }
                            else
                            {
                                m_PuzzleGrid[x, deck] = 0;
                            }
                        }

                        RenderGrid();

                    }

                }

                // Post cleanup
                for (int x = 0; x < BOARD_MAX_WIDTH; x++)
                {
                    // Row 0 is never reached by the row loop above. A cleared tile in the top row
                    // has nothing above it to fall, so it is simply emptied here.
                    if (m_PuzzleGrid[x, 0] > NUMBER_COLORS)
                    {
                        m_PuzzleGrid[x, 0] = 0;
                    }

                }
            }

            // Clear Check Grid
            ClearCheckGrid();

        }

        /// <summary>
        /// Zeroes m_TestGrid. PerformDrop calls it once the drop is done.
        /// </summary>
        private void ClearCheckGrid()
        {
            for (int i = 0; i < BOARD_MAX_WIDTH; i++)
            {
                for (int j = 0; j < BOARD_MAX_HEIGHT; j++)
                {
                    m_TestGrid[i, j] = 0;
                }
            }
        }

        /// <summary>
        /// Counts occupied cells (value above 0). CheckLevelEnd treats 0 as a cleared board and
        /// anything more as a failed attempt.
        /// </summary>
        private int CheckForTiles()
        {
            int ctr = 0;

            for (int i = 0; i < BOARD_MAX_WIDTH; i++)
            {
                for (int j = 0; j < BOARD_MAX_HEIGHT; j++)
                {
                    if (m_PuzzleGrid[i, j] > 0)
                    {
                        ctr++;
                    }
                }
            }
            return ctr;
        }

        /// <summary>
        /// Called after every successful clear. If some pair of equal colors still touches, nothing
        /// happens and play continues. Otherwise the attempt is over. Leftover tiles mean the same
        /// layout is replayed with the points reset. An empty board banks the points, counts the
        /// level and loads a new puzzle with a full timer. Both paths end by animating temp_Level
        /// in.
        /// </summary>
        private void CheckLevelEnd()
        {

            // The level continues if any single adjacent pair of one color exists in a row or a
            // column. It ends only when both scans fail.
            if ((!CheckForHorizontalMoves()) && (!CheckForVerticalMoves()))
            {

                // Kill The Timer
                m_Timer = false;

                int x_left;
                bool tempGameMode;

                x_left = CheckForTiles();

                if (x_left > 0)
                {

                    if (m_GameMode)
                    {
                        m_points = 0;
                        lblPoints.Text = m_points.ToString();
                    }

                    // Display Again Message without timer info
                    tempGameMode = m_GameMode;
                    m_GameMode = false;
                    DisplayAgain();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(600);
                    // The mode is restored before InitializeLevel runs, because InitializeLevel
                    // reads it to reset the points and restart the timer.
                    m_GameMode = tempGameMode;
                }
                else
                {

                    DisplayClear();

                    // Play sound
                    if (m_IsSoundOn)
                    {
                        try
                        {
                            Sound aSound = new
                                Sound(Resources.Clear);
                            aSound.Play();

                        }
                        catch (Exception ex)
                        {

                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }

                    }

                    Application.DoEvents();
                    System.Threading.Thread.Sleep(600);

                    // Only make these adjustments if the game mode is active
                    if (m_GameMode)
                    {

                        // Bank the points
                        m_Score += m_points;
                        // Banking moves the level's points into m_Score. Only the label is cleared
                        // here; m_points itself is zeroed by InitializeLevel below.
                        lblPoints.Text = "0";
                        lblScoreValue.Text = m_Score.ToString();

                    }

                    // Go To Next Level
                    CurrLevel = GrabNextLevel();
                    // Counts cleared puzzles only. InitializeLevel shows it as "N Cleared", and
                    // DoGameOver stores it as HighScorePuzzles on a new high score.
                    m_LevelCnt++;

                    // Reset Timer Back To Full
                    m_time = 234;

                }

                // Initialize the level
                InitializeLevel(CurrLevel);

                // Redraw grid
                RenderGrid();

                // Turn the game timer back on
                m_Timer = true;

            }
        }

        /// <summary>
        /// Ends an arcade game when the bar runs out. It stops the countdown and marks the game
        /// over so taps and D-pad input are ignored. It then overlays the message, records a new
        /// high score if m_Score beats the stored one, and plays a fanfare or the time-up sound. A
        /// new record stays in memory until SaveHighScore runs from the Exit item.
        /// </summary>
        private void DoGameOver()
        {


            bool newHighScore = false;

            // Shut timer down
            m_Timer = false;

            // Game Over
            m_IsGameOver = true;

            DrawGameOver();

            // Check for New High Score
            if ((m_Score > HighScore) && (m_GameMode))
            {
                // A tie does not count: the score must be strictly higher than HighScore, and only
                // arcade games qualify.
                newHighScore = true;
                HighScore = m_Score;
                HighScorePuzzles = m_LevelCnt;
            }

            // Sound
            if (m_IsSoundOn)
            {
                try
                {
                    Sound aSound;
                    if (newHighScore)
                    {
                        aSound = new
                            Sound(Resources.tada);

                    }
                    else
                    {
                        aSound = new
                            Sound(Resources.Timesup);
                    }

                    aSound.Play();

                }
                catch (Exception ex)
                {

                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }


            // Announce new high score
            if (newHighScore)
            {
                System.Windows.Forms.MessageBox.Show("You have a new high score!", "New High Score");
            }

            // Disable Restart Menu
            menuRestart.Enabled = false;

        }

        /// <summary>
        /// Reports whether any row holds two side-by-side tiles of the same color. For each color
        /// the run counter resets on any other value, so 1, 2, 1 has no pair but 2, 1, 1 does.
        /// Empty cells never match because colors start at 1.
        /// </summary>
        private bool CheckForHorizontalMoves()
        {
            bool temp = false;

            for (int i = 1; i <= NUMBER_COLORS; i++)
            {
                for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                {
                    int ctr = 0;
                    for (int x = 0; x < BOARD_MAX_WIDTH; x++)
                    {
                        if (m_PuzzleGrid[x, y] == i)
                        {
                            ctr++;
                        }
                        else
                        {
                            ctr = 0;
                        }
                        if (ctr > 1)
                        {
                            temp = true;
                        }
                    }
                }
            }

            return temp;
        }

        /// <summary>
        /// Column counterpart of CheckForHorizontalMoves, running down each column from top to
        /// bottom.
        /// </summary>
        private bool CheckForVerticalMoves()
        {
            bool temp = false;

            for (int i = 1; i <= NUMBER_COLORS; i++)
            {
                for (int x = 0; x < BOARD_MAX_WIDTH; x++)
                {
                    int ctr = 0;
                    for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                    {
                        if (m_PuzzleGrid[x, y] == i)
                        {
                            ctr++;
                        }
                        else
                        {
                            ctr = 0;
                        }

                        if (ctr > 1)
                        {
                            temp = true;
                        }
                    }
                }
            }

            return temp;
        }

        /// <summary>
        /// Closes gaps left by empty columns. The columns to the left of a gap slide one step right
        /// and column 0 is emptied, so tiles gather at the right edge. outer scans leftwards from
        /// column 4, and ctr counts columns removed. That many leftmost columns are then known to
        /// be empty, so the scan stops when outer reaches ctr.
        /// </summary>
        private void RemoveZeroColumns(int[,] tGrid)
        {

            int outer = BOARD_MAX_WIDTH - 1;
            int x_count = 0;
            int ctr = 0;

            while (outer > ctr)
            {
                for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                {

                    if (tGrid[
                        outer, y] > 0)
                    {
                        x_count++;
                    }
                }

                if (x_count > 0)
                {
                    outer--;
                    x_count = 0;
                }
                else
                {
                    // outer is not decremented after a shift, so the column just moved into it is
                    // checked again; this handles runs of empty columns. Example: with columns A,
                    // 0, B, C, D (x = 0..4), outer passes D, C and B and finds column 1 empty. It
                    // copies A into column 1 and empties column 0, then stops at outer = ctr = 1,
                    // leaving 0, A, B, C, D.
                    for (int exchange = outer; exchange > 0; exchange--)
                    {
                        for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                        {
                            tGrid[
                               exchange, y] = tGrid[
                               exchange - 1, y];
                        }
                    }

                    for (int y = 0; y < BOARD_MAX_HEIGHT; y++)
                    {
                        tGrid[
                           0, y] = 0;
                    }
                    ctr++;
                }
            }

        }

        /// <summary>
        /// Clears the group of same-colored tiles connected to the given cell through up, right,
        /// down and left neighbors, scores it, then runs the drop, the column slide and the
        /// level-end check, in that order. Columns must be emptied by the drop before
        /// RemoveZeroColumns can see them as empty. A group of one tile is left as it was and
        /// scores nothing. The flood fill keeps no separate visited set: progress is stored in the
        /// board values themselves.
        /// </summary>
        private void AdjacencySearch(int tPositionX, int tPositionY)
        {

            Stack<Point> ptStack = new Stack<Point>();
            Point pt = new Point();
            int matches = 0;

            // Seed Values
            int this_x = tPositionX;
            int this_y = tPositionY;
            // Any positive value starts a search. An empty cell (0) does nothing.
            int this_dig = m_PuzzleGrid[tPositionX, tPositionY];

            if (this_dig > 0)
            {

                // Mark the seed value as visited
                m_PuzzleGrid[this_x, this_y] = -m_PuzzleGrid[this_x, this_y];

                // Save seed point
                pt.X = this_x;
                pt.Y = this_y;
                ptStack.Push(pt);

                while (ptStack.Count > 0)
                {

                    Point TestPT = ptStack.Peek();
                    int Valu_Test = m_PuzzleGrid[TestPT.X, TestPT.Y];

                    // The top cell's value records which neighbor to try next. -d means none has
                    // been tried yet, and each visit subtracts 10 and tries the next direction:
                    // up, right, down, left. For d = 3 the values run -3, -13, -23, -33, -43, each
                    // falling in the next band tested here.
                    if (Valu_Test > -10)
                    {

                        // Popping and pushing back the same point leaves the stack as it was; only
                        // the stored value moves to the next band.
                        Point ptest = ptStack.Pop();
                        m_PuzzleGrid[ptest.X, ptest.Y] =
                            m_PuzzleGrid[ptest.X, ptest.Y] - 10;
                        ptStack.Push(ptest);

                        // IF DIG IN THE RIGHT SPOT DO NEW DIG
                        if (ptest.Y > 0)
                        {
                            if (m_PuzzleGrid[ptest.X, ptest.Y - 1]
                                                   == this_dig)
                            {
                                // matches counts every neighbor taken into the group. The seed is
                                // added once at the end, so matches equals the group size.
                                matches++;
                                m_PuzzleGrid[ptest.X, ptest.Y - 1]
                                    = -m_PuzzleGrid[ptest.X, ptest.Y - 1];
                                ptStack.Push(new Point(ptest.X,
                                                        ptest.Y - 1));
                            }
                        }
                    }
                    else if (Valu_Test > -20)
                    {
                        Point ptest = ptStack.Pop();
                        m_PuzzleGrid[ptest.X, ptest.Y] =
                            m_PuzzleGrid[ptest.X, ptest.Y] - 10;
                        ptStack.Push(ptest);

                        // IF DIG IN THE RIGHT SPOT DO NEW DIG
                        if (ptest.X < BOARD_MAX_WIDTH - 1)
                        {
                            if (m_PuzzleGrid[ptest.X + 1, ptest.Y]
                                                   == this_dig)
                            {
                                matches++;
                                m_PuzzleGrid[ptest.X + 1, ptest.Y]
                                    = -m_PuzzleGrid[ptest.X + 1, ptest.Y];
                                ptStack.Push(new Point(ptest.X + 1,
                                                        ptest.Y));
                            }
                        }
                    }
                    else if (Valu_Test > -30)
                    {
                        Point ptest = ptStack.Pop();
                        m_PuzzleGrid[ptest.X, ptest.Y] =
                            m_PuzzleGrid[ptest.X, ptest.Y] - 10;
                        ptStack.Push(ptest);

                        // IF DIG IN THE RIGHT SPOT DO NEW DIG
                        if (ptest.Y < BOARD_MAX_HEIGHT - 1)
                        {
                            if (m_PuzzleGrid[ptest.X, ptest.Y + 1]
                                                             == this_dig)
                            {
                                matches++;
                                m_PuzzleGrid[ptest.X, ptest.Y + 1]
                                     = -m_PuzzleGrid[ptest.X, ptest.Y + 1];
                                ptStack.Push(new Point(ptest.X,
                                                        ptest.Y + 1));
                            }
                        }
                    }
                    else if (Valu_Test > -40)
                    {
                        Point ptest = ptStack.Pop();
                        m_PuzzleGrid[ptest.X, ptest.Y] =
                            m_PuzzleGrid[ptest.X, ptest.Y] - 10;
                        ptStack.Push(ptest);

                        // IF DIG IN THE RIGHT SPOT DO NEW DIG
                        if (ptest.X > 0)
                        {
                            if (m_PuzzleGrid[ptest.X - 1, ptest.Y]
                                                   == this_dig)
                            {
                                matches++;
                                m_PuzzleGrid[ptest.X - 1, ptest.Y]
                                    = -m_PuzzleGrid[ptest.X - 1, ptest.Y];
                                ptStack.Push(new Point(ptest.X - 1,
                                                        ptest.Y));
                            }
                        }
                    }
                    else if (Valu_Test > -50)
                    {
                        // Mark as permanent
                        Point ptest = ptStack.Pop();

                        // check to see if more are in the stack
                        if (ptStack.Count > 0)
                        {
                            // A finished cell holds -d - 40, so -(value + 40) + 5 gives d + 5, the
                            // cleared form of color d. For d = 3: -(-43 + 40) + 5 = 8.
                            m_PuzzleGrid[ptest.X, ptest.Y] =
                            -(m_PuzzleGrid[ptest.X, ptest.Y] + 40) + NUMBER_COLORS;
                        }
                        else if ((ptStack.Count == 0) && (matches == 0))
                        {
                            // The last cell popped is always the seed, which sits at the bottom of
                            // the stack. If nothing matched, its color is restored and the tap has
                            // no effect.
                            m_PuzzleGrid[ptest.X, ptest.Y] = this_dig;
                        }
                        else
                        {
                            // The seed of a real group: it is counted and marked cleared like the
                            // rest of the group.
                            matches++;
                            m_PuzzleGrid[ptest.X, ptest.Y] =
                            -(m_PuzzleGrid[ptest.X, ptest.Y] + 40) + NUMBER_COLORS;
                        }
                    }
                }

                // Do operations
                if (matches > 0)
                {
                    // Points are the group size squared, so one group of 4 earns 16 while two
                    // groups of 2 earn 8.
                    CurrPoints = Convert.ToInt32(Math.Pow(matches, 2));

                    // m_points grows in both modes, but only arcade mode shows it and banks it in
                    // CheckLevelEnd.
                    m_points += CurrPoints;

                    if (m_GameMode)
                    {
                        lblPoints.Text = m_points.ToString();
                    }
                    // The cleared images are shown for a moment before the tiles fall.
                    RenderGrid();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(40);

                    // Play tone
                    if (m_IsSoundOn)
                    {
                        try
                        {
                            Sound aSound = new
                                Sound(Resources.Pop);

                            aSound.Play();

                        }
                        catch (Exception ex)
                        {

                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        // Without sound, the pause before the drop is 100 ms longer.
                        System.Threading.Thread.Sleep(100);
                    }

                    // Setup Drop
                    SetupDrop();

                    // Peform Drop
                    PerformDrop();

                    // Re Render Grid
                    RenderGrid();

                    // Test for empty columns
                    RemoveZeroColumns(m_PuzzleGrid);

                    // Re Render Grid
                    RenderGrid();

                    // Check for level end
                    CheckLevelEnd();

                }
            }

        }



        /// <summary>
        /// Taps act only in touch mode. In D-pad mode, F23 in OnKeyDown selects instead.
        /// </summary>
        private void pbGameBox_Click(object sender, System.EventArgs e)
        {
            if (!m_SmartPhone)
            {
                ProcessTurn();
            }
        }

        /// <summary>
        /// Clears the group under the D-pad cursor; ignored once the game is over.
        /// </summary>
        private void ProcessTurnDPAD()
        {
            if (!m_IsGameOver)
            {
                AdjacencySearch(m_CursorX, m_CursorY);
            }
        }

        /// <summary>
        /// Turns a tap into a board cell during play, or into a mode choice on the title screen.
        /// The position is the global mouse position at the time of the click, converted to
        /// picture-box coordinates.
        /// </summary>
        private void ProcessTurn()
        {
            if (!m_IsGameOver)
            {

                // Determine MouseXY
                Point gMouse = pbGameBox.PointToClient(Control.MousePosition);

                // Determine Square
                int BoxX = gMouse.X / IMAGE_MAX_WIDTH;
                // Integer division maps pixels to cells: a tap at (100, 150) is column 2, row 3.
                // Rows 5 and beyond are the timer strip and are dropped by the test below.
                int BoxY = gMouse.Y / IMAGE_MAX_HEIGHT;

                // Set Coordinates
                m_FingerX = gMouse.X;
                m_FingerY = gMouse.Y;

                // Ignore taps below the board
                if (BoxY <= BOARD_MAX_HEIGHT - 1)
                {

                    AdjacencySearch(BoxX, BoxY);
                }
            }
            else
            {

                // Check for start Arcade play
                if (m_isTitleScreen)
                {

                    // Determine MouseXY
                    Point gMouse = pbGameBox.PointToClient(Control.MousePosition);

                    // set screen coordinates
                    int screenX = gMouse.X;
                    int screenY = gMouse.Y;
                    // The hit areas match the buttons DrawMenu paints: x from 67 to 172 (67 +
                    // 105), with y 128..163 for arcade and 189..224 for free play. After a game
                    // over m_isTitleScreen stays false, so taps do nothing until a New menu item
                    // starts a game.
                    if ((screenX >= 67) && (screenX <= 172))
                    {
                        if ((screenY >= 128) && (screenY <= 163))
                        {
                            m_GameMode = true;
                            InitializeGame();
                        }
                        else if ((screenY >= 189) && (screenY <= 224))
                        {
                            m_GameMode = false;
                            InitializeGame();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints the two title buttons into the board bitmap on white. The 240 x 243 fill is
        /// larger than the 230 x 242 bitmap and is clipped to it. pbTitle is a separate control and
        /// shows the title image until InitializeGame hides it.
        /// </summary>
        private void DrawMenu()
        {

            pbGameBox.Image = m_Bitmap;

            Image theImage = pbGameBox.Image;

            using (Graphics g = Graphics.FromImage(theImage))
            {

                // Draw Title
                g.FillRectangle(blankBrush, 0, 0, 240, 243);
                g.DrawImage(pbNormal.Image, new Rectangle(67, 128, 105, 35), new Rectangle(0, 0, 105, 35), GraphicsUnit.Pixel);
                g.DrawImage(pbFreePlay.Image, new Rectangle(67, 189, 105, 35), new Rectangle(0, 0, 105, 35), GraphicsUnit.Pixel);

            }

        }

        /// <summary>
        /// Starts a game in the current m_GameMode without the confirmation the Arcade and FreePlay
        /// items ask for.
        /// </summary>
        private void menuGameNew_Click(object sender, System.EventArgs e)
        {
            InitializeGame();
        }

        /// <summary>
        /// Affects only sounds started after the change. The two menu checks are kept mutually
        /// exclusive by hand.
        /// </summary>
        private void menuGameSoundOn_Click(object sender, System.EventArgs e)
        {
            m_IsSoundOn = true;
            menuGameSoundOn.Checked = true;
            menuGameSoundOff.Checked = false;

        }

        private void menuGameSoundOff_Click(object sender, System.EventArgs e)
        {
            m_IsSoundOn = false;
            menuGameSoundOn.Checked = false;
            menuGameSoundOff.Checked = true;
        }

        /// <summary>
        /// Picks a random puzzle that has not been handed out yet and is not the current one, marks
        /// it, builds its recolored layout in temp_Level and returns its one-based number. When all
        /// 25 flags are set they are cleared first, so the new round may start with any puzzle
        /// except the current one.
        /// </summary>
        private int GrabNextLevel()
        {
            int ctr = 0;
            int recommend;
            for (int i = 0; i < NUMBER_PUZZLES; i++)
            {
                if (m_ChosenLevels[i] == 1)
                {
                    ctr++;
                }
            }

            if (ctr == NUMBER_PUZZLES)
            {
                for (int i = 0; i < NUMBER_PUZZLES; i++)
                {
                    m_ChosenLevels[i] = 0;
                }
            }

            // Retries until the pick is free. After a reset 24 puzzles qualify, so the loop ends.
            recommend = m_Random.Next(0, NUMBER_PUZZLES);
            while (
             (m_ChosenLevels[recommend] == 1) ||
             (recommend == (CurrLevel - 1)) )    // make sure current level != next level
            {
                recommend = m_Random.Next(0, NUMBER_PUZZLES);
            }

            m_ChosenLevels[recommend] = 1;
            // CreateNewLevel must run here, before the caller's InitializeLevel reads temp_Level.
            CreateNewLevel(recommend + 1);
            return recommend + 1;
        }

        /// <summary>
        /// Each 500 ms tick in arcade play takes one pixel off the bar and redraws, and the game
        /// ends when m_time reaches 0. m_Timer pauses the countdown during level animations,
        /// dialogs and after game over without stopping GameTimer itself.
        /// </summary>
        private void GameTimer_Tick(object sender, System.EventArgs e)
        {
            if ((m_GameMode) && (m_Timer))
            {
                m_time -= 1;
                if (m_time > 0)
                {

                    RenderGrid();

                }
                else
                {

                    RenderGrid();

                    // Game Over
                    m_IsGameOver = true;

                    DrawGameOver();

                    // Do Game Over Code
                    DoGameOver();
                }
            }
        }

        /// <summary>
        /// Replays the current layout from temp_Level with the same colors. The bar keeps its
        /// remaining width because m_time is not reset here.
        /// </summary>
        private void menuRestart_Click(object sender, System.EventArgs e)
        {
            // Turn the timer off to not confuse the player
            m_Timer = false;

            // Re Initialize the level
            InitializeLevel(CurrLevel);

            // If game mode turn timer back on
            if (m_GameMode)
            {
                m_Timer = true;
            }

        }

        /// <summary>
        /// Asks for confirmation only while a game is running. From the title screen or after game
        /// over it starts at once.
        /// </summary>
        private void menuGameNewArcade_Click(object sender, System.EventArgs e)
        {

            if (!m_IsGameOver)
            {
                DialogResult dr = MessageBox.Show("Do you wish to start a new game?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            m_GameMode = true;
            InitializeGame();
        }

        /// <summary>
        /// Same as the Arcade item, but starts free play.
        /// </summary>
        private void menuGameNewFreePlay_Click(object sender, System.EventArgs e)
        {

            if (!m_IsGameOver)
            {
                DialogResult dr = MessageBox.Show("Do you wish to start a new game?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            m_GameMode = false;
            InitializeGame();

        }

        /// <summary>
        /// Moves the D-pad cursor one cell per arrow key, clamped to 0..4, and selects with F23.
        /// base.OnKeyDown is reached only inside this branch, so in touch mode or after game over
        /// the form's KeyDown handlers are not raised.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {

            if ((m_SmartPhone) && (!m_IsGameOver))
            {

                // Capture the arrow action
                switch (e.KeyCode)
                {

                    case Keys.Up:
                        m_CursorY -= 1;
                        if (m_CursorY < 0)
                        {
                            m_CursorY = 0;
                        }
                        RenderGrid();
                        break;
                    case Keys.Left:
                        m_CursorX -= 1;
                        if (m_CursorX < 0)
                        {
                            m_CursorX = 0;
                        }
                        RenderGrid();
                        break;
                    case Keys.Right:
                        m_CursorX += 1;
                        if (m_CursorX > BOARD_MAX_WIDTH - 1)
                        {
                            m_CursorX = BOARD_MAX_WIDTH - 1;
                        }
                        RenderGrid();
                        break;
                    case Keys.Down:
                        m_CursorY += 1;
                        if (m_CursorY > BOARD_MAX_HEIGHT - 1)
                        {
                            m_CursorY = BOARD_MAX_HEIGHT - 1;
                        }
                        RenderGrid();
                        break;
                    case Keys.F23:
                        ProcessTurnDPAD();
                        break;
                }

                // Base Implementation
                base.OnKeyDown(e);
            }

        }

        private void menuGameHelp_Click(object sender, System.EventArgs e)
        {

            // Saving and restoring m_Timer, rather than setting it to true afterwards, keeps a
            // paused or ended game paused while the modal help box is open and after it closes.
            bool CurrTimer = m_Timer;
            m_Timer = false;
            string szTxt = "\nHow to Play:\n\n ";
            szTxt += "Tap on two or more tiles of the same color with ";
            szTxt += "your finger or the stylus to make them disappear. ";
            szTxt += "Tiles slide down and then to the right if an empty ";
            szTxt += "column exists.";
            szTxt += "\nTry figuring out the combination to ";
            szTxt += "clear out each level.";
            MessageBox.Show(szTxt, "Help");
            m_Timer = CurrTimer;

        }

        private void menuGameAbout_Click(object sender, System.EventArgs e)
        {

            // Pauses the countdown around the modal box the same way Help does.
            bool CurrTimer = m_Timer;
            m_Timer = false;
            string szTxt = "\nSoLiD SHiFT\nV. 1.0 for Pocket PC\n(c) 2008 Sample Studio";
            MessageBox.Show(szTxt, "About");
            m_Timer = CurrTimer;
        }

        /// <summary>
        /// Only this handler calls SaveHighScore, and only when the exit is confirmed.
        /// </summary>
        private void menuGameExit_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do you wish to exit the game?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dr == DialogResult.OK)
            {
                SaveHighScore();
                Application.Exit();
            }

        }

        /// <summary>
        /// Switches taps back on and redraws during play so the cursor frame disappears at once.
        /// </summary>
        private void menuGameModeTouch_Click(object sender, System.EventArgs e)
        {
            m_SmartPhone = false;
            menuGameModeTouch.Checked = true;
            menuGameModePhone.Checked = false;
            if (!m_IsGameOver)
            {
                RenderGrid();
            }
        }

        /// <summary>
        /// Turns on the D-pad cursor. During play the board is redrawn so the frame shows at once.
        /// </summary>
        private void menuGameModePhone_Click(object sender, System.EventArgs e)
        {
            m_SmartPhone = true;
            menuGameModePhone.Checked = true;
            menuGameModeTouch.Checked = false;
            if (!m_IsGameOver)
            {
                RenderGrid();
            }
        }

        /// <summary>
        /// Writes HighScore and HighScorePuzzles as two text lines, replacing the file. Any I/O
        /// error is swallowed, and the writer is closed in finally either way.
        /// </summary>
        public void SaveHighScore()
        {

            TextWriter tw = null;
            try
            {
                tw = new StreamWriter(applicationDirectory + highScoreFile);
                tw.WriteLine(HighScore);
                tw.WriteLine(HighScorePuzzles);
            }
            catch
            { }
            finally
            {
                if (tw != null)
                {
                    tw.Close();
                }
            }


        }

        /// <summary>
        /// Reads the two lines SaveHighScore writes. A missing file or unreadable text leaves the
        /// values already in memory, which are 0 at start-up. If only the second line fails,
        /// HighScore is kept and HighScorePuzzles stays as it was.
        /// </summary>
        public void LoadHighScore()
        {

            string temp;
            TextReader tr = null;

            try
            {

                tr = new StreamReader(applicationDirectory + highScoreFile);

                // Grab scores and files if they exist
                temp = tr.ReadLine();
                HighScore = int.Parse(temp);
                temp = tr.ReadLine();
                HighScorePuzzles = int.Parse(temp);

            }
            catch
            { }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }

        }

        /// <summary>
        /// Shows the record in memory, which includes a high score set this session even before it
        /// is saved.
        /// </summary>
        private void menuGameHighScore_Click(object sender, System.EventArgs e)
        {
            string szTxt;
            szTxt = "\nScore: " + HighScore.ToString();
            szTxt = szTxt + "\nPuzzles Cleared: " + HighScorePuzzles.ToString();
            MessageBox.Show(szTxt, "High Score");
        }
        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the menu tree and its handlers, the hidden image holders, the labels,
        /// the 500 ms GameTimer and a 240 x 268 client area. At start only pbGameBox, pbTitle,
        /// lblLine and the labels other than lblFreePlay are visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuGame = new System.Windows.Forms.MenuItem();
            this.menuGameNew = new System.Windows.Forms.MenuItem();
            this.menuGameNewArcade = new System.Windows.Forms.MenuItem();
            this.menuGameNewFreePlay = new System.Windows.Forms.MenuItem();
            this.menuGameSound = new System.Windows.Forms.MenuItem();
            this.menuGameSoundOn = new System.Windows.Forms.MenuItem();
            this.menuGameSoundOff = new System.Windows.Forms.MenuItem();
            this.menuGameMode = new System.Windows.Forms.MenuItem();
            this.menuGameModeTouch = new System.Windows.Forms.MenuItem();
            this.menuGameModePhone = new System.Windows.Forms.MenuItem();
            this.menuGameHighScore = new System.Windows.Forms.MenuItem();
            this.menuGameHelp = new System.Windows.Forms.MenuItem();
            this.menuGameAbout = new System.Windows.Forms.MenuItem();
            this.menuGameExit = new System.Windows.Forms.MenuItem();
            this.menuRestart = new System.Windows.Forms.MenuItem();
            this.pbGameBox = new System.Windows.Forms.PictureBox();
            this.lblScoreLabel = new System.Windows.Forms.Label();
            this.lblScoreValue = new System.Windows.Forms.Label();
            this.pbFour = new System.Windows.Forms.PictureBox();
            this.pbTwo = new System.Windows.Forms.PictureBox();
            this.pbZero = new System.Windows.Forms.PictureBox();
            this.pbThree = new System.Windows.Forms.PictureBox();
            this.pbOne = new System.Windows.Forms.PictureBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.PopFour = new System.Windows.Forms.PictureBox();
            this.PopThree = new System.Windows.Forms.PictureBox();
            this.PopOne = new System.Windows.Forms.PictureBox();
            this.PopZero = new System.Windows.Forms.PictureBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.GameTimer = new System.Windows.Forms.Timer();
            this.lblPoints = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.lblFreePlay = new System.Windows.Forms.Label();
            this.PopTwo = new System.Windows.Forms.PictureBox();
            this.pbFive = new System.Windows.Forms.PictureBox();
            this.PopFive = new System.Windows.Forms.PictureBox();
            this.pbFreePlay = new System.Windows.Forms.PictureBox();
            this.pbNormal = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuGame);
            this.mainMenu1.MenuItems.Add(this.menuRestart);
            // 
            // menuGame
            // 
            this.menuGame.MenuItems.Add(this.menuGameNew);
            this.menuGame.MenuItems.Add(this.menuGameSound);
            this.menuGame.MenuItems.Add(this.menuGameMode);
            this.menuGame.MenuItems.Add(this.menuGameHighScore);
            this.menuGame.MenuItems.Add(this.menuGameHelp);
            this.menuGame.MenuItems.Add(this.menuGameAbout);
            this.menuGame.MenuItems.Add(this.menuGameExit);
            this.menuGame.Text = "Game";
            // 
            // menuGameNew
            // 
            this.menuGameNew.MenuItems.Add(this.menuGameNewArcade);
            this.menuGameNew.MenuItems.Add(this.menuGameNewFreePlay);
            this.menuGameNew.Text = "New";
            this.menuGameNew.Click += new System.EventHandler(this.menuGameNew_Click);
            // 
            // menuGameNewArcade
            // 
            this.menuGameNewArcade.Text = "Arcade";
            this.menuGameNewArcade.Click += new System.EventHandler(this.menuGameNewArcade_Click);
            // 
            // menuGameNewFreePlay
            // 
            this.menuGameNewFreePlay.Text = "FreePlay";
            this.menuGameNewFreePlay.Click += new System.EventHandler(this.menuGameNewFreePlay_Click);
            // 
            // menuGameSound
            // 
            this.menuGameSound.MenuItems.Add(this.menuGameSoundOn);
            this.menuGameSound.MenuItems.Add(this.menuGameSoundOff);
            this.menuGameSound.Text = "Sound";
            // 
            // menuGameSoundOn
            // 
            this.menuGameSoundOn.Checked = true;
            this.menuGameSoundOn.Text = "On";
            this.menuGameSoundOn.Click += new System.EventHandler(this.menuGameSoundOn_Click);
            // 
            // menuGameSoundOff
            // 
            this.menuGameSoundOff.Text = "Off";
            this.menuGameSoundOff.Click += new System.EventHandler(this.menuGameSoundOff_Click);
            // 
            // menuGameMode
            // 
            this.menuGameMode.MenuItems.Add(this.menuGameModeTouch);
            this.menuGameMode.MenuItems.Add(this.menuGameModePhone);
            this.menuGameMode.Text = "Control";
            // 
            // menuGameModeTouch
            // 
            this.menuGameModeTouch.Checked = true;
            this.menuGameModeTouch.Text = "Touch Screen";
            this.menuGameModeTouch.Click += new System.EventHandler(this.menuGameModeTouch_Click);
            // 
            // menuGameModePhone
            // 
            this.menuGameModePhone.Text = "D-Pad";
            this.menuGameModePhone.Click += new System.EventHandler(this.menuGameModePhone_Click);
            // 
            // menuGameHighScore
            // 
            this.menuGameHighScore.Text = "High Score";
            this.menuGameHighScore.Click += new System.EventHandler(this.menuGameHighScore_Click);
            // 
            // menuGameHelp
            // 
            this.menuGameHelp.Text = "Help";
            this.menuGameHelp.Click += new System.EventHandler(this.menuGameHelp_Click);
            // 
            // menuGameAbout
            // 
            this.menuGameAbout.Text = "About";
            this.menuGameAbout.Click += new System.EventHandler(this.menuGameAbout_Click);
            // 
            // menuGameExit
            // 
            this.menuGameExit.Text = "Exit";
            this.menuGameExit.Click += new System.EventHandler(this.menuGameExit_Click);
            // 
            // menuRestart
            // 
            this.menuRestart.Enabled = false;
            this.menuRestart.Text = "";
            this.menuRestart.Click += new System.EventHandler(this.menuRestart_Click);
            // 
            // pbGameBox
            // 
            this.pbGameBox.Location = new System.Drawing.Point(0, 22);
            this.pbGameBox.Name = "pbGameBox";
            this.pbGameBox.Size = new System.Drawing.Size(240, 243);
            this.pbGameBox.Click += new System.EventHandler(this.pbGameBox_Click);
            // 
            // lblScoreLabel
            // 
            this.lblScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblScoreLabel.ForeColor = System.Drawing.Color.Blue;
            this.lblScoreLabel.Location = new System.Drawing.Point(0, 0);
            this.lblScoreLabel.Name = "lblScoreLabel";
            this.lblScoreLabel.Size = new System.Drawing.Size(100, 20);
            this.lblScoreLabel.Text = "Score:";
            // 
            // lblScoreValue
            // 
            this.lblScoreValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblScoreValue.ForeColor = System.Drawing.Color.Blue;
            this.lblScoreValue.Location = new System.Drawing.Point(41, 0);
            this.lblScoreValue.Name = "lblScoreValue";
            this.lblScoreValue.Size = new System.Drawing.Size(59, 20);
            this.lblScoreValue.Text = "0";
            // 
            // pbFour
            // 
            this.pbFour.Image = ((System.Drawing.Image)(resources.GetObject("pbFour.Image")));
            this.pbFour.Location = new System.Drawing.Point(3, 91);
            this.pbFour.Name = "pbFour";
            this.pbFour.Size = new System.Drawing.Size(45, 46);
            this.pbFour.Visible = false;
            // 
            // pbTwo
            // 
            this.pbTwo.Image = ((System.Drawing.Image)(resources.GetObject("pbTwo.Image")));
            this.pbTwo.Location = new System.Drawing.Point(107, 38);
            this.pbTwo.Name = "pbTwo";
            this.pbTwo.Size = new System.Drawing.Size(47, 47);
            this.pbTwo.Visible = false;
            // 
            // pbZero
            // 
            this.pbZero.Image = ((System.Drawing.Image)(resources.GetObject("pbZero.Image")));
            this.pbZero.Location = new System.Drawing.Point(160, 38);
            this.pbZero.Name = "pbZero";
            this.pbZero.Size = new System.Drawing.Size(47, 47);
            this.pbZero.Visible = false;
            // 
            // pbThree
            // 
            this.pbThree.Image = ((System.Drawing.Image)(resources.GetObject("pbThree.Image")));
            this.pbThree.Location = new System.Drawing.Point(3, 38);
            this.pbThree.Name = "pbThree";
            this.pbThree.Size = new System.Drawing.Size(45, 47);
            this.pbThree.Visible = false;
            // 
            // pbOne
            // 
            this.pbOne.Image = ((System.Drawing.Image)(resources.GetObject("pbOne.Image")));
            this.pbOne.Location = new System.Drawing.Point(53, 38);
            this.pbOne.Name = "pbOne";
            this.pbOne.Size = new System.Drawing.Size(47, 47);
            this.pbOne.Visible = false;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Black;
            this.lblLine.Location = new System.Drawing.Point(0, 17);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(240, 2);
            this.lblLine.Text = "lblLine";
            // 
            // PopFour
            // 
            this.PopFour.Image = ((System.Drawing.Image)(resources.GetObject("PopFour.Image")));
            this.PopFour.Location = new System.Drawing.Point(112, 91);
            this.PopFour.Name = "PopFour";
            this.PopFour.Size = new System.Drawing.Size(46, 46);
            this.PopFour.Visible = false;
            // 
            // PopThree
            // 
            this.PopThree.Image = ((System.Drawing.Image)(resources.GetObject("PopThree.Image")));
            this.PopThree.Location = new System.Drawing.Point(160, 91);
            this.PopThree.Name = "PopThree";
            this.PopThree.Size = new System.Drawing.Size(46, 46);
            this.PopThree.Visible = false;
            // 
            // PopOne
            // 
            this.PopOne.Image = ((System.Drawing.Image)(resources.GetObject("PopOne.Image")));
            this.PopOne.Location = new System.Drawing.Point(55, 165);
            this.PopOne.Name = "PopOne";
            this.PopOne.Size = new System.Drawing.Size(46, 46);
            this.PopOne.Visible = false;
            // 
            // PopZero
            // 
            this.PopZero.Image = ((System.Drawing.Image)(resources.GetObject("PopZero.Image")));
            this.PopZero.Location = new System.Drawing.Point(108, 165);
            this.PopZero.Name = "PopZero";
            this.PopZero.Size = new System.Drawing.Size(46, 46);
            this.PopZero.Visible = false;
            // 
            // lblLevel
            // 
            this.lblLevel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLevel.ForeColor = System.Drawing.Color.Black;
            this.lblLevel.Location = new System.Drawing.Point(172, 0);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(68, 17);
            this.lblLevel.Text = "Level 1";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // GameTimer
            // 
            this.GameTimer.Interval = 500;
            this.GameTimer.Tick += new System.EventHandler(this.GameTimer_Tick);
            // 
            // lblPoints
            // 
            this.lblPoints.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPoints.Location = new System.Drawing.Point(103, 0);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(35, 17);
            this.lblPoints.Text = "0";
            this.lblPoints.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
            this.pbTitle.Location = new System.Drawing.Point(0, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(240, 119);
            // 
            // lblFreePlay
            // 
            this.lblFreePlay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFreePlay.Location = new System.Drawing.Point(70, 0);
            this.lblFreePlay.Name = "lblFreePlay";
            this.lblFreePlay.Size = new System.Drawing.Size(100, 17);
            this.lblFreePlay.Text = "Free Play";
            this.lblFreePlay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFreePlay.Visible = false;
            // 
            // PopTwo
            // 
            this.PopTwo.Image = ((System.Drawing.Image)(resources.GetObject("PopTwo.Image")));
            this.PopTwo.Location = new System.Drawing.Point(3, 165);
            this.PopTwo.Name = "PopTwo";
            this.PopTwo.Size = new System.Drawing.Size(46, 46);
            this.PopTwo.Visible = false;
            // 
            // pbFive
            // 
            this.pbFive.Image = ((System.Drawing.Image)(resources.GetObject("pbFive.Image")));
            this.pbFive.Location = new System.Drawing.Point(3, 217);
            this.pbFive.Name = "pbFive";
            this.pbFive.Size = new System.Drawing.Size(46, 46);
            this.pbFive.Visible = false;
            // 
            // PopFive
            // 
            this.PopFive.Image = ((System.Drawing.Image)(resources.GetObject("PopFive.Image")));
            this.PopFive.Location = new System.Drawing.Point(55, 217);
            this.PopFive.Name = "PopFive";
            this.PopFive.Size = new System.Drawing.Size(46, 46);
            this.PopFive.Visible = false;
            // 
            // pbFreePlay
            // 
            this.pbFreePlay.Image = ((System.Drawing.Image)(resources.GetObject("pbFreePlay.Image")));
            this.pbFreePlay.Location = new System.Drawing.Point(67, 184);
            this.pbFreePlay.Name = "pbFreePlay";
            this.pbFreePlay.Size = new System.Drawing.Size(105, 35);
            this.pbFreePlay.Visible = false;
            // 
            // pbNormal
            // 
            this.pbNormal.Image = ((System.Drawing.Image)(resources.GetObject("pbNormal.Image")));
            this.pbNormal.Location = new System.Drawing.Point(67, 143);
            this.pbNormal.Name = "pbNormal";
            this.pbNormal.Size = new System.Drawing.Size(105, 35);
            this.pbNormal.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pbFreePlay);
            this.Controls.Add(this.pbNormal);
            this.Controls.Add(this.PopFive);
            this.Controls.Add(this.pbFive);
            this.Controls.Add(this.lblFreePlay);
            this.Controls.Add(this.pbTitle);
            this.Controls.Add(this.lblPoints);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.PopZero);
            this.Controls.Add(this.PopOne);
            this.Controls.Add(this.PopTwo);
            this.Controls.Add(this.PopThree);
            this.Controls.Add(this.PopFour);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.pbOne);
            this.Controls.Add(this.pbThree);
            this.Controls.Add(this.pbZero);
            this.Controls.Add(this.pbTwo);
            this.Controls.Add(this.pbFour);
            this.Controls.Add(this.lblScoreValue);
            this.Controls.Add(this.lblScoreLabel);
            this.Controls.Add(this.pbGameBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.Text = "SoLiD SHiFT";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);

        }

    }
}
