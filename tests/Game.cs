using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// frmMain keeps its game in static fields, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FruitDrop.Tests
{
    /// <summary>
    /// Drives a frmMain, created and shown as Program.Main does, through its private handlers by
    /// reflection. Each test first puts the form's static fields back as they are at start-up.
    /// </summary>
    public abstract class Game : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private static readonly Dictionary<FieldInfo, object> StartValues = typeof(frmMain).GetFields(Members)
            .Where(f => f.IsStatic && !f.IsInitOnly && f.FieldType.IsValueType)
            .ToDictionary(f => f, f => f.GetValue(null));
        protected static readonly string HighScoreFile =
            Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "highscore.bin");
        /// <summary>
        /// Column 2 and the cell right of its foot are one group of six 3s; it leaves pairs behind.
        /// </summary>
        protected const string Sample = "12345 21354 12345 21354 12335";
        /// <summary>Sample with that group popped: column 3 fell one, and the rest packed right.</summary>
        protected const string Popped = "01205 02144 01255 02144 01255";
        protected frmMain Form;

        protected Game()
        {
            foreach (var start in StartValues)
            {
                start.Key.SetValue(null, start.Value);
            }
            foreach (string name in new[] { "m_PuzzleGrid", "m_TestGrid", "m_ChosenLevels" })
            {
                Array.Clear(Get<Array>(name), 0, Get<Array>(name).Length);
            }
            File.Delete(HighScoreFile);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                // GameTimer has no container, so closing the form would leave it ticking.
                Get<Timer>("GameTimer").Dispose();
                Form.Close();
                Form.Dispose();
            }
        }

        /// <summary>Creates and shows the form, closing one shown before; its Load handler runs here.</summary>
        protected void Start()
        {
            Dispose();
            Form = new frmMain();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>Starts an arcade game from the menu, its GameTimer stopped so the test ticks it.</summary>
        protected void StartArcade()
        {
            Start();
            Click("menuGameNewArcade_Click");
            Get<Timer>("GameTimer").Enabled = false;
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, Members).GetValue(Form);
        }

        protected void Set(string name, object value)
        {
            typeof(frmMain).GetField(name, Members).SetValue(Form, value);
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(frmMain).GetMethod(name, Members).Invoke(Form, args);
        }

        protected void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        protected void Key(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                Call("OnKeyDown", new KeyEventArgs(key));
            }
        }

        /// <summary>A tap at a point of pbGameBox: the cursor goes there, then the box is clicked.</summary>
        protected void Tap(int x, int y)
        {
            Cursor.Position = Get<PictureBox>("pbGameBox").PointToScreen(new Point(x, y));
            Click("pbGameBox_Click");
        }

        protected void TapCell(int x, int y)
        {
            Tap(x * 46 + 23, y * 46 + 23);
        }

        /// <summary>The board as its rows, top first, a digit a cell.</summary>
        protected string Board
        {
            get
            {
                int[,] grid = Get<int[,]>("m_PuzzleGrid");
                return Rows((x, y) => grid[x, y]);
            }
            set
            {
                string[] rows = value.Split(' ');
                int[,] grid = Get<int[,]>("m_PuzzleGrid");
                for (int y = 0; y < 5; y++)
                {
                    for (int x = 0; x < 5; x++)
                    {
                        grid[x, y] = rows[y][x] - '0';
                    }
                }
            }
        }

        /// <summary>The puzzle that InitializeLevel lays, temp_Level, in the rows of Board.</summary>
        protected string Puzzle
        {
            get
            {
                int[] level = Get<int[]>("temp_Level");
                return Rows((x, y) => level[x * 5 + y]);
            }
        }

        private static string Rows(Func<int, int, int> cell)
        {
            return string.Join(" ", Enumerable.Range(0, 5).Select(y =>
                string.Concat(Enumerable.Range(0, 5).Select(x => cell(x, y)))));
        }

        /// <summary>
        /// Runs the action, answering each message box it shows with the result; returns each
        /// box's caption and text.
        /// </summary>
        protected List<string> Answer(Action action, DialogResult result = DialogResult.OK)
        {
            var boxes = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
                {
                    boxes.Add(box.Text + ": " + string.Concat(box.GetType()
                        .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    box.DialogResult = result;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return boxes;
        }
    }
}
