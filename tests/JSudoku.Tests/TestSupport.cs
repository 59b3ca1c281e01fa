using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JSudoku.Engine;
using JSudoku.GUI;
using Xunit;

// WinForms under Mono: one test at a time, on one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JSudoku.Tests
{
    /// <summary>Records each message instead of showing a box; every question is answered No.</summary>
    internal class RecordingNotifyUser : NotifyUser
    {
        public readonly List<string> Messages = new List<string>();

        public string Last => Messages.LastOrDefault();

        protected override DialogResult InternalShowMessageBox(string caption, MessageBoxButtons messageButtons,
            MessageBoxDefaultButton defaultButton, MessageBoxIcon messageBoxIcon, MessageBoxOptions messageBoxOptions, string text)
        {
            Messages.Add(caption + ": " + text);
            return DialogResult.No;
        }

        protected override DialogResult InternalShowDialog(Form form) => DialogResult.Cancel;
    }

    /// <summary>Reaches the private members that the program's own handlers use.</summary>
    internal static class Use
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        public static void Set(object o, string field, object value) => o.GetType().GetField(field, Any).SetValue(o, value);

        public static object Call(object o, string method, params object[] args)
        {
            try { return o.GetType().GetMethod(method, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a handler of the form o as its control's click does.</summary>
        public static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

        /// <summary>Records the notifier of a form or dialog in place of its message boxes.</summary>
        public static RecordingNotifyUser Record(object o)
        {
            var notes = new RecordingNotifyUser();
            Set(o, "notifyUser", notes);
            return notes;
        }

        /// <summary>Runs open, which shows a modal dialog, hands the dialog to inspect, then closes it.</summary>
        public static void WhileModal(Action open, Action<Form> inspect)
        {
            Form seen = null;
            Exception failure = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    timer.Stop();
                    seen = dialog;
                    try { inspect(dialog); } catch (Exception x) { failure = x; }
                    dialog.Close();
                };
                timer.Start();
                open();
            }
            Assert.NotNull(seen);
            if (failure != null) throw failure;
        }
    }

    internal static class Boards
    {
        /// <summary>Line 1 holds 1 to 8, and the 9 in its square leaves cell (1, 9) no candidate.</summary>
        public static SudokuBoard NoSolution()
        {
            var board = new SudokuBoard();
            for (int col = 0; col < 8; col++)
                board[0, col].Value = col + 1;
            board[1, 8].Value = 9;
            return board;
        }
    }

    /// <summary>The main window as Program.Main makes it, with both notifiers recorded.</summary>
    internal sealed class Game : IDisposable
    {
        public readonly JSudokuForm Form;
        public readonly SudokuBoardView View;
        public readonly RecordingNotifyUser Notes = new RecordingNotifyUser();

        public Game(string fileNameToOpen = null)
        {
            Form = new JSudokuForm(fileNameToOpen);
            View = Use.Get<SudokuBoardView>(Form, "sudokuBoardView");
            Use.Set(Form, "notifyUser", Notes);
            Use.Set(View, "notifyUser", Notes);
        }

        public ToolStripMenuItem Menu(string name) => Use.Get<ToolStripMenuItem>(Form, name);

        public string Status(string label) => Use.Get<ToolStripStatusLabel>(View, label).Text;

        public SudokuCellView Cell(int line, int col) => Use.Get<SudokuCellView[,]>(View, "cellViews")[line, col];

        public string Text(int line, int col) => Use.Get<Label>(Cell(line, col), "label").Text;

        /// <summary>A click on a cell as its label reports it.</summary>
        public void ClickCell(int line, int col, MouseButtons button = MouseButtons.Left) =>
            Use.Call(Cell(line, col), "label_Click", null, new MouseEventArgs(button, 1, 0, 0, 0));

        /// <summary>A key pressed in the main window.</summary>
        public void Key(Keys key) => Use.Call(Form, "JSudokuForm_KeyDown", Form, new KeyEventArgs(key));

        /// <summary>A click on one of the board's buttons (b1 to b9, bClear, bQuery, bPause).</summary>
        public void Button(string name)
        {
            object buttons = Use.Get<object>(View, "sudokuButtons");
            Use.Call(buttons, "ProcessButtonClicked", Use.Get<Button>(buttons, name), EventArgs.Empty);
        }

        /// <summary>The first empty cell of the board that fits.</summary>
        public SudokuCell Empty(Func<SudokuCell, bool> fits) =>
            View.Board.Cells.Cast<SudokuCell>().First(cell => !cell.ValueDefined && fits(cell));

        public SudokuCell Given => View.Board.Cells.Cast<SudokuCell>().First(cell => cell.IsGiven);

        public void Dispose() => Form.Dispose();
    }
}
