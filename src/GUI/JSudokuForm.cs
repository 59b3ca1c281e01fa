/*
 * Hosts a Sudoku board view under a menu strip and turns menu clicks and key presses into calls on
 * that view, on a SudokuAnalyzer, on a user-notification object and on the file-extension setting.
 * The constructor prepares the color dialog, notifier and analyzer, builds the controls, and then
 * either loads the given file or deals an easy puzzle. The analysis submenu works as a small state
 * machine: loading, dealing a new puzzle or a cell-changing key re-arms "Perform analyze" and
 * disables the result items, and a completed analysis enables them according to the solution
 * count. Failures from file, registry and solution lookups are caught and reported through the
 * notifier instead of propagating.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using JSudoku.Engine;

namespace JSudoku.GUI
{
    /// <summary>
    /// Sudoku form
    /// </summary>
    public class JSudokuForm : Form
    {

        #region MSVS Generated Code
        private MenuStrip mainMenu;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem menuItem_Load;
        private ToolStripMenuItem menuItem_Save;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuItem_Exit;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem gameToolStripMenuItem;
        private ToolStripMenuItem hintsToolStripMenuItem;
        private ToolStripMenuItem showCandidatesToolStripMenuItem;
        private ToolStripMenuItem menuItem_New;
        private ToolStripMenuItem customPuzzleToolStripMenuItem;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem analysisToolStripMenuItem;
        private ToolStripMenuItem showDeduciblesToolStripMenuItem;
        private ToolStripMenuItem cardinalityToolStripMenuItem;
        private ToolStripMenuItem solution1ToolStripMenuItem;
        private ToolStripMenuItem solution2ToolStripMenuItem;
        /// <summary>
        /// Holds the puzzle and its display; every game command below is forwarded to this control.
        /// </summary>
        private SudokuBoardView sudokuBoardView;
        private ToolStripMenuItem performAnalyzeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem easyPuzzleToolStripMenuItem;
        private ToolStripMenuItem colorsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mediumPuzzleToolStripMenuItem;
        private ToolStripMenuItem hardPuzzleToolStripMenuItem;
        private ToolStripMenuItem showWrongCellsStripMenuItem;
        private ToolStripMenuItem benchmarkToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem restartToolStripMenuItem;
        private ToolStripMenuItem menuItem_Extension;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripMenuItem unregisterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem checkStatusToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem hardestPuzzleToolStripMenuItem;
        private ToolStripMenuItem pauseToolStripMenuItem;
        private ToolStripMenuItem sizeToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem menuItem_SendPuzzle;
        private ToolStripMenuItem menuItem_Print;
        /// <summary>
        /// Created once in the constructor and reused each time Colors is chosen.
        /// </summary>
        internal ColorPickerDialog colorPickerDialog;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps disposal from
            // failing and only the base class releases the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree and wires Click handlers; five New items share one handler and
        /// three Size items share another, each telling items apart by sender. Cardinality and both
        /// Solution items start disabled until an analysis runs, Small starts checked, and
        /// KeyPreview lets the form see key presses before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JSudokuForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.customPuzzleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.easyPuzzleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumPuzzleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardPuzzleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardestPuzzleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Extension = new System.Windows.Forms.ToolStripMenuItem();
            this.checkStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unregisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.gameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWrongCellsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCandidatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDeduciblesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performAnalyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cardinalityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solution1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solution2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_SendPuzzle = new System.Windows.Forms.ToolStripMenuItem();
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benchmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.sudokuBoardView = new SudokuBoardView();
            this.menuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // mainMenu
            //
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.gameToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(234, 24);
            this.mainMenu.TabIndex = 1;
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_New,
            this.toolStripSeparator2,
            this.menuItem_Load,
            this.menuItem_Save,
            this.menuItem_Print,
            this.toolStripSeparator4,
            this.menuItem_Extension,
            this.toolStripSeparator5,
            this.menuItem_Exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            //
            // menuItem_New
            //
            this.menuItem_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customPuzzleToolStripMenuItem,
            this.toolStripSeparator3,
            this.easyPuzzleToolStripMenuItem,
            this.mediumPuzzleToolStripMenuItem,
            this.hardPuzzleToolStripMenuItem,
            this.hardestPuzzleToolStripMenuItem});
            this.menuItem_New.Name = "menuItem_New";
            this.menuItem_New.Size = new System.Drawing.Size(152, 22);
            this.menuItem_New.Text = "&New";
            //
            // customPuzzleToolStripMenuItem
            //
            this.customPuzzleToolStripMenuItem.Name = "customPuzzleToolStripMenuItem";
            this.customPuzzleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.customPuzzleToolStripMenuItem.Text = "&Custom (clear all)";
            this.customPuzzleToolStripMenuItem.Click += new System.EventHandler(this.generatePuzzleToolStripMenuItem_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            //
            // easyPuzzleToolStripMenuItem
            //
            this.easyPuzzleToolStripMenuItem.Name = "easyPuzzleToolStripMenuItem";
            this.easyPuzzleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.easyPuzzleToolStripMenuItem.Text = "&Easy ";
            this.easyPuzzleToolStripMenuItem.Click += new System.EventHandler(this.generatePuzzleToolStripMenuItem_Click);
            //
            // mediumPuzzleToolStripMenuItem
            //
            this.mediumPuzzleToolStripMenuItem.Name = "mediumPuzzleToolStripMenuItem";
            this.mediumPuzzleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.mediumPuzzleToolStripMenuItem.Text = "&Medium";
            this.mediumPuzzleToolStripMenuItem.Click += new System.EventHandler(this.generatePuzzleToolStripMenuItem_Click);
            //
            // hardPuzzleToolStripMenuItem
            //
            this.hardPuzzleToolStripMenuItem.Name = "hardPuzzleToolStripMenuItem";
            this.hardPuzzleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.hardPuzzleToolStripMenuItem.Text = "&Hard";
            this.hardPuzzleToolStripMenuItem.Click += new System.EventHandler(this.generatePuzzleToolStripMenuItem_Click);
            //
            // hardestPuzzleToolStripMenuItem
            //
            this.hardestPuzzleToolStripMenuItem.Name = "hardestPuzzleToolStripMenuItem";
            this.hardestPuzzleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.hardestPuzzleToolStripMenuItem.Text = "Har&dest";
            this.hardestPuzzleToolStripMenuItem.Click += new System.EventHandler(this.generatePuzzleToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            //
            // menuItem_Load
            //
            this.menuItem_Load.Name = "menuItem_Load";
            this.menuItem_Load.Size = new System.Drawing.Size(152, 22);
            this.menuItem_Load.Text = "&Load";
            this.menuItem_Load.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            //
            // menuItem_Save
            //
            this.menuItem_Save.Name = "menuItem_Save";
            this.menuItem_Save.Size = new System.Drawing.Size(152, 22);
            this.menuItem_Save.Text = "&Save";
            this.menuItem_Save.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            //
            // menuItem_Extension
            //
            this.menuItem_Extension.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkStatusToolStripMenuItem,
            this.toolStripSeparator6,
            this.registerToolStripMenuItem,
            this.unregisterToolStripMenuItem});
            this.menuItem_Extension.Name = "menuItem_Extension";
            this.menuItem_Extension.Size = new System.Drawing.Size(152, 22);
            this.menuItem_Extension.Text = "E&xtension";
            //
            // checkStatusToolStripMenuItem
            //
            this.checkStatusToolStripMenuItem.Name = "checkStatusToolStripMenuItem";
            this.checkStatusToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.checkStatusToolStripMenuItem.Text = "&Check status";
            this.checkStatusToolStripMenuItem.Click += new System.EventHandler(this.checkStatusToolStripMenuItem_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(149, 6);
            //
            // registerToolStripMenuItem
            //
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.registerToolStripMenuItem.Text = "&Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            //
            // unregisterToolStripMenuItem
            //
            this.unregisterToolStripMenuItem.Name = "unregisterToolStripMenuItem";
            this.unregisterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.unregisterToolStripMenuItem.Text = "&Unregister";
            this.unregisterToolStripMenuItem.Click += new System.EventHandler(this.unregisterToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            //
            // menuItem_Exit
            //
            this.menuItem_Exit.Name = "menuItem_Exit";
            this.menuItem_Exit.Size = new System.Drawing.Size(152, 22);
            this.menuItem_Exit.Text = "&Exit";
            this.menuItem_Exit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            //
            // gameToolStripMenuItem
            //
            this.gameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hintsToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.sizeToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.menuItem_SendPuzzle,
            this.colorsToolStripMenuItem});
            this.gameToolStripMenuItem.Name = "gameToolStripMenuItem";
            this.gameToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.gameToolStripMenuItem.Text = "&Game";
            //
            // hintsToolStripMenuItem
            //
            this.hintsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showWrongCellsStripMenuItem,
            this.showCandidatesToolStripMenuItem,
            this.showDeduciblesToolStripMenuItem});
            this.hintsToolStripMenuItem.Name = "hintsToolStripMenuItem";
            this.hintsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.hintsToolStripMenuItem.Text = "&Hints";
            //
            // showWrongCellsStripMenuItem
            //
            this.showWrongCellsStripMenuItem.CheckOnClick = true;
            this.showWrongCellsStripMenuItem.Name = "showWrongCellsStripMenuItem";
            this.showWrongCellsStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.showWrongCellsStripMenuItem.Text = "Show &wrongs";
            this.showWrongCellsStripMenuItem.Click += new System.EventHandler(this.showWrongCellsStripMenuItem_Click);
            //
            // showCandidatesToolStripMenuItem
            //
            this.showCandidatesToolStripMenuItem.CheckOnClick = true;
            this.showCandidatesToolStripMenuItem.Name = "showCandidatesToolStripMenuItem";
            this.showCandidatesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.showCandidatesToolStripMenuItem.Text = "Show &candidates";
            this.showCandidatesToolStripMenuItem.Click += new System.EventHandler(this.showCandidatesToolStripMenuItem_Click);
            //
            // showDeduciblesToolStripMenuItem
            //
            this.showDeduciblesToolStripMenuItem.CheckOnClick = true;
            this.showDeduciblesToolStripMenuItem.Name = "showDeduciblesToolStripMenuItem";
            this.showDeduciblesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.showDeduciblesToolStripMenuItem.Text = "Show &deducibles";
            this.showDeduciblesToolStripMenuItem.Click += new System.EventHandler(this.showDeduciblesToolStripMenuItem_Click);
            //
            // analysisToolStripMenuItem
            //
            this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.performAnalyzeToolStripMenuItem,
            this.toolStripSeparator1,
            this.cardinalityToolStripMenuItem,
            this.solution1ToolStripMenuItem,
            this.solution2ToolStripMenuItem});
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analysisToolStripMenuItem.Text = "&Analysis";
            //
            // performAnalyzeToolStripMenuItem
            //
            this.performAnalyzeToolStripMenuItem.Name = "performAnalyzeToolStripMenuItem";
            this.performAnalyzeToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.performAnalyzeToolStripMenuItem.Text = "Perform analyze";
            this.performAnalyzeToolStripMenuItem.Click += new System.EventHandler(this.performAnalyzeToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            //
            // cardinalityToolStripMenuItem
            //
            this.cardinalityToolStripMenuItem.Enabled = false;
            this.cardinalityToolStripMenuItem.Name = "cardinalityToolStripMenuItem";
            this.cardinalityToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.cardinalityToolStripMenuItem.Text = "&Cardinality";
            this.cardinalityToolStripMenuItem.Click += new System.EventHandler(this.cardinalityToolStripMenuItem_Click);
            //
            // solution1ToolStripMenuItem
            //
            this.solution1ToolStripMenuItem.Enabled = false;
            this.solution1ToolStripMenuItem.Name = "solution1ToolStripMenuItem";
            this.solution1ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.solution1ToolStripMenuItem.Text = "Solution &1";
            this.solution1ToolStripMenuItem.Click += new System.EventHandler(this.solution1ToolStripMenuItem_Click);
            //
            // solution2ToolStripMenuItem
            //
            this.solution2ToolStripMenuItem.Enabled = false;
            this.solution2ToolStripMenuItem.Name = "solution2ToolStripMenuItem";
            this.solution2ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.solution2ToolStripMenuItem.Text = "Solution &2";
            this.solution2ToolStripMenuItem.Click += new System.EventHandler(this.solution2ToolStripMenuItem_Click);
            //
            // sizeToolStripMenuItem
            //
            this.sizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.largeToolStripMenuItem});
            this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
            this.sizeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.sizeToolStripMenuItem.Text = "&Size";
            //
            // smallToolStripMenuItem
            //
            this.smallToolStripMenuItem.Checked = true;
            this.smallToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
            this.smallToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.smallToolStripMenuItem.Text = "&Small";
            this.smallToolStripMenuItem.Click += new System.EventHandler(this.updateBoardSizeToolStripMenuItem_Click);
            //
            // mediumToolStripMenuItem
            //
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.mediumToolStripMenuItem.Text = "&Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.updateBoardSizeToolStripMenuItem_Click);
            //
            // largeToolStripMenuItem
            //
            this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
            this.largeToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.largeToolStripMenuItem.Text = "&Large";
            this.largeToolStripMenuItem.Click += new System.EventHandler(this.updateBoardSizeToolStripMenuItem_Click);
            //
            // restartToolStripMenuItem
            //
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.restartToolStripMenuItem.Text = "&Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.replayCurrentToolStripMenuItem_Click);
            //
            // pauseToolStripMenuItem
            //
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.pauseToolStripMenuItem.Text = "&Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            //
            // menuItem_SendPuzzle
            //
            this.menuItem_SendPuzzle.Name = "menuItem_SendPuzzle";
            this.menuItem_SendPuzzle.Size = new System.Drawing.Size(178, 22);
            this.menuItem_SendPuzzle.Text = "&Send puzzle by mail";
            this.menuItem_SendPuzzle.Click += new System.EventHandler(this.menuItem_SendPuzzle_Click);
            //
            // colorsToolStripMenuItem
            //
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.colorsToolStripMenuItem.Text = "&Colors";
            this.colorsToolStripMenuItem.Click += new System.EventHandler(this.colorsToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benchmarkToolStripMenuItem,
            this.toolStripSeparator7,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            //
            // benchmarkToolStripMenuItem
            //
            this.benchmarkToolStripMenuItem.Name = "benchmarkToolStripMenuItem";
            this.benchmarkToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.benchmarkToolStripMenuItem.Text = "&Benchmark";
            this.benchmarkToolStripMenuItem.Click += new System.EventHandler(this.benchmarkToolStripMenuItem_Click);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(134, 6);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // openFileDialog
            //
            this.openFileDialog.DefaultExt = "sdk";
            this.openFileDialog.Filter = "JSudoku puzzle files|*.sdk|All files|*.*";
            this.openFileDialog.Title = "JSudoku puzzle to open";
            //
            // saveFileDialog
            //
            this.saveFileDialog.DefaultExt = "sdk";
            this.saveFileDialog.Filter = "JSudoku puzzle files|*.sdk|All files|*.*";
            this.saveFileDialog.Title = "JSudoku puzzle to save";
            //
            // sudokuBoardView
            //
            this.sudokuBoardView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sudokuBoardView.HighlightDeducibles = false;
            this.sudokuBoardView.Location = new System.Drawing.Point(0, 24);
            this.sudokuBoardView.Name = "sudokuBoardView";
            this.sudokuBoardView.ShowCandidates = false;
            this.sudokuBoardView.ShowWrong = true;
            this.sudokuBoardView.Size = new System.Drawing.Size(234, 278);
            this.sudokuBoardView.TabIndex = 3;
            //
            // menuItem_Print
            //
            this.menuItem_Print.Name = "menuItem_Print";
            this.menuItem_Print.Size = new System.Drawing.Size(152, 22);
            this.menuItem_Print.Text = "&Print";
            this.menuItem_Print.Click += new System.EventHandler(this.menuItem_Print_Click);
            //
            // JSudokuForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 302);
            this.Controls.Add(this.sudokuBoardView);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "JSudokuForm";
            this.Text = "JSudoku";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JSudokuForm_KeyDown);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Every message and error in this form goes through this notifier, a message-box
        /// implementation owned by the form.
        /// </summary>
        private INotifyUser notifyUser;
        /// <summary>
        /// Keeps the result of the last Analyze call; the Cardinality and Solution items read from
        /// it, which is why they stay disabled until an analysis has run.
        /// </summary>
        private SudokuAnalyzer solutionFinder;

        /// <summary>
        /// JSudokuForm
        /// </summary>
        public JSudokuForm(string fileNameToOpen)
        {
            // Registers the .sdk extension at startup, ignoring any failure so a locked registry
            // cannot stop the form from opening.
            TrySilentExtensionRegistry();

            colorPickerDialog = new ColorPickerDialog();

            notifyUser = new MessageBoxNotifyUser(this);

            solutionFinder = new SudokuAnalyzer();

            // The menu and board fields are null until this runs, so the Checked settings and the
            // board loading below must come after it.
            InitializeComponent();

            // These checks mirror the starting state: an easy puzzle is dealt by default, and the
            // designer sets ShowWrong to true on the board view.
            easyPuzzleToolStripMenuItem.Checked = true;
            showWrongCellsStripMenuItem.Checked = true;

            // A null name means no file was passed; the board then gets a random easy puzzle.
            if (fileNameToOpen != null)
            {
                LoadBoard(fileNameToOpen);
            }
            else
            {
                sudokuBoardView.NewRandomPuzzle(SudokuAnalyzer.Difficulty.Easy);
            }
        }

        private void TrySilentExtensionRegistry()
        {
            try
            {
                FileExtensionManager.JSudokuFileExtensionRegistered = true;
            }
            catch
            {
                // no problem if we can't access the registry for some reason
            }
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Cancelling the dialog saves nothing; any exception from writing is reported with
                // the chosen file name.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    sudokuBoardView.SaveTo(saveFileDialog.FileName);
                }
            }
            catch (System.Exception exc)
            {
                notifyUser.Error(exc, "Error saving board to {0}.", saveFileDialog.FileName);
            }
        }

        private void LoadBoard(string fileName)
        {
            try
            {
                sudokuBoardView.LoadFrom(fileName);

                // Custom boards refuse Show wrongs (see the toggle handler), so the menu check is
                // cleared to match.
                if (sudokuBoardView.Level == SudokuBoardView.SudokuLevel.UserCustom)
                {
                    showWrongCellsStripMenuItem.Checked = false;
                }

                // restart the sudoku analysis indicating to the user he need perfom the analysis again
                RestartPerformAnalysisMenu();
            }
            catch (System.Exception exc)
            {
                notifyUser.Error(exc, "Error loading board from {0}", fileName);
            }
        }

        private void loadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadBoard(openFileDialog.FileName);
            }
        }

        private void showWrongCellsStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // CheckOnClick has already flipped Checked, so it holds the new state; switching it on
            // for a custom board is undone with an error, while switching it off always reaches
            // the board view.
            if ((sudokuBoardView.Level == SudokuBoardView.SudokuLevel.UserCustom) && showWrongCellsStripMenuItem.Checked)
            {
                showWrongCellsStripMenuItem.Checked = false;
                notifyUser.Error("Show wrongs is not available for User Custom Level");
            }
            else
            {
                sudokuBoardView.ShowWrong = showWrongCellsStripMenuItem.Checked;
            }
        }

        private void showCandidatesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            sudokuBoardView.ShowCandidates = showCandidatesToolStripMenuItem.Checked;
        }

        private void showDeduciblesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            sudokuBoardView.HighlightDeducibles = showDeduciblesToolStripMenuItem.Checked;
        }

        private void cardinalityToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reports the status kept by the most recent Analyze call.
            notifyUser.Informational(solutionFinder.PuzzleStatusAsMsg);
        }

        /// <summary>
        /// Replaces the shown board with the analyzer's solution of that number; only a missing
        /// solution number is caught and reported.
        /// </summary>
        private void ShowSolution(int solutionNumber)
        {
            try
            {
                sudokuBoardView.Board = solutionFinder.Solution(solutionNumber);
            }
            catch (SolutionNumberNotFoundException exc)
            {
                notifyUser.Error(exc, "Show solution");
            }
        }

        private void solution1ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowSolution(1);
        }

        private void solution2ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowSolution(2);
        }

        /// <summary>
        /// Disables the result items after the board changes, so results from an earlier board
        /// cannot be shown.
        /// </summary>
        internal void RestartPerformAnalysisMenu()
        {
            performAnalyzeToolStripMenuItem.Enabled = true;

            cardinalityToolStripMenuItem.Enabled = false;
            solution1ToolStripMenuItem.Enabled = false;
            solution2ToolStripMenuItem.Enabled = false;
        }

        private void PerformAnalysis()
        {
            // Analyze returns the elapsed milliseconds, which appear in the message together with
            // the status text.
            int elapsed = solutionFinder.Analyze(sudokuBoardView.Board);

            notifyUser.Informational(
                "Analysis complete. Took {0} milliseconds. {1}",
                elapsed,
                solutionFinder.PuzzleStatusAsMsg
            );
        }

        private void performAnalyzeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PerformAnalysis();

            // The integer value of the status is treated as a count of solutions found; for
            // example, 1 enables only Solution 1, 2 or more enables both, and 0 leaves only
            // Cardinality enabled.
            int nSolutions = (int)solutionFinder.Puzzle_Status;

            cardinalityToolStripMenuItem.Enabled = true;
            solution1ToolStripMenuItem.Enabled = nSolutions >= 1;
            solution2ToolStripMenuItem.Enabled = nSolutions >= 2;
        }

        private void JSudokuForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key result other than NoFunction marks the key as handled so it goes no further;
            // only a cell change makes the earlier analysis stale.
            SudokuButtons.KeyType k = sudokuBoardView.HandleKey(e.KeyData);
            e.Handled = (k != SudokuButtons.KeyType.NoFunction);
            if (e.Handled)
            {
                switch (k)
                {
                    case SudokuButtons.KeyType.CellChange:
                        RestartPerformAnalysisMenu();
                        break;
                }
            }
        }

        /// <summary>
        /// The five difficulty items act as a radio group: all are unchecked, then the clicked one
        /// is checked.
        /// </summary>
        private void generatePuzzleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            customPuzzleToolStripMenuItem.Checked = false;
            easyPuzzleToolStripMenuItem.Checked = false;
            mediumPuzzleToolStripMenuItem.Checked = false;
            hardPuzzleToolStripMenuItem.Checked = false;
            hardestPuzzleToolStripMenuItem.Checked = false;

            (sender as ToolStripMenuItem).Checked = true;

            // Custom clears the board for user entry instead of generating a puzzle.
            if (sender == customPuzzleToolStripMenuItem)
            {
                sudokuBoardView.Reset();
            }
            else if (sender == easyPuzzleToolStripMenuItem)
            {
                sudokuBoardView.NewRandomPuzzle(SudokuAnalyzer.Difficulty.Easy);
            }
            else if (sender == mediumPuzzleToolStripMenuItem)
            {
                sudokuBoardView.NewRandomPuzzle(SudokuAnalyzer.Difficulty.Medium);
            }
            else if (sender == hardPuzzleToolStripMenuItem)
            {
                sudokuBoardView.NewRandomPuzzle(SudokuAnalyzer.Difficulty.Hard);
            }
            else if (sender == hardestPuzzleToolStripMenuItem)
            {
                sudokuBoardView.NewRandomPuzzle(SudokuAnalyzer.Difficulty.Hardest);
            }

            // Whatever puzzle was chosen, the analysis menu is re-armed.
            RestartPerformAnalysisMenu();
        }

        private void colorsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The dialog's result is ignored; the board re-reads the colors either way.
            colorPickerDialog.ShowDialog(this);

            sudokuBoardView.UpdateColors();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes.
            using (AboutBox dlg = new AboutBox())
            {
                dlg.ShowDialog(this);
            }
        }

        private void benchmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (BenchmarkForm dlg = new BenchmarkForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void replayCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets the current puzzle through the board view.
            sudokuBoardView.Restart();
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading the property checks the current registration; registering again only
                // shows an error, and registry failures are reported rather than thrown.
                if (FileExtensionManager.JSudokuFileExtensionRegistered)
                {
                    notifyUser.Error("SDK file extension was already registered.");
                }
                else
                {
                    FileExtensionManager.JSudokuFileExtensionRegistered = true;

                    notifyUser.Informational("SDK file extension was registered.");
                }
            }
            catch (Exception exc)
            {
                notifyUser.Error(exc, "Registry SDK file extension");
            }
        }

        private void unregisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors registration: clears the entry only if it is present and otherwise
                // reports that nothing was registered.
                if (FileExtensionManager.JSudokuFileExtensionRegistered)
                {
                    FileExtensionManager.JSudokuFileExtensionRegistered = false;

                    notifyUser.Informational("SDK file extension was unregistered.");
                }
                else
                {
                    notifyUser.Error("SDK file extension wasn't registered.");
                }
            }
            catch (Exception exc)
            {
                notifyUser.Error(exc, "Unregistry SDK file extension");
            }
        }

        private void checkStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only reads the registration state and reports it.
                if (FileExtensionManager.JSudokuFileExtensionRegistered)
                {
                    notifyUser.Informational("SDK file extension is registered.");
                }
                else
                {
                    notifyUser.Informational("SDK file extension is not registered.");
                }
            }
            catch (Exception exc)
            {
                notifyUser.Error(exc, "Checking SDK file extension registry status");
            }
        }

        /// <summary>
        /// The same call both pauses and resumes; the menu text is taken from IsPaused afterwards,
        /// so the label follows the board's real state.
        /// </summary>
        internal void Pause()
        {
            sudokuBoardView.Pause();

            pauseToolStripMenuItem.Text = (sudokuBoardView.IsPaused) ? "Resume" : "Pause";
        }

        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Pause();
        }

        private void updateBoardSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three size items act as a radio group, with the clicked item checked after all
            // are cleared.
            smallToolStripMenuItem.Checked = false;
            mediumToolStripMenuItem.Checked = false;
            largeToolStripMenuItem.Checked = false;

            (sender as ToolStripMenuItem).Checked = true;

            // Separate ifs are used, but only the item matching sender applies a size.
            if (sender == smallToolStripMenuItem)
            {
                sudokuBoardView.SetBoardSize(SudokuBoardView.BoardSize.Small);
            }

            if (sender == mediumToolStripMenuItem)
            {
                sudokuBoardView.SetBoardSize(SudokuBoardView.BoardSize.Medium);
            }

            if (sender == largeToolStripMenuItem)
            {
                sudokuBoardView.SetBoardSize(SudokuBoardView.BoardSize.Large);
            }
        }

        private void menuItem_SendPuzzle_Click(object sender, EventArgs e)
        {
            // SavePuzzle is passed as a delegate, so the mail form produces the puzzle text when
            // it needs it instead of receiving a copy now.
            using (SendMailForm dlg = new SendMailForm(new SendMailForm.GenOriginalPuzzle(sudokuBoardView.SavePuzzle), 0))
            {
                dlg.ShowDialog(this);
            }
        }

        private void menuItem_Print_Click(object sender, EventArgs e)
        {
            // The print form gets the board as it stands, including the player's current entries.
            using (PrintBoardForm dlg = new PrintBoardForm(sudokuBoardView.Board))
            {
                dlg.ShowDialog(this);
            }
        }
    }
}
