namespace Talmerex.VisualGuard.Security.Action.Design.Scripts
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Scripting;
    using Keys = System.Windows.Forms.Keys;

    /// <summary>
    /// Editor for VGScript.
    /// </summary>
    internal sealed class VGScriptEditor : RichTextBox
    {
        /// <summary>
        /// Paint the window.
        /// </summary>
        private static bool paint = true;

        /// <summary>
        /// Contains settings for syntax coloring.
        /// </summary>
        private SyntaxSettings settings = new SyntaxSettings();

        /// <summary>
        /// Current being analysed line.
        /// </summary>
        private string line = string.Empty;

        /// <summary>
        /// Contains all regular expression for keywords.
        /// </summary>
        private string keywords = string.Empty;

        /// <summary>
        /// First line to be analyzed for syntax coloring.
        /// </summary>
        private int lineStart;

        /// <summary>
        /// Last line to be analyzed for syntax coloring.
        /// </summary>
        private int lineEnd;

        /// <summary>
        /// Regular expression for keywords.
        /// </summary>
        private Regex regexKeywords = null;

        /// <summary>
        /// Regular expression for the comments.
        /// </summary>
        private Regex regexComment = null;

        /// <summary>
        /// Regular expression for integers.
        /// </summary>
        private Regex regexNumber = null;
        
        /// <summary>
        /// Regular expression for the strings.
        /// </summary>
        private Regex regexString = null;

        /// <summary>
        /// Edited script.
        /// </summary>
        private VGScript source;
        
        /// <summary>
        /// The list of undo actions.
        /// </summary>
        private List<UndoProperty> undoHistory = new List<UndoProperty>(MAXUNDO);

        /// <summary>
        /// The current selected undo action.
        /// </summary>
        private int currentUndoHistoryIndex;

        /// <summary>
        /// Maximum number of entries kept in the undo history.
        /// </summary>
        private const int MAXUNDO = 200;

        /// <summary>
        /// Windows message for re-draw
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Windows message for mask event
        /// </summary>
        private const int EM_SETEVENTMASK = 1073;

        /// <summary>
        /// Indicate that redrawing of source is being processed.
        /// </summary>
        private bool redrawSource;

        /// <summary>
        /// Menu for source
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        private System.ComponentModel.IContainer components;

        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;

        /// <summary>
        /// A value indicating whether no addition to the undo history must be performed.
        /// </summary>
        private bool doNotAddToUndo;

        /// <summary>
        /// A snapshot of the whole text together with the selection to restore. Each entry holds a
        /// full copy of the text.
        /// </summary>
        [DebuggerDisplay("{Pos},{Length},{Text}")]
        private struct UndoProperty
        {
            public string Text;
            public int Pos;
            public int Length;
             
            public UndoProperty (string text, int pos, int length)
	        {
                this.Text = text;
                this.Pos = pos;
                this.Length = length;
	        }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VGScriptEditor"/> class.
        /// </summary>
        public VGScriptEditor()
        {
            this.InitializeComponent();
            // Setting Expression already resets the history; the reset below leaves a single empty
            // entry at index 0.
            this.Expression = string.Empty;
            this.DetectUrls = false;
            this.ClearUndoHistory();
            this.AddToUndoHistory(string.Empty, 0, 0);
        }

        /// <summary>
        /// Send messages to the window.
        /// </summary>
        /// <param name="hWnd">Window handle.</param>
        /// <param name="msg">Message to send.</param>
        /// <param name="wParam">First parameter.</param>
        /// <param name="lParam">Second parameter.</param>
        /// <returns>Return value of the message.</returns>
        [DllImport("User32")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Occurs when script is changed.
        /// </summary>
        public event EventHandler<EventArgs> ScriptChanged;

        /// <summary>
        /// Gets or sets the source being edited.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VGScript Source
        {
            get
            {
                // Script and expression modes exclude each other; a null source means expression
                // mode.
                if (this.source == null)
                {
                    throw new InvalidOperationException("The edited script is an expression");
                }

                // The script's Source is refreshed from the editor text on every read.
                this.source.Source = this.Text;
                return this.source;
            }

            set
            {
                VGArgumentValidation.CheckForNullReference(value, "Source");
                this.source = value;
                this.InitializeSource(this.source.Source, SyntaxSettings.GetSyntaxSettings(value.Language));
            }
        }

        /// <summary>
        /// Gets or sets the expression being edited.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Expression
        {
            get
            {
                if (this.source != null)
                {
                    throw new InvalidOperationException("The edited script is not an expression");
                }

                return this.Text;
            }

            set
            {
                this.source = null;
                this.InitializeSource(value, SyntaxSettings.GetExpressionSettings());
            }
        }

        /// <summary>
        /// Initializes the source.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="settings">The settings for coloration.</param>
        private void InitializeSource(string text, SyntaxSettings settings)
        {
            this.settings = settings;
            this.keywords = string.Empty;
            for (int i = 0; i < settings.Keywords.Length; i++)
            {
                string keyword = settings.Keywords[i];
                if (i == settings.Keywords.Length - 1)
                {
                    // Keywords go into the pattern unescaped, so regex metacharacters in a keyword
                    // act as regex syntax. Example: "if" and "then" give \bif\b|\bthen\b.
                    this.keywords = this.keywords + @"\b" + keyword + @"\b";
                }
                else
                {
                    this.keywords = this.keywords + @"\b" + keyword + @"\b" + "|";
                }
            }

            if (settings.IgnoreCase)
            {
                this.regexKeywords = new Regex(this.keywords, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            }
            else
            {
                this.regexKeywords = new Regex(this.keywords, RegexOptions.Compiled);
            }

            if (settings.Comment != null && settings.Comment.Length > 0)
            {
                // The comment marker is also a regex fragment. ".*$" carries the comment colour to
                // the end of the analysed line.
                this.regexComment = new Regex(settings.Comment + ".*$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            }
            else
            {
                this.regexComment = null;
            }

            if (settings.EnableIntegers)
            {
                // Matches whole or decimal numbers such as 42 or 3.14. The \b keeps digits inside
                // names such as x1 from matching.
                this.regexNumber = new Regex(@"\b(?:[0-9]*\.)?[0-9]+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            }

            if (settings.EnableStrings)
            {
                // The identifier is placed both outside and inside a character class, so it must
                // be a single character. With a double quote, the pattern matches "a\"b" as one
                // string, allows backslash escapes and never crosses a line end.
                string pattern = string.Format(@"{0}[^{0}\\\r\n]*(?:\\.[^{0}\\\r\n]*)*{0}", settings.StringIdentifier);
                this.regexString = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            }

            // The text is recorded before Text is set. The setter then finds the same text at the
            // current entry and only updates its selection, so a freshly loaded script has one
            // entry and cannot be undone.
            this.ClearUndoHistory();
            this.AddToUndoHistory(text, 0, 0);
            this.Text = text;
        }

        /// <summary>
        /// Processes the WndProc condition.
        /// </summary>
        /// <param name="m">Message send by windows.</param>
        [DebuggerHidden()]
        protected override void WndProc(ref Message m)
        {
            // 0xf is WM_PAINT. While the static paint flag is false, the message is answered
            // without painting, so the selection jumps made during colouring are not drawn.
            // Because the flag is static, this holds back painting for every editor instance at
            // once.
            if (m.Msg == 0xf && !this.DesignMode)
            {
                if (paint)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    m.Result = IntPtr.Zero;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #region Undo Right part

        /// <summary>
        /// Clears the undo history.
        /// </summary>
        private void ClearUndoHistory()
        {
            this.undoHistory.Clear();
            this.currentUndoHistoryIndex = -1;
        }

        /// <summary>
        /// Adds the to undo history.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="pos">The pos.</param>
        /// <param name="length">The length.</param>
        private void AddToUndoHistory(string text, int pos, int length)
        {
            if (this.doNotAddToUndo)
            {
                return;
            }
           
            // When the text equals the current entry, only the stored selection is refreshed, so
            // caret moves and colouring never create entries.
            if (this.currentUndoHistoryIndex >= 0 && this.undoHistory[this.currentUndoHistoryIndex].Text == text)
            {
                this.undoHistory[this.currentUndoHistoryIndex] = new UndoProperty(text, pos, length);
                return;
            }

            this.currentUndoHistoryIndex++;
            
            // Index 0 means the history was empty. Otherwise, entries past the new index are redo
            // states, and a new edit discards them.
            if (this.currentUndoHistoryIndex == 0)
            {
                this.undoHistory.Clear();
            }
            else if (this.undoHistory.Count!=0 && this.undoHistory.Count > this.currentUndoHistoryIndex)
            {
                this.undoHistory.RemoveRange(this.currentUndoHistoryIndex, this.undoHistory.Count - this.currentUndoHistoryIndex);
            }

            this.undoHistory.Add(new UndoProperty(text, pos, length));

            // Keeps at most MAXUNDO entries. When a 201st is added, the oldest is removed and the
            // index shifts back by one so it still points at the new entry.
            if (this.undoHistory.Count > MAXUNDO)
            {
                this.undoHistory.RemoveAt(0);
                this.currentUndoHistoryIndex--;
            }
        }

        /// <summary>
        /// Determines whether an undo can be performed.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can undo; otherwise, <c>false</c>.
        /// </returns>
        private bool CanUndo()
        {
            // Entry 0 is the loaded text, so undo stops there.
            return this.currentUndoHistoryIndex > 0;
        }

        /// <summary>
        /// Determines whether a redo can be performed.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can redo; otherwise, <c>false</c>.
        /// </returns>
        private bool CanRedo()
        {
            return this.currentUndoHistoryIndex < this.undoHistory.Count - 1;
        }

        /// <summary>
        /// Dos the undo.
        /// </summary>
        private void DoUndo()
        {
            if (!this.CanUndo())
            {
                return;
            }
            this.currentUndoHistoryIndex--;
            // Passing false keeps the restored text out of the history; the index already points
            // at it.
            this.SetText(this.undoHistory[this.currentUndoHistoryIndex].Text, false);
            this.Select(this.undoHistory[this.currentUndoHistoryIndex].Pos, this.undoHistory[this.currentUndoHistoryIndex].Length);
        }

        /// <summary>
        /// Dos the redo.
        /// </summary>
        private void DoRedo()
        {
            if (!this.CanRedo())
            {
                return;
            }
            this.currentUndoHistoryIndex++;
            this.SetText(this.undoHistory[this.currentUndoHistoryIndex].Text, false);
            this.Select(this.undoHistory[this.currentUndoHistoryIndex].Pos, this.undoHistory[this.currentUndoHistoryIndex].Length);
        }
        #endregion

        /// <summary>
        /// Analyzes the lines for syntax coloration and raise the corresponding event.
        /// </summary>
        /// <param name="e">Unused event parameter.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // SetText and the colouring below set paint to false, so any text change they cause
            // comes back here and is ignored: it adds nothing to the undo history and raises no
            // ScriptChanged. base.OnTextChanged is never called, so TextChanged handlers are not
            // raised and ScriptChanged is the only notification.
            if (!paint)
            {
                return;
            }
            
            string content = this.Text;
            // Every accepted edit stores a full copy of the text with the caret position. The
            // colouring below only changes colours, so it adds no entries.
            this.AddToUndoHistory(content, this.SelectionStart, this.SelectionLength);
            int firstSelectionStart;
            int lastSelectionEnd;

            // After a paste the pasted block ends at the caret, so colouring restarts from the
            // first character to cover every line the paste may span.
            if (this.redrawSource)
            {
                // Drawing all lines
                firstSelectionStart = 0;
                lastSelectionEnd = this.SelectionStart + this.SelectionLength;
                this.redrawSource = false;
            }
            else
            {
                firstSelectionStart = this.SelectionStart;
                // This is a length, not an end offset; the end is computed below as start plus
                // length.
                lastSelectionEnd = this.SelectionLength;
            }
 
            paint = false;
            // Scan back to the character after the previous line feed. Example: in "ab\ncd" with
            // the caret at 4, the scan stops on the '\n' at 2 and lineStart becomes 3. A scan that
            // runs past the start ends at -1, and the increment gives 0.
            if (firstSelectionStart <= 1)
            {
                this.lineStart = 0;
            }
            else
            {
                this.lineStart = firstSelectionStart;
                do
                {
                    this.lineStart--;
                }
                while (this.lineStart >= 0 && content[this.lineStart] != '\n');

                this.lineStart++;
            }

            int extremeSelectionEnd;
            extremeSelectionEnd = firstSelectionStart + lastSelectionEnd;
            if (extremeSelectionEnd > content.Length)
            {
                extremeSelectionEnd = content.Length;
            }

            // Extend to the end of the last touched line. In the example, extremeSelectionEnd goes
            // from 4 to 5 and the line "cd" is recoloured.
            while (extremeSelectionEnd < content.Length && content[extremeSelectionEnd] != '\n')
            {
                extremeSelectionEnd++;
            }

            this.lineEnd = firstSelectionStart;
            // Each line feed closes one line, and the next line starts after it. The last line
            // ends at extremeSelectionEnd, which may be the end of the text without a line feed.
            while (1 == 1)
            {
                if (this.lineEnd >= extremeSelectionEnd)
                {
                    this.line = content.Substring(this.lineStart, extremeSelectionEnd - this.lineStart);
                    this.ProcessLine();
                    break;
                }
                else if (content[this.lineEnd] == '\n')
                {
                    this.line = content.Substring(this.lineStart, this.lineEnd - this.lineStart);
                    this.ProcessLine();
                    this.lineStart = this.lineEnd + 1;
                }

                this.lineEnd++;
            }

            paint = true;
            if (this.ScriptChanged != null)
            {
                this.ScriptChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="m">Message send by windows.</param>
        /// <param name="keyData">More information about the key.</param>
        /// <returns><c>true</c> if the key was processed; otherwise the result of the base processing.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // Process Ctrl+Z (= Undo) and Ctrl+Y (= Redo).
            // Process Shift+Insert and Ctrl+V (= Paste).

            if (m.Msg == 0x100 || m.Msg == 0x0104)
            {
                // The current entry records the selection before any key acts on it, so returning
                // to this entry restores the caret where the user left it.
                this.ChangeSelectionInCurrentUndo();
                switch (keyData)
                {
                    // Returning true keeps the RichTextBox's own undo and redo from running, so
                    // the history here is the only one.
                    case Keys.Control | Keys.Z:
                        this.DoUndo();
                        return true;
                    case Keys.Control | Keys.Y:
                        this.DoRedo();
                        return true;
                    case Keys.Shift | Keys.Insert:
                    case Keys.Control | Keys.V:
                        // Paste some text into the control
                // Data stored into clipboard.
                if ((Clipboard.GetDataObject() != null) && (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text, true)))
                {
                    // Replaces the clipboard content with its plain text before the paste runs, so
                    // formatting is not pasted. The clipboard keeps only that text afterwards.
                    Clipboard.SetDataObject(Clipboard.GetDataObject().GetData(DataFormats.Text, true));
                    this.redrawSource = true;
                }
                // The key continues to base processing, so the control itself performs the paste.
                break;
                }
            }

            return base.ProcessCmdKey(ref m, keyData);
        }
        
        /// <summary>
        /// Processes a line.
        /// </summary>
        private void ProcessLine()
        {
            int selectionStart = this.SelectionStart;
 
            // Coloring a line.
            this.Select(this.lineStart, this.line.Length);
            this.SelectionColor = Color.Black;
            // Order matters here, because later passes overwrite earlier colours. A keyword or
            // number inside a string takes the string colour, and everything from the comment
            // marker onward takes the comment colour.
            this.ProcessRegex(this.regexKeywords, this.settings.KeywordColor);
            
            if (this.settings.EnableIntegers)
            {
                this.ProcessRegex(this.regexNumber, this.settings.IntegerColor);
            }

            if (this.settings.EnableStrings)
            {
                this.ProcessRegex(this.regexString, this.settings.StringColor);
            }

            if (this.settings.EnableComments && this.regexComment != null)
            {
                this.ProcessRegex(this.regexComment, this.settings.CommentColor);
            }

            if (selectionStart >= 0)
            {
                this.SelectionStart = selectionStart;
            }

            // Collapses the selection back to the caret and resets the insertion colour, so typed
            // text does not take the last regex colour.
            this.SelectionLength = 0;
            this.SelectionColor = Color.Black;
        }

        /// <summary>
        /// Initialize the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGScriptEditor));
            this.contextMenuStrip = new ContextMenuStrip(components);
            undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            //
            //undoToolStripMenuItem
            //
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            //
            //toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
             // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            //
            // selectAllToolStripMenuItem
            //
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            // 
            // VGScriptEditor
            //
            this.AcceptsTab = true;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.DetectUrls = false;
            resources.ApplyResources(this, "$this");
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VGScriptEditor_MouseUp);
            this.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Processes the regex.
        /// </summary>
        /// <param name="regex">The regex.</param>
        /// <param name="color">The color.</param>
        private void ProcessRegex(Regex regex, Color color)
        {
            Match m;

            for (m = regex.Match(this.line); m.Success; m = m.NextMatch())
            {
                int start = this.lineStart + m.Index;
                int length = m.Length;
                
                this.Select(start, length);
                this.SelectionColor = color;
            }
        }

        /// <summary>
        /// Gets or sets the text of the control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // In design mode the text is set directly, without colouring or the window
                // messages that SetText sends.
                if (this.DesignMode)
                {
                    base.Text = value;
                    return;
                }

                this.SetText(value, true);
            }
        }

        /// <summary>
        /// Sets the text of the control.
        /// </summary>
        /// <param name="value">The new text.</param>
        /// <param name="registerForUndo">A value indicating whether the modification must be included in the undo history.</param>
        private void SetText(string value, bool registerForUndo)
        {
            paint = false;

            // WM_SETREDRAW with 0 stops redrawing. EM_SETEVENTMASK with 0 clears the notification
            // mask and returns the previous one, which the finally block restores. Both must be
            // undone even when the method returns early.
            SendMessage(this.Handle, WM_SETREDRAW, 0, 0);
            int eventMask = SendMessage(this.Handle, EM_SETEVENTMASK, 0, 0);

            try
            {
                this.doNotAddToUndo = true;
                base.Text = value;

                // An empty value leaves through this return. The finally block still runs, but the
                // undo registration after it is skipped.
                if (this.Text.Length == 0)
                {
                    return;
                }

                int index = 0;
                for (int i = 0; i < this.Lines.Length; i++)
                {
                    this.line = this.Lines[i];
                    this.lineStart = index;
                    this.lineEnd = this.lineStart + this.line.Length;
                    this.ProcessLine();
                    // The offset advances by one per line break, so this relies on each break in
                    // Text being a single character.
                    index += this.line.Length + 1;
                }
            }
            finally
            {
                paint = true;
                SendMessage(this.Handle, WM_SETREDRAW, 1, 0);
                SendMessage(this.Handle, EM_SETEVENTMASK, 0, eventMask);
                this.Invalidate(true);
                this.doNotAddToUndo = false;
            }

            if (registerForUndo)
            {
                // The entry puts the caret at the end of the new text.
                this.AddToUndoHistory(value, value.Length, 0);
            }
        }

        /// <summary>
        /// Selects the word.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="column">The column.</param>
        public void SelectWord(int line, int column)
        {
            int start = 0;
            int length = 0;
           
            // A line past the end leaves start and length at 0, so the result is only focus and an
            // empty selection at the start.
            if (line < this.Lines.Length)
            {
                for (int i = 0; i < line; i++)
                {
                    // Adds one per line for the break. Example: with lines "ab" and "cde", line 1
                    // column 2 gives 3 + 2 = 5, which is the 'e'.
                    start += this.Lines[i].Length + 1;
                }

                start += column;

                string text = this.Text;

                if (start >= text.Length)
                {
                    // Error.
                    start = text.Length - 1;
                }
                else
                {
                    int i = text.IndexOfAny(settings.TokenSeparators, start);
                    if (i > 0)
                    {
                        length = i - start;
                    }
                    else
                    {
                        length = text.Length - (start + 1);
                    }
                }
            }

            this.Focus();
            this.Select(start, length);
        }

        #region Undo Left part
        private void ChangeSelectionInCurrentUndo()
        {
            if (this.currentUndoHistoryIndex < 0)
            {
                return;
            }

            // Rewrites the selection of the current entry without touching its text or the index.
            this.undoHistory[this.currentUndoHistoryIndex] = new UndoProperty(this.undoHistory[this.currentUndoHistoryIndex].Text, this.SelectionStart, this.SelectionLength);
        }
 
        private void OnSelectionChanged(object sender, EventArgs e)
        {
        }

        private void VGScriptEditor_MouseUp(object sender, MouseEventArgs e)
        {
            this.ChangeSelectionInCurrentUndo();
        }
        #endregion

        #region Menu Source

        /// <summary>
        /// Copy source to clipboard.
        /// </summary>
        /// <param name="sender">Unused parameter.</param>
        /// <param name="e">Unused parameter.</param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        /// <summary>
        /// Moves source to clipboard.
        /// </summary>
        /// <param name="sender">Unused parameter.</param>
        /// <param name="e">Unused parameter.</param>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cut();
        }

        /// <summary>
        /// Paste source from clipboard.
        /// </summary>
        /// <param name="sender">Unused parameter.</param>
        /// <param name="e">Unused parameter.</param>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Paste();
        }

        /// <summary>
        /// Redo the last undone operation.
        /// </summary>
        /// <param name="sender">The control.</param>
        /// <param name="e">Event parameters.</param>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DoRedo();
        }

        /// <summary>
        /// Selects all the text in the control.
        /// </summary>
        /// <param name="sender">The control.</param>
        /// <param name="e">Event parameters.</param>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SelectAll();
        }
        
        /// <summary>
        /// Undo the last modification.
        /// </summary>
        /// <param name="sender">The control.</param>
        /// <param name="e">Event parameters.</param>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DoUndo();
        }
        
        /// <summary>
        /// Manages the opening of the contextual menu.
        /// </summary>
        /// <param name="sender">The control.</param>
        /// <param name="e">Event parameters.</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Cut, paste, undo and redo are disabled on a read-only control, while copy only needs
            // a selection.
            this.cutToolStripMenuItem.Enabled = this.SelectionLength > 0 && !this.ReadOnly;
            this.copyToolStripMenuItem.Enabled = this.SelectionLength > 0;
            this.pasteToolStripMenuItem.Enabled = !this.ReadOnly && Clipboard.ContainsText();
            this.undoToolStripMenuItem.Enabled = !this.ReadOnly && this.CanUndo();
            this.redoToolStripMenuItem.Enabled = !this.ReadOnly && this.CanRedo();
        }
        #endregion
    }
}
