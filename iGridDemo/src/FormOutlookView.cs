/*
 * Builds a form with two grids: a read-only message list filled with 500 random messages, and a
 * narrow checkbox list of display options beside it. On load the option rows are built first,
 * because the message list reads them through IsOptionSet while it is populated. Row heights for
 * the preview and no-preview states are then measured once on a prototype row and cached, one set
 * per separating-line setting. A message's type, flag, importance and attachment live only in cell
 * image indexes, so paired helpers map those values to and from image-list positions. Mouse, menu
 * and option-grid events edit those cells and then regroup, resort or recompute preview heights.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class FormOutlookView : System.Windows.Forms.Form
    {
        /// <summary>
        /// The designer gives image 16 the key "Flag Placeholder". It is painted in an empty Flag
        /// cell only while the mouse is over that cell or its flag menu is open, and it is never
        /// stored in the cell.
        /// </summary>
        private const int cFlagPlaceholderImageIndex = 16;
        /// <summary>
        /// Text of the OK/Cancel box shown by the three message-menu handlers when the
        /// right-clicked selection contains at least one group row.
        /// </summary>
        private const string cActionWillApplyToGroupsCaution =
            "This action will apply to all items\nin the selected groups.";

        private System.ComponentModel.IContainer components;

        private iGrid fGridOutlook;
        private iGrid fGridOptions;
        private iGCellStyle fCellStyleImportance;
        private iGCellStyle fCellStyleType;
        private iGCellStyle fCellStyleAttachment;
        private iGCellStyle fCellStyleFrom;
        private iGCellStyle fCellStyleTo;
        private iGCellStyle fCellStyleSubject;
        private iGCellStyle fCellStyleReceived;
        private iGCellStyle fCellStyleSize;
        private iGCellStyle fCellStyleFlag;
        private iGColHdrStyle fColHdrStyleImportance;
        private iGColHdrStyle fColHdrStyleType;
        private iGColHdrStyle fColHdrStyleAttachment;
        private iGColHdrStyle fColHdrStyleFrom;
        private iGColHdrStyle fColHdrStyleTo;
        private iGColHdrStyle fColHdrStyleSubject;
        private iGColHdrStyle fColHdrStyleReceived;
        private iGColHdrStyle fColHdrStyleSize;
        private iGColHdrStyle fColHdrStyleFlag;
        private iGCellStyle fCellStyleOptionCheck;
        private iGCellStyle fCellStyleOptionName;
        private iGCellStyle fCellStylePreview;
        private iGCellStyle fCellStyleGroup;
        private iGCellStyle fCellStyleOptionGroup;
        private ImageList fImageList;
        private ContextMenuStrip fHeaderMenu;
        private ToolStripMenuItem fHeaderMenuItemSortAscending;
        private ToolStripMenuItem fHeaderMenuItemSortDescending;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem fHeaderMenuItemGroupByColumn;
        private ToolStripMenuItem fHeaderMenuItemDontGroupByColumn;
        private ContextMenuStrip fFlagMenu;
        private ToolStripMenuItem fFlagMenuItemRed;
        private ToolStripMenuItem fFlagMenuItemBlue;
        private ToolStripMenuItem fFlagMenuItemYellow;
        private ToolStripMenuItem fFlagMenuItemGreen;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem fFlagMenuItemComplete;
        private ToolStripMenuItem fFlagMenuItemClear;
        private ContextMenuStrip fMessageMenu;
        private ToolStripMenuItem fMessageMenuItemMarkRead;
        private ToolStripMenuItem fMessageMenuItemMarkUnread;
        private ToolStripMenuItem fMessageMenuItemDelete;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem fHeaderMenuItemGroupByBox;
        private Panel fPanelOptions;
        private Panel fPanelGrid;

        /// <summary>
        /// Fore color that CellDynamicFormatting applies to every column cell of an unread message.
        /// The row text cell is excluded.
        /// </summary>
        private Color fUnreadMessageColor = Color.FromArgb(0, 90, 158);
        /// <summary>
        /// Null until the first CellDynamicFormatting call, which creates it as a bold copy of the
        /// grid font and then reuses it for every unread cell.
        /// </summary>
        private Font fUnreadMessageFont;
        /// <summary>
        /// Heights measured in PopulateMessageList while the one-pixel horizontal grid lines are
        /// shown. A visible line changes the result of AutoHeight, so each line state keeps its own
        /// pair of heights.
        /// </summary>
        private RowHeights fRowHeightsSeparatingLinesOn;
        /// <summary>
        /// The same pair of heights, measured with the horizontal grid line width set to 0.
        /// </summary>
        private RowHeights fRowHeightsSeparatingLinesOff;
        /// <summary>
        /// True until FormOutlookView_Load finishes populating. fGridOutlook_SizeChanged ignores
        /// width changes while it is set, so layout during start-up starts no timer.
        /// </summary>
        private bool fInitializing = true;
        /// <summary>
        /// Width seen by the last SizeChanged event. Comparing against it lets height-only resizes
        /// skip the preview height recalculation.
        /// </summary>
        private int fOldWidth;
        /// <summary>
        /// Debounce timer for width changes. A new one is created on each qualifying resize, and
        /// the previous one is stopped first.
        /// </summary>
        private Timer fTimer;
        /// <summary>
        /// Row index of the Flag cell under the mouse, or -1 when none. Both dynamic-paint handlers
        /// read it to draw the placeholder image and the highlight.
        /// </summary>
        private int fHotFlagRowIndex = -1;
        /// <summary>
        /// Bounds of the Flag cell the mouse last entered or left. fFlagMenu_Closed repaints this
        /// rectangle after the flag menu closes.
        /// </summary>
        private Rectangle fHotFlagCellBounds;
        /// <summary>
        /// Row index whose flag menu is open, or -1 when it is closed. fFlagMenu_ItemClicked writes
        /// the chosen flag into this row.
        /// </summary>
        private int fFlagMenuRowIndex = -1;
        /// <summary>
        /// Set by fGridOutlook_CellMouseUp when the selection contains a group row. The Mark and
        /// Delete handlers then ask for confirmation first.
        /// </summary>
        private bool fMessageMenuGroupSelected;
        /// <summary>
        /// Column index of the header that was last right-clicked. It is recorded before the header
        /// menu opens, and every header menu handler acts on this column.
        /// </summary>
        private int fHeaderMenuColIndex;

        public FormOutlookView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters here. The option rows must exist before PopulateMessageList,
        /// which calls IsOptionSet. fInitializing is cleared only after population, so resizes from
        /// then on recompute preview heights.
        /// </summary>
        private void FormOutlookView_Load(object sender, EventArgs e)
        {
            // This sample shows how to build a flat main grid that resembles an Outlook View (version 2003, 2007).

            BuildOptionList();
            SetFlagMenuImages();
            PopulateMessageList();
            fInitializing = false;

            // Seeds the width comparison, so the first SizeChanged event after load reacts only to
            // a real change in width.
            fOldWidth = fGridOutlook.Width;
            fGridOutlook.Tag = "PRINT_ONE_PAGE_WIDTH";
        }

        #region Helper Methods

        /// <summary>
        /// Each option row's Key is what IsOptionSet and fGridOptions_AfterCommitEdit look up.
        /// Column rows are keyed "Column_" plus the column key, and AfterCommitEdit strips that
        /// 7-character prefix again. The three preview rows act as one radio group: they start with
        /// only Unread checked, and SwitchAutoPreviewModeOptions keeps exactly one of them checked.
        /// </summary>
        private void BuildOptionList()
        {
            // BeginUpdate is paired with EndUpdate in finally, so the grid resumes drawing even if
            // adding rows throws.
            fGridOptions.BeginUpdate();
            try
            {
                // Add column options
                OptionListAddGroup("Columns:");
                foreach (iGCol col in fGridOutlook.Cols)
                {
                    // The initial check state mirrors each column's designer Visible value. The To
                    // column starts hidden, so its box starts unchecked.
                    OptionListAddOption("Column_" + col.Key, col.Key, col.Visible);
                }

                // Add automatic preview options
                OptionListAddGroup("Auto preview:");
                OptionListAddOption("Preview All", "All messages", false);
                OptionListAddOption("Preview Unread", "Unread messages", true);
                OptionListAddOption("Preview None", "None", false);

                // Other options
                OptionListAddGroup("Other options:");
                OptionListAddOption("Preview 3 Rows", "Limit message preview by 3 text lines", true);
                OptionListAddOption("Show When Grouped", "Show Received/Size columns when grouped", true);
                OptionListAddOption("Expand Groups", "Expand group rows by default", false);
                OptionListAddOption("Separating Lines", "Message separating lines", false);

                // Compute row heights
                fGridOptions.Rows.AutoHeight();
            }
            finally
            {
                fGridOptions.EndUpdate();
            }
        }

        /// <summary>
        /// Every flag menu item's Tag holds a MessageFlag name. The name is parsed and mapped
        /// through GetFlagImageIndex, so each menu icon is the same image the Flag column shows.
        /// The as-cast skips the separator. The Clear item (Tag "None") gets no image. Enum.Parse
        /// throws if any item's Tag is not a MessageFlag name.
        /// </summary>
        private void SetFlagMenuImages()
        {
            foreach (object item in fFlagMenu.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    MessageFlag flag = (MessageFlag)Enum.Parse(typeof(MessageFlag), (string)menuItem.Tag);
                    if (flag != MessageFlag.None)
                    {
                        menuItem.Image = fImageList.Images[GetFlagImageIndex(flag)];
                    }
                }
            }
        }

        /// <summary>
        /// Heights are measured first on a single prototype row, which is then cleared before 500
        /// random rows are added. All random values come from one Random seeded with 90 and drawn
        /// in a fixed column order, so each run produces the same content. Received dates are still
        /// offsets from the current time.
        /// </summary>
        private void PopulateMessageList()
        {
            fGridOutlook.BeginUpdate();
            try
            {
                // Set content indents
                iGIndent indent = new iGIndent(1, 3, 1, 2);
                foreach (iGCol col in fGridOutlook.Cols)
                {
                    col.CellStyle.ContentIndent = indent;
                }
                fGridOutlook.RowTextCol.CellStyle.ContentIndent = new iGIndent(1, 0, 1, 3);

                // Set the format provider for the Received column
                fGridOutlook.Cols["Received"].CellStyle.FormatProvider = new CustomDateFormatProvider();

                // Set the format provider for the Size column
                fGridOutlook.Cols["Size"].CellStyle.FormatProvider = new MessageSizeFormatProvider();

                // Compute the row heights
                iGRow rowPrototype = fGridOutlook.Rows.Add();
                rowPrototype.Cells["Type"].ImageIndex = 0;
                rowPrototype.Cells["From"].Value = "M";
                rowPrototype.RowTextCell.Value = "M\nM\nM"; // 3 lines for appropriate height calculation

                // Each height is measured twice, with the horizontal lines at width 1 and then at
                // width 0. This fills both RowHeights fields with matching values.
                ShowSeparatingLines(true);
                rowPrototype.AutoHeight();
                fRowHeightsSeparatingLinesOn.PreviewMax3Rows = rowPrototype.Height;
                ShowSeparatingLines(false);
                rowPrototype.AutoHeight();
                fRowHeightsSeparatingLinesOff.PreviewMax3Rows = rowPrototype.Height;

                // With row text hidden, AutoHeight measures the message line alone, which gives
                // the WithoutPreview heights. Row text is shown again right after.
                fGridOutlook.RowTextVisible = false;
                ShowSeparatingLines(true);
                rowPrototype.AutoHeight();
                fRowHeightsSeparatingLinesOn.WithoutPreview = rowPrototype.Height;
                ShowSeparatingLines(false);
                rowPrototype.AutoHeight();
                fRowHeightsSeparatingLinesOff.WithoutPreview = rowPrototype.Height;
                fGridOutlook.RowTextVisible = true;

                // Compute the group row height
                rowPrototype.Type = iGRowType.AutoGroupRow;
                rowPrototype.RowTextCell.Value = "M";
                rowPrototype.RowTextCell.ImageIndex = 0;
                rowPrototype.RowTextCell.Style = fGridOutlook.GroupRowLevelStyles[0];
                rowPrototype.AutoHeight();
                fGridOutlook.DefaultAutoGroupRow.Height = rowPrototype.Height;
                fGridOutlook.Rows.Clear();

                // Set appropriate separating lines
                ShowSeparatingLines(IsOptionSet("Separating Lines"));

                // Add rows
                fGridOutlook.Rows.AddRange(500);

                // Populate cells
                Random random = new Random(90);
                foreach (iGCell cell in fGridOutlook.Cols["Importance"].Cells)
                {
                    cell.ImageIndex = GetImportanceImageIndex(GetRandomImportance(random));
                }
                foreach (iGCell cell in fGridOutlook.Cols["Attachment"].Cells)
                {
                    cell.ImageIndex = GetAttachmentImageIndex(GetRandomAttachment(random));
                }
                foreach (iGCell cell in fGridOutlook.Cols["From"].Cells)
                {
                    cell.Value = GetRandomFrom(random);
                }
                foreach (iGCell cell in fGridOutlook.Cols["Subject"].Cells)
                {
                    cell.Value = GetRandomSubject(random);
                }
                foreach (iGCell cell in fGridOutlook.Cols["Received"].Cells)
                {
                    cell.Value = GetRandomDate(random);
                }
                foreach (iGCell cell in fGridOutlook.Cols["Size"].Cells)
                {
                    cell.Value = GetRandomSize(random);
                }
                foreach (iGCell cell in fGridOutlook.Cols["Flag"].Cells)
                {
                    cell.ImageIndex = GetFlagImageIndex(GetRandomFlag(random));
                }
                foreach (iGCell cell in fGridOutlook.RowTextCol.Cells)
                {
                    cell.Value = GetRandomBody(random);
                }

                // Set default sorting
                fGridOutlook.SortObject.Add("Received", iGSortOrder.Descending);
                fGridOutlook.Sort();

                // Now that rows have been sorted, populate Type column with unread message indicators
                foreach (iGCell cell in fGridOutlook.Cols["Type"].Cells)
                {
                    MessageType type = GetRandomType(random, cell.RowIndex, 5);
                    cell.ImageIndex = GetTypeImageIndex(type);
                }

                // Apply auto preview
                AutoPreviewUpdate();
            }
            finally
            {
                fGridOutlook.EndUpdate();
            }
        }

        #endregion

        #region Scaling

        /// <summary>
        /// The option grid's row heights and first column width are pixel values. They are
        /// multiplied by the same factors the form scale passes in, and adding 0.5 before the int
        /// cast rounds to nearest. For example, a height of 18 at dy 1.25 gives 22.5 + 0.5 = 23.
        /// </summary>
        protected override void ScaleCore(float dx, float dy)
        {
            base.ScaleCore(dx, dy);

            fGridOptions.BeginUpdate();
            try
            {
                // Scale row heights
                foreach (iGRow row in fGridOptions.Rows)
                {
                    row.Height = (int)(row.Height * dy + 0.5);
                }
                // Scale first column width
                fGridOptions.Cols[0].Width = (int)(fGridOptions.Cols[0].Width * dx + 0.5);
            }
            finally
            {
                fGridOptions.EndUpdate();
            }
        }

        #endregion

        #region fGridOutlook

        #region DynamicNonStyleContents

        /// <summary>
        /// Only Flag cells whose stored image is -1 (no flag) are changed, and only for painting.
        /// The placeholder appears under the mouse or while the menu is open, but the cell still
        /// reads as MessageFlag.None.
        /// </summary>
        private void fGridOutlook_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag"
                && fGridOutlook.Cells[e.RowIndex, e.ColIndex].ImageIndex == -1)
            {
                if (fHotFlagRowIndex == e.RowIndex || fFlagMenuRowIndex == e.RowIndex)
                {
                    e.ImageIndex = cFlagPlaceholderImageIndex;
                }
            }
        }

        #endregion

        #region DynamicStyles

        /// <summary>
        /// The hot or menu-open Flag cell is drawn with the selected-row back color. Every column
        /// cell of an unread message is drawn bold in fUnreadMessageColor. ColIndex -1 is the row
        /// text cell, which is skipped so preview text keeps its own style.
        /// </summary>
        private void fGridOutlook_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
        {
            // Highlight the flag cell under the mouse or the one whose flag menu is open
            if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                if (fHotFlagRowIndex == e.RowIndex || fFlagMenuRowIndex == e.RowIndex)
                {
                    e.BackColor = fGridOutlook.SelRowsBackColor;
                }
            }

            // Create the unread message font and use it with unread messages.
            if (fUnreadMessageFont == null)
            {
                fUnreadMessageFont = new Font(fGridOutlook.Font, FontStyle.Bold);
            }
            if (e.ColIndex != -1 && GetTypeFromImageIndex(fGridOutlook.Cells[e.RowIndex, "Type"].ImageIndex) == MessageType.Unread)
            {
                e.Font = fUnreadMessageFont;
                e.ForeColor = fUnreadMessageColor;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns one of ten fixed sender strings. Next(10) yields 0 to 9, and the default branch
        /// covers 9.
        /// </summary>
        string GetRandomFrom(Random random)
        {
            switch (random.Next(10))
            {
                case 0: return "Carl Ridenhour";
                case 1: return "Dale Winton";
                case 2: return "Richard D James";
                case 3: return "Luke Slater";
                case 4: return "Mark Bell";
                case 5: return "Frank Black";
                case 6: return "Richard Clayderman";
                case 7: return "James Last";
                case 8: return "Thurston Moore";
                default: return "Beth Gibbons";
            }
        }

        /// <summary>
        /// Returns one of ten fixed subject strings, with the default branch covering 9.
        /// </summary>
        string GetRandomSubject(Random random)
        {
            switch (random.Next(10))
            {
                case 0: return "RE: FW: What Jimmy didn't say";
                case 1: return "RE: Funny meeting in the park";
                case 2: return "FW: The secret world of plants";
                case 3: return "U know u gonna dig this";
                case 4: return "What you forgot to read on the weekend";
                case 5: return "RE: Check out this";
                case 6: return "Belated Happy Birthday";
                case 7: return "RE: What's the score?";
                case 8: return "Check out this";
                default: return "Don't say you heard this!";
            }
        }

        /// <summary>
        /// Returns one of ten fixed preview bodies. Some contain '\n', so previews can have several
        /// paragraphs, and SplitIntoLines keeps those breaks in tooltips.
        /// </summary>
        string GetRandomBody(Random random)
        {
            switch (random.Next(10))
            {
                case 0: return "Impress passing airline passengers by painting " +
                    "a large blue rectangle in your back garden. " +
                    "They will think that you have a swimming pool.";
                case 1: return "Bus drivers: pretend to be an airline pilot " +
                    "by wedging the accelerator pedal down with a brick, " +
                    "tying the steering wheel to your seat with a rope " +
                    "and then walking up and down the aisle " +
                    "asking passengers if they are having a nice trip.";
                case 2: return "Once there were three turtles. One day they decided to go on a picnic. When they got there, " +
                    "they realized they had forgotten the soda. The youngest turtle said he would go home and get it " +
                    "if they wouldn't eat the sandwiches until he got back. A week went by, then a month, finally a year, " +
                    "when the two turtles said, \"oh, come on, let's eat the sandwiches.\"\n" +
                    "Suddenly the little turtle popped up from behind a rock and said, " +
                    "\"If you do, I won't go!\"";
                case 3: return "A skeleton walks into a bar. He goes up to the barman and asks for a pint of beer and a mop.";
                case 4: return "A guy is sitting at home when he hears a knock at the door. He opens the door and sees a snail on the porch. " +
                    "He picks up the snail and throws it as far as he can. Three years later there's a knock on the door. " +
                    "He opens it and sees the same snail. The snail says: 'What the hell was that all about?'";
                case 5: return "Two campers are walking through the woods when a " +
                    "huge brown bear suddenly appears in the clearing about 50 feet " +
                    "in front of them. The bear sees the campers and begins to head toward them. " +
                    "The first guy drops his backpack, digs out a pair of sneakers, " +
                    "and frantically begins to put them on.\n" +
                    "The second guy says, \"What are you doing? " +
                    "Sneakers won't help you outrun that bear.\"\n" +
                    "\"I don’t need to outrun the bear,\" the first guy says. " +
                    "\"I just need to outrun you.\"";
                case 6: return "A bank robber pulls out gun points it at the teller, and says, \"Give me all the money or you're geography!\" " +
                    "The puzzled teller replies, \"Did you mean to say 'or you're history?'\" The robber says, " +
                    "\"Don't change the subject!\"";
                case 7: return "A family of mice were surprised by a big cat. Father Mouse jumped and and said, " +
                    "\"Bow - wow!\" The cat ran away. \"What was that, Father?\" asked Baby Mouse. \"Well, son, that's why it's important to learn a second language.\"";
                case 8: return "What do you call a boomerang that doesn’t come back? A stick.";
                default: return "Q: Is Google male or female?\nA: Female, because it doesn't let you finish a sentence before making a suggestion.";
            }
        }

        /// <summary>
        /// Sizes are in bytes, and Next's upper bound is exclusive. With 1 chance in 8 the size is
        /// 1,000,000 to 9,999,999; with 1 in 8 it is 20,000 to 999,999; otherwise it is 5,120 to
        /// 19,999. Most messages therefore land in the Tiny or Small size groups.
        /// </summary>
        int GetRandomSize(Random random)
        {
            switch (random.Next(8))
            {
                case 0: return random.Next(1000000, 10000000);
                case 1: return random.Next(20000, 1000000);
                default: return random.Next(5120, 20000);
            }
        }

        /// <summary>
        /// 30 * 24 * 60 = 43,200 minutes. The result lies between 0 and 43,199 minutes before the
        /// current time, which is within the last 30 days.
        /// </summary>
        DateTime GetRandomDate(Random random)
        {
            return DateTime.Now.AddMinutes(-random.Next(30 * 24 * 60));
        }

        /// <summary>
        /// Out of 7 equal outcomes, 2 give High, 1 gives Low and 4 give Normal.
        /// </summary>
        MessageImportance GetRandomImportance(Random random)
        {
            switch (random.Next(7))
            {
                case 0:
                case 1:
                    return MessageImportance.High;
                case 2:
                    return MessageImportance.Low;
                default:
                    return MessageImportance.Normal;
            }
        }

        /// <summary>
        /// Image indexes follow the designer keys: 5 is Importance High and 4 is Importance Low.
        /// Normal returns -1, which leaves the cell without an image.
        /// </summary>
        int GetImportanceImageIndex(MessageImportance importance)
        {
            switch (importance)
            {
                case MessageImportance.High:
                    return 5;
                case MessageImportance.Normal:
                    return -1;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Rows whose index is below numberUnread are always Unread. Every other row is Replied,
        /// Read or Forwarded with equal chance, so none of them are unread.
        /// </summary>
        MessageType GetRandomType(Random random, int rowIndex, int numberUnread)
        {
            if (rowIndex < numberUnread)
            {
                return MessageType.Unread;
            }
            switch (random.Next(3))
            {
                case 0: return MessageType.Replied;
                case 1: return MessageType.Read;
                default: return MessageType.Forwarded;
            }
        }

        /// <summary>
        /// Maps a type to image 6, 7, 8 or 9, the "Type ..." keys in the designer. It must stay the
        /// inverse of GetTypeFromImageIndex, because the cell image is the only stored type.
        /// </summary>
        int GetTypeImageIndex(MessageType type)
        {
            switch (type)
            {
                case MessageType.Unread:
                    return 6;
                case MessageType.Read:
                    return 7;
                case MessageType.Replied:
                    return 8;
                default:
                    return 9;
            }
        }

        /// <summary>
        /// Inverse of GetTypeImageIndex. Any index other than 6, 7 or 8, including -1, reads as
        /// Forwarded, so only image 6 ever counts as Unread.
        /// </summary>
        MessageType GetTypeFromImageIndex(int imageIndex)
        {
            switch (imageIndex)
            {
                case 6:
                    return MessageType.Unread;
                case 7:
                    return MessageType.Read;
                case 8:
                    return MessageType.Replied;
                default:
                    return MessageType.Forwarded;
            }
        }

        /// <summary>
        /// An even chance of None or Exists.
        /// </summary>
        MessageAttachment GetRandomAttachment(Random random)
        {
            if (random.Next(2) == 0)
            {
                return MessageAttachment.None;
            }
            else
            {
                return MessageAttachment.Exists;
            }
        }

        /// <summary>
        /// Every value other than None maps to image 10, the "Attachment" key. None maps to -1,
        /// which shows no icon.
        /// </summary>
        int GetAttachmentImageIndex(MessageAttachment attach)
        {
            if (attach != MessageAttachment.None)
            {
                return 10;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Out of 14 outcomes, 2 give Red; Blue, Yellow, Green and Complete get 1 each; the
        /// remaining 8 give None.
        /// </summary>
        MessageFlag GetRandomFlag(Random random)
        {
            switch (random.Next(14))
            {
                case 0:
                case 1:
                    return MessageFlag.Red;
                case 2:
                    return MessageFlag.Blue;
                case 3:
                    return MessageFlag.Yellow;
                case 4:
                    return MessageFlag.Green;
                case 5:
                    return MessageFlag.Complete;
                default:
                    return MessageFlag.None;
            }
        }

        /// <summary>
        /// Flags map to images 11 to 15, the "Flag ..." keys, and None maps to -1. The same indexes
        /// are used for the flag menu icons.
        /// </summary>
        int GetFlagImageIndex(MessageFlag flag)
        {
            switch (flag)
            {
                case MessageFlag.Red:
                    return 11;
                case MessageFlag.Blue:
                    return 12;
                case MessageFlag.Yellow:
                    return 13;
                case MessageFlag.Green:
                    return 14;
                case MessageFlag.Complete:
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Inverse of GetFlagImageIndex. Any index outside 11 to 15, including -1 and the
        /// placeholder 16, reads as None.
        /// </summary>
        MessageFlag GetFlagFromImageIndex(int imageIndex)
        {
            switch (imageIndex)
            {
                case 11:
                    return MessageFlag.Red;
                case 12:
                    return MessageFlag.Blue;
                case 13:
                    return MessageFlag.Yellow;
                case 14:
                    return MessageFlag.Green;
                case 15:
                    return MessageFlag.Complete;
                default:
                    return MessageFlag.None;
            }
        }

        /// <summary>
        /// Finds the flag menu item to check for a given flag. None maps to the Clear item,
        /// although CellMouseUp calls this only when a flag is set.
        /// </summary>
        ToolStripMenuItem GetMenuItemFromFlag(MessageFlag flag)
        {
            switch (flag)
            {
                case MessageFlag.Red:
                    return fFlagMenuItemRed;
                case MessageFlag.Blue:
                    return fFlagMenuItemBlue;
                case MessageFlag.Yellow:
                    return fFlagMenuItemYellow;
                case MessageFlag.Green:
                    return fFlagMenuItemGreen;
                case MessageFlag.Complete:
                    return fFlagMenuItemComplete;
                default:
                    return fFlagMenuItemClear;
            }
        }

        #endregion

        #region Auto Preview

        /// <summary>
        /// Picks the first checked preview option in the order All, Unread, None, and falls back to
        /// None when no box is checked.
        /// </summary>
        void AutoPreviewUpdate()
        {
            if (IsOptionSet("Preview All"))
            {
                AutoPreviewUpdate(AutoPreviewMode.All);
            }
            else if (IsOptionSet("Preview Unread"))
            {
                AutoPreviewUpdate(AutoPreviewMode.Unread);
            }
            else
            {
                AutoPreviewUpdate(AutoPreviewMode.None);
            }
        }

        /// <summary>
        /// Only normal message rows are touched; group rows keep the height set through
        /// DefaultAutoGroupRow. A row that shows its preview is auto-sized with the wrapped text,
        /// then clamped to the three-line height when that option is on. Every other row is fixed
        /// to the no-preview height. Both heights come from the set matching the current
        /// separating-line option.
        /// </summary>
        void AutoPreviewUpdate(AutoPreviewMode mode)
        {
            bool limit3Rows = IsOptionSet("Preview 3 Rows");
            RowHeights rowHeights = IsOptionSet("Separating Lines") ? fRowHeightsSeparatingLinesOn : fRowHeightsSeparatingLinesOff;

            fGridOutlook.BeginUpdate();
            try
            {
                foreach (iGRow row in fGridOutlook.Rows)
                {
                    if (row.Type == iGRowType.Normal)
                    {
                        if (mode == AutoPreviewMode.All ||
                            mode == AutoPreviewMode.Unread && GetTypeFromImageIndex(row.Cells["Type"].ImageIndex) == MessageType.Unread)
                        {
                            row.AutoHeight();
                            // For example, a preview that auto-sizes to five lines is cut back to
                            // PreviewMax3Rows, while a one-line preview keeps its smaller auto
                            // height.
                            if (limit3Rows && row.Height > rowHeights.PreviewMax3Rows)
                            {
                                row.Height = rowHeights.PreviewMax3Rows;
                            }
                        }
                        else
                        {
                            // Cell height of preview row shouldn't be considered during auto-height operation
                            row.NormalCellHeight = rowHeights.WithoutPreview;
                            row.Height = rowHeights.WithoutPreview;
                        }
                    }
                }
            }
            finally
            {
                fGridOutlook.EndUpdate();
            }
        }

        /// <summary>
        /// Preview text wraps, so a width change changes the auto heights. Recalculation is
        /// delayed: each qualifying resize restarts a 100 ms timer, so it runs once when resizing
        /// pauses. It is skipped during start-up, for height-only resizes, and when no row shows a
        /// preview. fOldWidth is updated on every event either way.
        /// </summary>
        private void fGridOutlook_SizeChanged(object sender, EventArgs e)
        {
            if (!fInitializing && fGridOutlook.Width != fOldWidth && !IsOptionSet("Preview None"))
            {
                // The running timer is stopped so its pending tick does not fire as well as the
                // new one.
                if (fTimer != null && fTimer.Enabled)
                {
                    fTimer.Stop();
                }
                fTimer = new Timer();
                fTimer.Tick += new EventHandler(fTimer_Tick);
                fTimer.Interval = 100;
                fTimer.Start();
            }
            fOldWidth = fGridOutlook.Width;
        }

        /// <summary>
        /// Stopping the sender makes each timer fire once. After the heights change, the current
        /// row may have moved out of view. It is scrolled back only when all its parent groups are
        /// expanded, because a collapsed row has nothing to show.
        /// </summary>
        private void fTimer_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            AutoPreviewUpdate();
            if (fGridOutlook.CurCell != null && fGridOutlook.CurCell.Row.VisibleParentExpanded)
            {
                fGridOutlook.CurCell.EnsureVisible();
            }
        }

        #endregion

        #region Mouse Interaction And Menus

        /// <summary>
        /// Records the hot Flag row and repaints just that cell, so the placeholder and highlight
        /// appear without redrawing the grid.
        /// </summary>
        private void fGridOutlook_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                fHotFlagRowIndex = e.RowIndex;
                fHotFlagCellBounds = e.Bounds;
                fGridOutlook.Invalidate(e.Bounds);
            }
        }

        private void fGridOutlook_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                fHotFlagRowIndex = -1;
                // The bounds are stored on leave too, so fFlagMenu_Closed can repaint the last
                // Flag cell.
                fHotFlagCellBounds = e.Bounds;
                fGridOutlook.Invalidate(e.Bounds);
            }
        }

        /// <summary>
        /// A left click on a Flag cell cycles its state. None or Complete becomes Red, and any
        /// colored flag becomes Complete. For example, a Blue flag becomes Complete on one click
        /// and Red on the next.
        /// </summary>
        private void fGridOutlook_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
        {
            if (e.Button == MouseButtons.Left && fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                iGCell flagCell = fGridOutlook.Cells[e.RowIndex, e.ColIndex];
                MessageFlag currentFlag = GetFlagFromImageIndex(flagCell.ImageIndex);
                if (currentFlag == MessageFlag.Complete || currentFlag == MessageFlag.None)
                {
                    flagCell.ImageIndex = GetFlagImageIndex(MessageFlag.Red); // set to red
                }
                else
                {
                    flagCell.ImageIndex = GetFlagImageIndex(MessageFlag.Complete); // mark complete
                }
            }
        }

        /// <summary>
        /// Only the right button is handled. Right-clicking an unselected row replaces the
        /// selection with that row, so the menu acts on it. Right-clicking a row that is already
        /// selected keeps a multi-row selection intact.
        /// </summary>
        private void fGridOutlook_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            iGRow row = fGridOutlook.Rows[e.RowIndex];
            if (!row.Selected)
            {
                fGridOutlook.PerformAction(iGActions.DeselectAllRows);
                fGridOutlook.SetCurRow(e.RowIndex);
                row.Selected = true;
            }

            // All flag items are reset first, because the menu keeps its state between uses. The
            // current flag's item is then checked and disabled so it cannot be chosen again. Clear
            // is enabled only when a flag is set. The row is recorded before Show, so the
            // placeholder stays while the menu is open and ItemClicked knows which cell to change.
            if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                foreach (object item in fFlagMenu.Items)
                {
                    ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                    if (menuItem != null)
                    {
                        menuItem.Checked = false;
                        menuItem.Enabled = true;
                    }
                }
                MessageFlag flag = GetFlagFromImageIndex(fGridOutlook.Cells[e.RowIndex, e.ColIndex].ImageIndex);
                if (flag != MessageFlag.None)
                {
                    ToolStripMenuItem item = GetMenuItemFromFlag(flag);
                    item.Checked = true;
                    item.Enabled = false;
                }
                fFlagMenuItemClear.Enabled = flag != MessageFlag.None;

                fFlagMenuRowIndex = e.RowIndex;
                fFlagMenu.Show(this, e.MousePos);
            }
            else
            {
                // A group row stops the scan and shows both Mark items, because the messages under
                // it may be in either state. Otherwise an item is shown only if at least one
                // selected message would change. For example, an all-read selection shows only
                // Mark as Unread.
                bool someSelectedAreUnread = false;
                bool someSelectedAreRead = false;
                fMessageMenuGroupSelected = false;
                foreach (iGRow selectedRow in fGridOutlook.SelectedRows)
                {
                    if (selectedRow.Type == iGRowType.AutoGroupRow)
                    {
                        someSelectedAreUnread = true;
                        someSelectedAreRead = true;
                        fMessageMenuGroupSelected = true;
                        break;
                    }
                    if (GetTypeFromImageIndex(selectedRow.Cells["Type"].ImageIndex) == MessageType.Unread)
                    {
                        someSelectedAreUnread = true;
                    }
                    else
                    {
                        someSelectedAreRead = true;
                    }
                }
                fMessageMenuItemMarkRead.Visible = someSelectedAreUnread;
                fMessageMenuItemMarkUnread.Visible = someSelectedAreRead;

                fMessageMenu.Show(this, e.MousePos);
            }
        }

        /// <summary>
        /// Parses the clicked item's Tag into a MessageFlag and writes its image into the row
        /// recorded when the menu opened. Choosing Clear Flag ("None") writes -1, which empties the
        /// cell.
        /// </summary>
        private void fFlagMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MessageFlag flag = (MessageFlag)Enum.Parse(typeof(MessageFlag), (string)e.ClickedItem.Tag);
            fGridOutlook.Cells[fFlagMenuRowIndex, "Flag"].ImageIndex = GetFlagImageIndex(flag);
        }

        /// <summary>
        /// Clearing the row and repainting the cell removes the placeholder and highlight, unless
        /// the mouse is still over that Flag cell.
        /// </summary>
        private void fFlagMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            fFlagMenuRowIndex = -1;
            fGridOutlook.Invalidate(fHotFlagCellBounds);
        }

        /// <summary>
        /// Cancelling the confirmation leaves everything unchanged. A selected group row updates
        /// every row below it whose Level is deeper than the group's, which includes nested groups;
        /// only normal unread rows change. The grid regroups when grouped by Type, because the icon
        /// decides group membership. Preview heights are recomputed because Unread preview mode
        /// depends on the type.
        /// </summary>
        private void fMessageMenuItemMarkRead_Click(object sender, EventArgs e)
        {
            if (fMessageMenuGroupSelected && MessageBox.Show(cActionWillApplyToGroupsCaution,
                this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                return;
            }

            int typeImageReadIndex = GetTypeImageIndex(MessageType.Read);
            fGridOutlook.BeginUpdate();
            try
            {
                foreach (iGRow selectedRow in fGridOutlook.SelectedRows)
                {
                    if (selectedRow.Type == iGRowType.AutoGroupRow)
                    {
                        // For example, a level-0 group at index 10 with level-1 rows 11 to 14 and
                        // another level-0 row at 15: the loop visits rows 11 to 14 and stops at
                        // 15.
                        for (int index = selectedRow.Index + 1; index < fGridOutlook.Rows.Count; index++)
                        {
                            iGRow row = fGridOutlook.Rows[index];
                            if (row.Level <= selectedRow.Level)
                            {
                                break;
                            }
                            if (row.Type == iGRowType.Normal && GetTypeFromImageIndex(row.Cells["Type"].ImageIndex) == MessageType.Unread)
                            {
                                row.Cells["Type"].ImageIndex = typeImageReadIndex;
                            }
                        }
                    }
                    else
                    {
                        if (GetTypeFromImageIndex(selectedRow.Cells["Type"].ImageIndex) == MessageType.Unread)
                        {
                            selectedRow.Cells["Type"].ImageIndex = typeImageReadIndex;
                        }
                    }
                }
                // Regroup by "Type" to move the message to the appropriate group
                if (fGridOutlook.GroupObject.Contains("Type"))
                {
                    fGridOutlook.Group();
                }

                AutoPreviewUpdate();
            }
            finally
            {
                fGridOutlook.EndUpdate();
            }
        }

        /// <summary>
        /// Mirrors the Mark as Read handler, but any normal row that is not Unread becomes Unread,
        /// whether it was Read, Replied or Forwarded. Group membership by Type and preview heights
        /// are refreshed the same way.
        /// </summary>
        private void fMessageMenuItemMarkUnread_Click(object sender, EventArgs e)
        {
            if (fMessageMenuGroupSelected && MessageBox.Show(cActionWillApplyToGroupsCaution,
                this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                return;
            }

            int typeImageUnreadIndex = GetTypeImageIndex(MessageType.Unread);
            fGridOutlook.BeginUpdate();
            try
            {
                foreach (iGRow selectedRow in fGridOutlook.SelectedRows)
                {
                    if (selectedRow.Type == iGRowType.AutoGroupRow)
                    {
                        for (int index = selectedRow.Index + 1; index < fGridOutlook.Rows.Count; index++)
                        {
                            iGRow row = fGridOutlook.Rows[index];
                            if (row.Level <= selectedRow.Level)
                            {
                                break;
                            }
                            if (row.Type == iGRowType.Normal && GetTypeFromImageIndex(row.Cells["Type"].ImageIndex) != MessageType.Unread)
                            {
                                row.Cells["Type"].ImageIndex = typeImageUnreadIndex;
                            }
                        }
                    }
                    else
                    {
                        if (GetTypeFromImageIndex(selectedRow.Cells["Type"].ImageIndex) != MessageType.Unread)
                        {
                            selectedRow.Cells["Type"].ImageIndex = typeImageUnreadIndex;
                        }
                    }
                }
                // Regroup by "Type" to move the message to the appropriate group
                if (fGridOutlook.GroupObject.Contains("Type"))
                {
                    fGridOutlook.Group();
                }

                AutoPreviewUpdate();
            }
            finally
            {
                fGridOutlook.EndUpdate();
            }
        }

        /// <summary>
        /// The loop always takes the first selected row and runs until removal has emptied the
        /// selection. This avoids holding indexes that shift after each removal. A group row is
        /// removed together with all its deeper descendants in one call. Remaining groups are
        /// rebuilt afterwards so their rows and item counts match what is left.
        /// </summary>
        private void fMessageMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (fMessageMenuGroupSelected && MessageBox.Show(cActionWillApplyToGroupsCaution,
                this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                return;
            }

            fGridOutlook.BeginUpdate();
            try
            {
                while (fGridOutlook.SelectedRows.Count > 0)
                {
                    iGRow selectedRow = fGridOutlook.SelectedRows[0];
                    if (selectedRow.Type == iGRowType.AutoGroupRow)
                    {
                        int rowsToRemove = 0;
                        for (int index = selectedRow.Index + 1; index < fGridOutlook.Rows.Count; index++)
                        {
                            if (fGridOutlook.Rows[index].Level <= selectedRow.Level)
                            {
                                break;
                            }
                            rowsToRemove++;
                        }
                        // For example, a group at index 4 with 3 descendant rows gives
                        // rowsToRemove = 3 and calls RemoveRange(4, 4).
                        fGridOutlook.Rows.RemoveRange(selectedRow.Index, rowsToRemove + 1);
                    }
                    else
                    {
                        fGridOutlook.Rows.RemoveAt(fGridOutlook.SelectedRows[0].Index);
                    }
                }
                if (fGridOutlook.GroupObject.Count > 0)
                {
                    fGridOutlook.Group();
                }
            }
            finally
            {
                fGridOutlook.EndUpdate();
            }
        }

        #endregion

        #region Sorting And Grouping

        /// <summary>
        /// Only right clicks on ordinary column header cells open the menu. A grouped column takes
        /// its check state from its group entry and offers Don't Group. An ungrouped column takes
        /// its state from its sort entry, if it has one, and offers Group. The checked sort item is
        /// disabled, so only the other order can be chosen.
        /// </summary>
        private void fGridOutlook_ColHdrMouseUp(object sender, iGColHdrMouseUpEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.Kind != iGColHdrKind.ColHdr)
            {
                return; // handle right clicks on simple column header cells only
            }

            int groupIndex = fGridOutlook.Cols[e.ColIndex].GroupIndex;
            int sortIndex = fGridOutlook.Cols[e.ColIndex].SortIndex;
            bool isGrouped = groupIndex >= 0;
            bool isSorted = sortIndex >= 0;

            // Determine which items to show
            bool isAscendingChecked = false;
            bool isDescendingChecked = false;
            if (isGrouped)
            {
                fHeaderMenuItemGroupByColumn.Visible = false;
                fHeaderMenuItemDontGroupByColumn.Visible = true;
                if (fGridOutlook.GroupObject[groupIndex].SortOrder == iGSortOrder.Ascending)
                {
                    isAscendingChecked = true;
                }
                else
                {
                    isDescendingChecked = true;
                }
            }
            else
            {
                fHeaderMenuItemGroupByColumn.Visible = true;
                fHeaderMenuItemDontGroupByColumn.Visible = false;
                if (isSorted)
                {
                    if (fGridOutlook.SortObject[sortIndex].SortOrder == iGSortOrder.Ascending)
                    {
                        isAscendingChecked = true;
                    }
                    else
                    {
                        isDescendingChecked = true;
                    }
                }
            }

            // Set the checkstate for Sort Ascending and Sort Descending menu items
            fHeaderMenuItemSortAscending.Checked = isAscendingChecked;
            fHeaderMenuItemSortAscending.Enabled = !isAscendingChecked;
            fHeaderMenuItemSortDescending.Checked = isDescendingChecked;
            fHeaderMenuItemSortDescending.Enabled = !isDescendingChecked;

            // Record the column, show it
            fHeaderMenuColIndex = e.ColIndex;
            // The column index is stored before Show, because the menu click handlers run later
            // and have no header event args.
            fHeaderMenu.Show(this, e.MousePos);
        }

        /// <summary>
        /// For a grouped column, the group's sort order is changed, or the grouping is removed when
        /// the order already matches, and the grid regroups. Otherwise the column is added as a
        /// sort key, has its order flipped, or is removed from sorting, and the grid is resorted.
        /// For example, Received sorted descending with Ascending chosen has its existing entry
        /// changed to ascending.
        /// </summary>
        private void SetSortGroupOrderFromMenu(iGSortOrder order)
        {
            iGCol col = fGridOutlook.Cols[fHeaderMenuColIndex];
            int groupIndex = col.GroupIndex;
            if (groupIndex >= 0)
            {
                if (fGridOutlook.GroupObject[groupIndex].SortOrder != order)
                {
                    fGridOutlook.GroupObject[groupIndex].SortOrder = order;
                }
                else
                {
                    fGridOutlook.GroupObject.RemoveAt(groupIndex);
                }
                fGridOutlook.Group();
            }
            else
            {
                int sortIndex = col.SortIndex;
                if (sortIndex < 0)
                {
                    fGridOutlook.SortObject.Add(fHeaderMenuColIndex, order);
                }
                else if (fGridOutlook.SortObject[sortIndex].SortOrder != order)
                {
                    fGridOutlook.SortObject[sortIndex].SortOrder = order;
                }
                else
                {
                    fGridOutlook.SortObject.RemoveAt(sortIndex);
                }
                fGridOutlook.Sort();
            }
        }

        private void fHeaderMenuItemSortAscending_Click(object sender, EventArgs e)
        {
            SetSortGroupOrderFromMenu(iGSortOrder.Ascending);
        }

        private void fHeaderMenuItemSortDescending_Click(object sender, EventArgs e)
        {
            SetSortGroupOrderFromMenu(iGSortOrder.Descending);
        }

        /// <summary>
        /// This item is visible only for ungrouped columns, so the column is not already in the
        /// group object.
        /// </summary>
        private void fHeaderMenuItemGroupByColumn_Click(object sender, EventArgs e)
        {
            fGridOutlook.GroupObject.Add(fHeaderMenuColIndex);
            fGridOutlook.Group();
        }

        /// <summary>
        /// This item is visible only for grouped columns, so GroupIndex is 0 or higher here.
        /// </summary>
        private void fHeaderMenuItemDontGroupByColumn_Click(object sender, EventArgs e)
        {
            fGridOutlook.GroupObject.RemoveAt(fGridOutlook.Cols[fHeaderMenuColIndex].GroupIndex);
            fGridOutlook.Group();
        }

        /// <summary>
        /// The check mark is toggled by hand and copied to the group box. It starts checked, which
        /// matches the designer's GroupBox.Visible = true.
        /// </summary>
        private void fHeaderMenuItemGroupByBox_Click(object sender, EventArgs e)
        {
            fHeaderMenuItemGroupByBox.Checked = !fHeaderMenuItemGroupByBox.Checked;
            fGridOutlook.GroupBox.Visible = fHeaderMenuItemGroupByBox.Checked;
        }

        /// <summary>
        /// The two scroll bar buttons collapse and expand all groups, so they are enabled only
        /// while at least one grouping is active.
        /// </summary>
        private void fGridOutlook_AfterContentsGrouped(object sender, EventArgs e)
        {
            if (fGridOutlook.GroupObject.Count == 0)
            {
                DisableVScrollBarCustomButtons();
            }
            else
            {
                EnableVScrollBarCustomButtons();
            }
        }

        /// <summary>
        /// Indexes 0 and 1 are the Collapse All and Expand All buttons, in the order the designer
        /// adds them.
        /// </summary>
        private void DisableVScrollBarCustomButtons()
        {
            fGridOutlook.VScrollBar.CustomButtons[0].Enabled = false;
            fGridOutlook.VScrollBar.CustomButtons[1].Enabled = false;
        }

        private void EnableVScrollBarCustomButtons()
        {
            fGridOutlook.VScrollBar.CustomButtons[0].Enabled = true;
            fGridOutlook.VScrollBar.CustomButtons[1].Enabled = true;
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Header drags inside the grid are kept within three zones: left of the row text area,
        /// above it, and right of it. A drag is cancelled with DoDefault = false when its target
        /// lies outside its own zone. Drags onto the group box are not affected.
        /// </summary>
        private void fGridOutlook_ColHdrDragging(object sender, iGColHdrEndDragEventArgs e)
        {
            if (!e.ToGroupBox) // only interested in dragging within the grid
            {
                int rowTextStartColNear = fGridOutlook.RowTextStartColNear;
                // RowTextEndColFar counts columns from the far end, so it is converted to the last
                // index above the row text. With 9 columns and a value of 1, that is 9 - 1 - 1 =
                // 7, so the zones are 0 to 2, 3 to 7 and 8.
                int rowTextEndColFar = fGridOutlook.Cols.Count - fGridOutlook.RowTextEndColFar - 1;
                if (e.ColIndex < rowTextStartColNear) // If drag begins left of the row text area
                {
                    if (e.NewOrder >= rowTextStartColNear)
                    {
                        e.DoDefault = false;
                    }
                }
                else if (e.ColIndex > rowTextEndColFar) // If drag begins right of the row text area
                {
                    if (e.NewOrder <= rowTextEndColFar)
                    {
                        e.DoDefault = false;
                    }
                }
                else // Else if drag begins in a column above the row text area
                {
                    if (e.NewOrder < rowTextStartColNear || e.NewOrder > rowTextEndColFar)
                    {
                        e.DoDefault = false;
                    }
                }
            }
        }

        /// <summary>
        /// For Size and Received the raw value is replaced by a category enum, so rows group into
        /// bands instead of one group per exact value. The casts rely on PopulateMessageList
        /// storing an int and a DateTime. Other columns keep default grouping.
        /// </summary>
        private void fGridOutlook_CustomGroupValue(object sender, iGCustomGroupValueEventArgs e)
        {
            // Note: Only the Received and Size columns use custom grouping.
            switch (fGridOutlook.Cols.GetKey(e.ColIndex))
            {
                case "Size":
                    e.Value = GetSizeCategory((int)fGridOutlook.CellValues[e.RowIndex, e.ColIndex]);
                    break;
                case "Received":
                    e.Value = GetReceivedCategory((DateTime)fGridOutlook.CellValues[e.RowIndex, e.ColIndex]);
                    break;
            }
        }

        /// <summary>
        /// Turns the category chosen in CustomGroupValue back into the group row caption. It
        /// handles the same two columns.
        /// </summary>
        private void fGridOutlook_CustomGroupValueText(object sender, iGCustomGroupValueTextEventArgs e)
        {
            switch (fGridOutlook.Cols.GetKey(e.ColIndex))
            {
                case "Size":
                    e.Text = SizeCategoryToString((MessageSizeCategory)e.Value);
                    break;
                case "Received":
                    e.Text = ReceivedCategoryToString((ReceivedCategory)e.Value);
                    break;
            }
        }

        /// <summary>
        /// Each band includes its lower bound. For example, 9,999 is Tiny, 15,000 is Small, 999,999
        /// is VeryLarge and 5,000,000 is Enormous.
        /// </summary>
        MessageSizeCategory GetSizeCategory(int size)
        {
            if (size < 10000)
            {
                return MessageSizeCategory.Tiny;
            }
            else if (size < 25000)
            {
                return MessageSizeCategory.Small;
            }
            else if (size < 100000)
            {
                return MessageSizeCategory.Medium;
            }
            else if (size < 500000)
            {
                return MessageSizeCategory.Large;
            }
            else if (size < 1000000)
            {
                return MessageSizeCategory.VeryLarge;
            }
            else if (size < 5000000)
            {
                return MessageSizeCategory.Huge;
            }
            else
            {
                return MessageSizeCategory.Enormous;
            }
        }

        /// <summary>
        /// Captions for the size bands. Any value outside the enum gets "Unknown size".
        /// </summary>
        string SizeCategoryToString(MessageSizeCategory value)
        {
            switch (value)
            {
                case MessageSizeCategory.Tiny:
                    return "Tiny (< 10 KB)";
                case MessageSizeCategory.Small:
                    return "Small (10 - 25 KB)";
                case MessageSizeCategory.Medium:
                    return "Medium (25 - 100 KB)";
                case MessageSizeCategory.Large:
                    return "Large (100 - 500 KB)";
                case MessageSizeCategory.VeryLarge:
                    return "Very Large (500 KB - 1 MB)";
                case MessageSizeCategory.Huge:
                    return "Huge (1 - 5 MB)";
                case MessageSizeCategory.Enormous:
                    return "Enormous (> 5 MB)";
                default:
                    return "Unknown size";
            }
        }

        /// <summary>
        /// The tests run from coarse to fine: Older, then Today and Yesterday, then a weekday in
        /// the current week, then one to three weeks back, then the month. Week numbers come from
        /// the current culture's calendar, week rule and first day of week, so the groups can
        /// differ between locales.
        /// </summary>
        ReceivedCategory GetReceivedCategory(DateTime received)
        {
            // get date and "calendar" objects required for tests below.
            DateTime today = DateTime.Today;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.Calendar cal = ci.Calendar;

            // check for the easy case where the email came over a month ago
            if (today.Year - received.Year > 1 || (received.Year == today.Year &&
                today.Month - received.Month > 1 || received.Year != today.Year &&
                today.Month + cal.GetMonthsInYear(received.Year) - received.Month > 1))
            {
                return ReceivedCategory.Older;
            }

            // check for certain days first.
            if (received.Date == today.Date)
            {
                return ReceivedCategory.Today;
            }
            if (received.AddDays(1).Date == today.Date)
            {
                return ReceivedCategory.Yesterday;
            }

            // if the email came this week, sort by day
            int todayWeekIndex = cal.GetWeekOfYear(today, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
            int receivedWeekIndex = cal.GetWeekOfYear(received, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);

            // For example, if today is in week 1 and the last day of the previous year is in week
            // 53, today becomes week 54, or 53 after the subtraction. A message from week 52 then
            // lands in TwoWeeksAgo or LastWeek respectively.
            if (received.Year != today.Year)
            {
                // Needed if last day of year has different week num from first day of next year
                DateTime firstDayOfYear = new DateTime(today.Year, 1, 1);
                DateTime lastDayOfPreviousYear = firstDayOfYear.AddDays(-1);
                todayWeekIndex += cal.GetWeekOfYear(lastDayOfPreviousYear, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
                // Needed if first day of year is not the beginning of week num = 1
                if (ci.DateTimeFormat.FirstDayOfWeek != firstDayOfYear.DayOfWeek)
                {
                    todayWeekIndex -= 1;
                }
            }

            // Today and Yesterday were returned earlier, so only other days of the same week reach
            // the weekday cases.
            if (receivedWeekIndex == todayWeekIndex)
            {
                switch (received.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        return ReceivedCategory.Monday;
                    case DayOfWeek.Tuesday:
                        return ReceivedCategory.Tuesday;
                    case DayOfWeek.Wednesday:
                        return ReceivedCategory.Wednesday;
                    case DayOfWeek.Thursday:
                        return ReceivedCategory.Thursday;
                    case DayOfWeek.Friday:
                        return ReceivedCategory.Friday;
                    case DayOfWeek.Saturday:
                        return ReceivedCategory.Saturday;
                    default:
                        return ReceivedCategory.Sunday;
                }
            }

            // check for week matches
            if (receivedWeekIndex + 1 == todayWeekIndex)
            {
                return ReceivedCategory.LastWeek;
            }
            if (receivedWeekIndex + 2 == todayWeekIndex)
            {
                return ReceivedCategory.TwoWeeksAgo;
            }
            if (receivedWeekIndex + 3 == todayWeekIndex)
            {
                return ReceivedCategory.ThreeWeeksAgo;
            }

            // Otherwise decide between this month and last month.
            if (received.Month == today.Month)
            {
                return ReceivedCategory.EarlierThisMonth;
            }
            else
            {
                return ReceivedCategory.LastMonth;
            }
        }

        /// <summary>
        /// Captions for the received bands. Any value not listed, Older included, reads "Older".
        /// </summary>
        string ReceivedCategoryToString(ReceivedCategory value)
        {
            switch (value)
            {
                case ReceivedCategory.Today:
                    return "Today";
                case ReceivedCategory.Yesterday:
                    return "Yesterday";
                case ReceivedCategory.Monday:
                    return "Monday";
                case ReceivedCategory.Tuesday:
                    return "Tuesday";
                case ReceivedCategory.Wednesday:
                    return "Wednesday";
                case ReceivedCategory.Thursday:
                    return "Thursday";
                case ReceivedCategory.Friday:
                    return "Friday";
                case ReceivedCategory.Saturday:
                    return "Saturday";
                case ReceivedCategory.Sunday:
                    return "Sunday";
                case ReceivedCategory.LastWeek:
                    return "Last Week";
                case ReceivedCategory.TwoWeeksAgo:
                    return "Two Weeks Ago";
                case ReceivedCategory.ThreeWeeksAgo:
                    return "Three Weeks Ago";
                case ReceivedCategory.EarlierThisMonth:
                    return "Earlier This Month";
                case ReceivedCategory.LastMonth:
                    return "Last Month";
                default:
                    return "Older";
            }
        }

        #endregion

        /// <summary>
        /// ColIndex -1 is the row text (preview) area. For normal rows with text, the tooltip is
        /// rewrapped to lines of about 75 characters. Group rows and other cells keep their default
        /// tooltip, except Flag cells, which get a fixed usage hint.
        /// </summary>
        private void fGridOutlook_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
        {
            if (e.ColIndex == -1)
            {
                // Custom tooltip to row text area
                if (fGridOutlook.Rows[e.RowIndex].Type == iGRowType.Normal && !string.IsNullOrEmpty(e.Text))
                {
                    e.Text = SplitIntoLines(fGridOutlook.Cells[e.RowIndex, e.ColIndex].Text, 75);
                }
            }
            else if (fGridOutlook.Cols.GetKey(e.ColIndex) == "Flag")
            {
                e.Text = "Click to set flag or mark as complete.\nRight-click for more options.";
            }
        }

        /// <summary>
        /// Existing '\n' breaks are kept. A paragraph no longer than maxLineLength is copied
        /// unchanged, and a longer one is wrapped greedily at single spaces. A word longer than the
        /// limit is not split. For example, "aaaa bbbb cccc" with a limit of 10: "aaaa " and "bbbb
        /// " fill 10 characters, so "cccc" starts a new line.
        /// </summary>
        private string SplitIntoLines(string text, int maxLineLength)
        {
            StringBuilder builder = new StringBuilder();
            string[] paragraphs = text.Split('\n');
            bool isFirstLine = true;
            foreach (string line in paragraphs)
            {
                if (!isFirstLine)
                {
                    builder.AppendLine();
                }
                isFirstLine = false;
                if (line.Length <= maxLineLength)
                {
                    builder.Append(line);
                }
                else // have to break up the remaining part of the line into more lines
                {
                    string[] words = line.Split(' ');
                    int currentLineLength = 0;
                    if (words.Length > 1)
                    {
                        for (int i = 0; i < words.Length - 1; i++) // all but last word
                        {
                            if (currentLineLength + words[i].Length > maxLineLength)
                            {
                                builder.AppendLine();
                                currentLineLength = 0;
                            }
                            builder.Append(words[i]);
                            builder.Append(' ');
                            // The trailing space counts toward the line length. That is why a line
                            // can break even when the words alone would fit.
                            currentLineLength += words[i].Length + 1; // 1 for the space
                        }
                    }
                    // The last word is added outside the loop, so no trailing space follows the
                    // final word of the paragraph.
                    string lastWord = words[words.Length - 1];
                    if (currentLineLength + lastWord.Length > maxLineLength)
                    {
                        builder.AppendLine();
                    }
                    builder.Append(lastWord);
                }
            }

            return builder.ToString();
        }

        #endregion

        #region fGridOptions

        /// <summary>
        /// A manual group row with its caption in the row text cell. The option group style makes
        /// it non-selectable, so it acts only as a header.
        /// </summary>
        private void OptionListAddGroup(string text)
        {
            // Add
            iGRow row = fGridOptions.Rows.Add();
            row.Type = iGRowType.ManualGroupRow; // option group header
            row.RowTextCell.Value = text;

            // Calculate height
            row.AutoHeight();
        }

        /// <summary>
        /// Column 0 holds the bool that IsOptionSet reads, and column 1 holds the read-only label.
        /// The row key is what later lookups use.
        /// </summary>
        private void OptionListAddOption(string key, string text, bool check)
        {
            // Add
            iGRow row = fGridOptions.Rows.Add();
            row.Key = key;
            row.Cells[0].Value = check;
            row.Cells[1].Value = text;

            // Calculate height
            row.AutoHeight();
        }

        /// <summary>
        /// The cast requires cell 0 of the keyed row to hold a bool, which OptionListAddOption
        /// always stores.
        /// </summary>
        private bool IsOptionSet(string key)
        {
            return (bool)fGridOptions.Cells[key, 0].Value;
        }

        /// <summary>
        /// Labels word-wrap, so when the scroll bar appears or disappears the label width changes
        /// and every row height is measured again.
        /// </summary>
        private void fGridOptions_VScrollBarVisibleChanged(object sender, EventArgs e)
        {
            // The available width changed, so recalculate row heights
            fGridOptions.Rows.AutoHeight();
        }

        /// <summary>
        /// Whenever the current cell moves to another column, it is moved back to column 0 of the
        /// same row, so the focus always sits on the option's check box.
        /// </summary>
        private void fGridOptions_CurCellChanged(object sender, iGCurCellChangedEventArgs e)
        {
            // Move the focus to the checkbox
            iGCell curCell = fGridOptions.CurCell;
            if (curCell != null && curCell.ColIndex != 0) 
            {
                fGridOptions.SetCurCell(curCell.RowIndex, 0);
            }
        }

        /// <summary>
        /// Runs after a check box edit. Column options toggle visibility of the column named after
        /// the "Column_" prefix. Clicking any preview option re-checks it through
        /// SwitchAutoPreviewModeOptions, even if the click unchecked it. Options that change
        /// heights recompute the preview heights.
        /// </summary>
        private void fGridOptions_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            /* Set appropriate options */
            string optionKey = fGridOptions.Rows[e.RowIndex].Key;
            bool setOption = (bool)fGridOptions.Cells[e.RowIndex, 0].Value;
            if (optionKey.StartsWith("Column_"))
            {
                string col = optionKey.Substring(7);
                fGridOutlook.Cols[col].Visible = setOption;
            }
            else
            {
                switch (optionKey)
                {
                    case "Preview All":
                        SwitchAutoPreviewModeOptions(AutoPreviewMode.All);
                        break;
                    case "Preview Unread":
                        SwitchAutoPreviewModeOptions(AutoPreviewMode.Unread);
                        break;
                    case "Preview None":
                        SwitchAutoPreviewModeOptions(AutoPreviewMode.None);
                        break;
                    case "Preview 3 Rows":
                        AutoPreviewUpdate();
                        break;
                    case "Show When Grouped":
                        fGridOutlook.Cols["Received"].ShowWhenGrouped = setOption;
                        fGridOutlook.Cols["Size"].ShowWhenGrouped = setOption;
                        break;
                    case "Expand Groups":
                        // Changes the default expanded state used for auto group rows.
                        fGridOutlook.DefaultAutoGroupRow.Expanded = setOption;
                        break;
                    case "Separating Lines":
                        ShowSeparatingLines(setOption);
                        AutoPreviewUpdate();
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// All three preview boxes are set from one comparison, so exactly one ends up checked. The
        /// mode is then applied directly rather than re-read from the boxes.
        /// </summary>
        private void SwitchAutoPreviewModeOptions(AutoPreviewMode mode)
        {
            fGridOptions.Cells["Preview All", 0].Value = mode == AutoPreviewMode.All;
            fGridOptions.Cells["Preview Unread", 0].Value = mode == AutoPreviewMode.Unread;
            fGridOptions.Cells["Preview None", 0].Value = mode == AutoPreviewMode.None;

            AutoPreviewUpdate(mode);
        }

        /// <summary>
        /// Sets the horizontal and last-row line width to 1 or 0. Line width changes row height, so
        /// callers recompute preview heights afterwards.
        /// </summary>
        private void ShowSeparatingLines(bool visible)
        {
            int borderWidth = visible ? 1 : 0;
            fGridOutlook.GridLines.Horizontal.Width = borderWidth;
            fGridOutlook.GridLines.HorizontalLastRow.Width = borderWidth;
        }

        /// <summary>
        /// A value type held in two fields. PopulateMessageList assigns into the fields directly,
        /// and AutoPreviewUpdate copies the matching one into a local.
        /// </summary>
        private struct RowHeights
        {
            public int PreviewMax3Rows;
            public int WithoutPreview;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created image list and the three context menus. They
            // are disposed only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the styles and an image list whose positions 0 to 16 the index helpers depend
        /// on. It builds both grids and the three context menus, gives the flag items Tag strings
        /// that are parsed as MessageFlag names, and wires every handler. RowTextStartColNear 3 and
        /// RowTextEndColFar 1 place the preview under the From to Size columns. Only Received and
        /// Size use custom grouping.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutlookView));
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.fCellStyleOptionCheck = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fCellStyleOptionName = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fCellStyleImportance = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleImportance = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleType = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleType = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleAttachment = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleAttachment = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleFrom = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleFrom = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleTo = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleTo = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleSubject = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleSubject = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleReceived = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleReceived = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleSize = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleSize = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fCellStyleFlag = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fColHdrStyleFlag = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.fImageList = new System.Windows.Forms.ImageList(this.components);
            this.fGridOptions = new EvteRio.Windows.iGridLib.iGrid();
            this.fCellStyleOptionGroup = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fGridOutlook = new EvteRio.Windows.iGridLib.iGrid();
            this.fCellStyleGroup = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fCellStylePreview = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.fHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fHeaderMenuItemSortAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.fHeaderMenuItemSortDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fHeaderMenuItemGroupByColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.fHeaderMenuItemDontGroupByColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.fHeaderMenuItemGroupByBox = new System.Windows.Forms.ToolStripMenuItem();
            this.fFlagMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fFlagMenuItemRed = new System.Windows.Forms.ToolStripMenuItem();
            this.fFlagMenuItemBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.fFlagMenuItemYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.fFlagMenuItemGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.fFlagMenuItemComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.fFlagMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.fMessageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fMessageMenuItemMarkRead = new System.Windows.Forms.ToolStripMenuItem();
            this.fMessageMenuItemMarkUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.fMessageMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.fPanelOptions = new System.Windows.Forms.Panel();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGridOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridOutlook)).BeginInit();
            this.fHeaderMenu.SuspendLayout();
            this.fFlagMenu.SuspendLayout();
            this.fMessageMenu.SuspendLayout();
            this.fPanelOptions.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fCellStyleOptionCheck
            // 
            this.fCellStyleOptionCheck.ContentIndent = new EvteRio.Windows.iGridLib.iGIndent(4, 1, 1, 1);
            this.fCellStyleOptionCheck.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fCellStyleOptionCheck.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
            this.fCellStyleOptionCheck.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // fCellStyleOptionName
            // 
            this.fCellStyleOptionName.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.fCellStyleOptionName.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleOptionName.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.WordWrap;
            // 
            // fCellStyleImportance
            // 
            this.fCellStyleImportance.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopCenter;
            // 
            // fColHdrStyleImportance
            // 
            this.fColHdrStyleImportance.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fColHdrStyleImportance.SortInfoVisible = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStyleType
            // 
            this.fCellStyleType.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopCenter;
            // 
            // fColHdrStyleType
            // 
            this.fColHdrStyleType.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fColHdrStyleType.SortInfoVisible = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStyleAttachment
            // 
            this.fCellStyleAttachment.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopCenter;
            // 
            // fColHdrStyleAttachment
            // 
            this.fColHdrStyleAttachment.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fColHdrStyleAttachment.SortInfoVisible = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fCellStyleFrom
            // 
            this.fCellStyleFrom.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;
            // 
            // fCellStyleTo
            // 
            this.fCellStyleTo.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;
            // 
            // fCellStyleSubject
            // 
            this.fCellStyleSubject.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;
            // 
            // fCellStyleReceived
            // 
            this.fCellStyleReceived.FormatString = "{0}";
            this.fCellStyleReceived.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;
            // 
            // fCellStyleSize
            // 
            this.fCellStyleSize.FormatString = "{0}";
            this.fCellStyleSize.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // fCellStyleFlag
            // 
            this.fCellStyleFlag.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopCenter;
            // 
            // fColHdrStyleFlag
            // 
            this.fColHdrStyleFlag.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.fColHdrStyleFlag.SortInfoVisible = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fImageList
            // 
            this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
            this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fImageList.Images.SetKeyName(0, "Header Importance");
            this.fImageList.Images.SetKeyName(1, "Header Type");
            this.fImageList.Images.SetKeyName(2, "Header Attachment");
            this.fImageList.Images.SetKeyName(3, "Header Flag");
            this.fImageList.Images.SetKeyName(4, "Importance Low");
            this.fImageList.Images.SetKeyName(5, "Importance High");
            this.fImageList.Images.SetKeyName(6, "Type Unread");
            this.fImageList.Images.SetKeyName(7, "Type Read");
            this.fImageList.Images.SetKeyName(8, "Type Replied");
            this.fImageList.Images.SetKeyName(9, "Type Forwarded");
            this.fImageList.Images.SetKeyName(10, "Attachment");
            this.fImageList.Images.SetKeyName(11, "Flag Red");
            this.fImageList.Images.SetKeyName(12, "Flag Blue");
            this.fImageList.Images.SetKeyName(13, "Flag Yellow");
            this.fImageList.Images.SetKeyName(14, "Flag Green");
            this.fImageList.Images.SetKeyName(15, "Flag Complete");
            this.fImageList.Images.SetKeyName(16, "Flag Placeholder");
            // 
            // fGridOptions
            // 
            this.fGridOptions.AutoResizeCols = true;
            this.fGridOptions.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Office2007;
            iGridColPattern1.AllowSizing = false;
            iGridColPattern1.CellStyle = this.fCellStyleOptionCheck;
            iGridColPattern1.Width = 19;
            iGridColPattern2.CellStyle = this.fCellStyleOptionName;
            iGridColPattern2.Width = 179;
            this.fGridOptions.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2});
            this.fGridOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGridOptions.GridLines.GroupRows = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.fGridOptions.GridLines.Horizontal = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.Color.Empty, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.fGridOptions.GridLines.HorizontalLastRow = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.Color.Empty, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.fGridOptions.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.fGridOptions.Header.Height = 21;
            this.fGridOptions.Header.Visible = false;
            this.fGridOptions.Location = new System.Drawing.Point(8, 8);
            this.fGridOptions.Name = "fGridOptions";
            this.fGridOptions.RowMode = true;
            this.fGridOptions.RowTextCol.CellStyle = this.fCellStyleOptionGroup;
            this.fGridOptions.SelRowsBackColorNoFocus = System.Drawing.SystemColors.Window;
            this.fGridOptions.Size = new System.Drawing.Size(200, 480);
            this.fGridOptions.TabIndex = 1;
            this.fGridOptions.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(this.fGridOptions_AfterCommitEdit);
            this.fGridOptions.CurCellChanged += new EvteRio.Windows.iGridLib.iGCurCellChangedEventHandler(this.fGridOptions_CurCellChanged);
            this.fGridOptions.VScrollBarVisibleChanged += new System.EventHandler(this.fGridOptions_VScrollBarVisibleChanged);
            // 
            // fCellStyleOptionGroup
            // 
            this.fCellStyleOptionGroup.BackColor = System.Drawing.SystemColors.Control;
            this.fCellStyleOptionGroup.Selectable = EvteRio.Windows.iGridLib.iGBool.False;
            this.fCellStyleOptionGroup.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
            // 
            // fGridOutlook
            // 
            this.fGridOutlook.AutoResizeCols = true;
            this.fGridOutlook.BackColor = System.Drawing.Color.White;
            this.fGridOutlook.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Office2007;
            iGridColPattern3.AllowSizing = false;
            iGridColPattern3.CellStyle = this.fCellStyleImportance;
            iGridColPattern3.ColHdrStyle = this.fColHdrStyleImportance;
            iGridColPattern3.ImageIndex = 0;
            iGridColPattern3.Key = "Importance";
            iGridColPattern3.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Descending;
            iGridColPattern3.SortType = EvteRio.Windows.iGridLib.iGSortType.String;
            iGridColPattern3.Width = 13;
            iGridColPattern4.AllowSizing = false;
            iGridColPattern4.CellStyle = this.fCellStyleType;
            iGridColPattern4.ColHdrStyle = this.fColHdrStyleType;
            iGridColPattern4.ImageIndex = 1;
            iGridColPattern4.Key = "Type";
            iGridColPattern4.SortType = EvteRio.Windows.iGridLib.iGSortType.String;
            iGridColPattern4.Width = 18;
            iGridColPattern5.AllowSizing = false;
            iGridColPattern5.CellStyle = this.fCellStyleAttachment;
            iGridColPattern5.ColHdrStyle = this.fColHdrStyleAttachment;
            iGridColPattern5.ImageIndex = 2;
            iGridColPattern5.Key = "Attachment";
            iGridColPattern5.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Descending;
            iGridColPattern5.SortType = EvteRio.Windows.iGridLib.iGSortType.String;
            iGridColPattern5.Width = 15;
            iGridColPattern6.CellStyle = this.fCellStyleFrom;
            iGridColPattern6.ColHdrStyle = this.fColHdrStyleFrom;
            iGridColPattern6.Key = "From";
            iGridColPattern6.MinWidth = 20;
            iGridColPattern6.Text = "From";
            iGridColPattern6.Width = 122;
            iGridColPattern7.CellStyle = this.fCellStyleTo;
            iGridColPattern7.ColHdrStyle = this.fColHdrStyleTo;
            iGridColPattern7.DefaultCellValue = "Jordan Example";
            iGridColPattern7.Key = "To";
            iGridColPattern7.MinWidth = 20;
            iGridColPattern7.Text = "To";
            iGridColPattern7.Visible = false;
            iGridColPattern7.Width = 52;
            iGridColPattern8.CellStyle = this.fCellStyleSubject;
            iGridColPattern8.ColHdrStyle = this.fColHdrStyleSubject;
            iGridColPattern8.Key = "Subject";
            iGridColPattern8.MinWidth = 20;
            iGridColPattern8.Text = "Subject";
            iGridColPattern8.Width = 233;
            iGridColPattern9.CellStyle = this.fCellStyleReceived;
            iGridColPattern9.ColHdrStyle = this.fColHdrStyleReceived;
            iGridColPattern9.CustomGrouping = true;
            iGridColPattern9.Key = "Received";
            iGridColPattern9.MinWidth = 20;
            iGridColPattern9.ShowWhenGrouped = true;
            iGridColPattern9.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Descending;
            iGridColPattern9.Text = "Received";
            iGridColPattern9.Width = 174;
            iGridColPattern10.CellStyle = this.fCellStyleSize;
            iGridColPattern10.ColHdrStyle = this.fColHdrStyleSize;
            iGridColPattern10.CustomGrouping = true;
            iGridColPattern10.Key = "Size";
            iGridColPattern10.MinWidth = 20;
            iGridColPattern10.ShowWhenGrouped = true;
            iGridColPattern10.SortOrder = EvteRio.Windows.iGridLib.iGSortOrder.Descending;
            iGridColPattern10.Text = "Size";
            iGridColPattern10.Width = 65;
            iGridColPattern11.AllowSizing = false;
            iGridColPattern11.CellStyle = this.fCellStyleFlag;
            iGridColPattern11.ColHdrStyle = this.fColHdrStyleFlag;
            iGridColPattern11.ImageIndex = 3;
            iGridColPattern11.Key = "Flag";
            iGridColPattern11.SortType = EvteRio.Windows.iGridLib.iGSortType.String;
            iGridColPattern11.Width = 17;
            this.fGridOutlook.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern3,
            iGridColPattern4,
            iGridColPattern5,
            iGridColPattern6,
            iGridColPattern7,
            iGridColPattern8,
            iGridColPattern9,
            iGridColPattern10,
            iGridColPattern11});
            this.fGridOutlook.DefaultAutoGroupRow.Expanded = false;
            this.fGridOutlook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGridOutlook.FocusRectColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(173)))), ((int)(((byte)(211)))));
            this.fGridOutlook.FocusRectColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(173)))), ((int)(((byte)(211)))));
            this.fGridOutlook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.fGridOutlook.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.fGridOutlook.GroupBox.Visible = true;
            this.fGridOutlook.GroupRowLevelStyles = new EvteRio.Windows.iGridLib.iGCellStyle[] {
        this.fCellStyleGroup};
            this.fGridOutlook.GroupTitleOptions.ItemCountFormatString = "- {0} emails";
            this.fGridOutlook.Header.Height = 21;
            this.fGridOutlook.Header.ImageList = this.fImageList;
            this.fGridOutlook.ImageList = this.fImageList;
            this.fGridOutlook.Location = new System.Drawing.Point(8, 8);
            this.fGridOutlook.Name = "fGridOutlook";
            this.fGridOutlook.ReadOnly = true;
            this.fGridOutlook.RowMode = true;
            this.fGridOutlook.RowTextCol.CellStyle = this.fCellStylePreview;
            this.fGridOutlook.RowTextEndColFar = 1;
            this.fGridOutlook.RowTextStartColNear = 3;
            this.fGridOutlook.RowTextVisible = true;
            this.fGridOutlook.SelCellsForeColor = System.Drawing.Color.Empty;
            this.fGridOutlook.SelCellsForeColorNoFocus = System.Drawing.Color.Empty;
            this.fGridOutlook.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.fGridOutlook.SelRowsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.fGridOutlook.Size = new System.Drawing.Size(676, 480);
            this.fGridOutlook.TabIndex = 0;
            this.fGridOutlook.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Bottom, EvteRio.Windows.iGridLib.iGActions.CollapseAllGroups, -1, "Collapse All", false, null),
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.Bottom, EvteRio.Windows.iGridLib.iGActions.ExpandAllGroups, -1, "Expand All", false, null)});
            this.fGridOutlook.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.DataAvailable;
            this.fGridOutlook.CustomGroupValue += new EvteRio.Windows.iGridLib.iGCustomGroupValueEventHandler(this.fGridOutlook_CustomGroupValue);
            this.fGridOutlook.CustomGroupValueText += new EvteRio.Windows.iGridLib.iGCustomGroupValueTextEventHandler(this.fGridOutlook_CustomGroupValueText);
            this.fGridOutlook.AfterContentsGrouped += new System.EventHandler(this.fGridOutlook_AfterContentsGrouped);
            this.fGridOutlook.CellDynamicContents += new EvteRio.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.fGridOutlook_CellDynamicContents);
            this.fGridOutlook.CellDynamicFormatting += new EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.fGridOutlook_CellDynamicFormatting);
            this.fGridOutlook.ColHdrMouseUp += new EvteRio.Windows.iGridLib.iGColHdrMouseUpEventHandler(this.fGridOutlook_ColHdrMouseUp);
            this.fGridOutlook.ColHdrDragging += new EvteRio.Windows.iGridLib.iGColHdrEndDragEventHandler(this.fGridOutlook_ColHdrDragging);
            this.fGridOutlook.CellMouseDown += new EvteRio.Windows.iGridLib.iGCellMouseDownEventHandler(this.fGridOutlook_CellMouseDown);
            this.fGridOutlook.CellMouseUp += new EvteRio.Windows.iGridLib.iGCellMouseUpEventHandler(this.fGridOutlook_CellMouseUp);
            this.fGridOutlook.CellMouseEnter += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGridOutlook_CellMouseEnter);
            this.fGridOutlook.CellMouseLeave += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGridOutlook_CellMouseLeave);
            this.fGridOutlook.RequestCellToolTipText += new EvteRio.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.fGridOutlook_RequestCellToolTipText);
            this.fGridOutlook.SizeChanged += new System.EventHandler(this.fGridOutlook_SizeChanged);
            // 
            // fCellStyleGroup
            // 
            this.fCellStyleGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fCellStyleGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fCellStyleGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(74)))), ((int)(((byte)(75)))));
            // 
            // fCellStylePreview
            // 
            this.fCellStylePreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.fCellStylePreview.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopLeft;
            this.fCellStylePreview.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.WordWrap;
            // 
            // fHeaderMenu
            // 
            this.fHeaderMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fHeaderMenuItemSortAscending,
            this.fHeaderMenuItemSortDescending,
            this.toolStripMenuItem1,
            this.fHeaderMenuItemGroupByColumn,
            this.fHeaderMenuItemDontGroupByColumn,
            this.fHeaderMenuItemGroupByBox});
            this.fHeaderMenu.Name = "fHeaderMenu";
            this.fHeaderMenu.Size = new System.Drawing.Size(234, 120);
            // 
            // fHeaderMenuItemSortAscending
            // 
            this.fHeaderMenuItemSortAscending.Image = ((System.Drawing.Image)(resources.GetObject("fHeaderMenuItemSortAscending.Image")));
            this.fHeaderMenuItemSortAscending.Name = "fHeaderMenuItemSortAscending";
            this.fHeaderMenuItemSortAscending.Size = new System.Drawing.Size(233, 22);
            this.fHeaderMenuItemSortAscending.Text = "Sort Ascending";
            this.fHeaderMenuItemSortAscending.Click += new System.EventHandler(this.fHeaderMenuItemSortAscending_Click);
            // 
            // fHeaderMenuItemSortDescending
            // 
            this.fHeaderMenuItemSortDescending.Image = ((System.Drawing.Image)(resources.GetObject("fHeaderMenuItemSortDescending.Image")));
            this.fHeaderMenuItemSortDescending.Name = "fHeaderMenuItemSortDescending";
            this.fHeaderMenuItemSortDescending.Size = new System.Drawing.Size(233, 22);
            this.fHeaderMenuItemSortDescending.Text = "Sort Descending";
            this.fHeaderMenuItemSortDescending.Click += new System.EventHandler(this.fHeaderMenuItemSortDescending_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(230, 6);
            // 
            // fHeaderMenuItemGroupByColumn
            // 
            this.fHeaderMenuItemGroupByColumn.Image = ((System.Drawing.Image)(resources.GetObject("fHeaderMenuItemGroupByColumn.Image")));
            this.fHeaderMenuItemGroupByColumn.Name = "fHeaderMenuItemGroupByColumn";
            this.fHeaderMenuItemGroupByColumn.Size = new System.Drawing.Size(233, 22);
            this.fHeaderMenuItemGroupByColumn.Text = "Group By This Column";
            this.fHeaderMenuItemGroupByColumn.Click += new System.EventHandler(this.fHeaderMenuItemGroupByColumn_Click);
            // 
            // fHeaderMenuItemDontGroupByColumn
            // 
            this.fHeaderMenuItemDontGroupByColumn.Image = ((System.Drawing.Image)(resources.GetObject("fHeaderMenuItemDontGroupByColumn.Image")));
            this.fHeaderMenuItemDontGroupByColumn.Name = "fHeaderMenuItemDontGroupByColumn";
            this.fHeaderMenuItemDontGroupByColumn.Size = new System.Drawing.Size(233, 22);
            this.fHeaderMenuItemDontGroupByColumn.Text = "Don\'t Group By This Column";
            this.fHeaderMenuItemDontGroupByColumn.Click += new System.EventHandler(this.fHeaderMenuItemDontGroupByColumn_Click);
            // 
            // fHeaderMenuItemGroupByBox
            // 
            this.fHeaderMenuItemGroupByBox.Checked = true;
            this.fHeaderMenuItemGroupByBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fHeaderMenuItemGroupByBox.Image = ((System.Drawing.Image)(resources.GetObject("fHeaderMenuItemGroupByBox.Image")));
            this.fHeaderMenuItemGroupByBox.Name = "fHeaderMenuItemGroupByBox";
            this.fHeaderMenuItemGroupByBox.Size = new System.Drawing.Size(233, 22);
            this.fHeaderMenuItemGroupByBox.Text = "Group by Box";
            this.fHeaderMenuItemGroupByBox.Click += new System.EventHandler(this.fHeaderMenuItemGroupByBox_Click);
            // 
            // fFlagMenu
            // 
            this.fFlagMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fFlagMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fFlagMenuItemRed,
            this.fFlagMenuItemBlue,
            this.fFlagMenuItemYellow,
            this.fFlagMenuItemGreen,
            this.toolStripMenuItem2,
            this.fFlagMenuItemComplete,
            this.fFlagMenuItemClear});
            this.fFlagMenu.Name = "fFlagMenu";
            this.fFlagMenu.Size = new System.Drawing.Size(140, 142);
            this.fFlagMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.fFlagMenu_Closed);
            this.fFlagMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.fFlagMenu_ItemClicked);
            // 
            // fFlagMenuItemRed
            // 
            this.fFlagMenuItemRed.Name = "fFlagMenuItemRed";
            this.fFlagMenuItemRed.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemRed.Tag = "Red";
            this.fFlagMenuItemRed.Text = "Red Flag";
            // 
            // fFlagMenuItemBlue
            // 
            this.fFlagMenuItemBlue.Name = "fFlagMenuItemBlue";
            this.fFlagMenuItemBlue.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemBlue.Tag = "Blue";
            this.fFlagMenuItemBlue.Text = "Blue Flag";
            // 
            // fFlagMenuItemYellow
            // 
            this.fFlagMenuItemYellow.Name = "fFlagMenuItemYellow";
            this.fFlagMenuItemYellow.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemYellow.Tag = "Yellow";
            this.fFlagMenuItemYellow.Text = "Yellow Flag";
            // 
            // fFlagMenuItemGreen
            // 
            this.fFlagMenuItemGreen.Name = "fFlagMenuItemGreen";
            this.fFlagMenuItemGreen.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemGreen.Tag = "Green";
            this.fFlagMenuItemGreen.Text = "Green Flag";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(136, 6);
            // 
            // fFlagMenuItemComplete
            // 
            this.fFlagMenuItemComplete.Name = "fFlagMenuItemComplete";
            this.fFlagMenuItemComplete.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemComplete.Tag = "Complete";
            this.fFlagMenuItemComplete.Text = "Complete";
            // 
            // fFlagMenuItemClear
            // 
            this.fFlagMenuItemClear.Name = "fFlagMenuItemClear";
            this.fFlagMenuItemClear.Size = new System.Drawing.Size(139, 22);
            this.fFlagMenuItemClear.Tag = "None";
            this.fFlagMenuItemClear.Text = "Clear Flag";
            // 
            // fMessageMenu
            // 
            this.fMessageMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fMessageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fMessageMenuItemMarkRead,
            this.fMessageMenuItemMarkUnread,
            this.toolStripMenuItem3,
            this.fMessageMenuItemDelete});
            this.fMessageMenu.Name = "fMessageMenu";
            this.fMessageMenu.Size = new System.Drawing.Size(165, 76);
            // 
            // fMessageMenuItemMarkRead
            // 
            this.fMessageMenuItemMarkRead.Image = ((System.Drawing.Image)(resources.GetObject("fMessageMenuItemMarkRead.Image")));
            this.fMessageMenuItemMarkRead.Name = "fMessageMenuItemMarkRead";
            this.fMessageMenuItemMarkRead.Size = new System.Drawing.Size(164, 22);
            this.fMessageMenuItemMarkRead.Text = "Mark as Read";
            this.fMessageMenuItemMarkRead.Click += new System.EventHandler(this.fMessageMenuItemMarkRead_Click);
            // 
            // fMessageMenuItemMarkUnread
            // 
            this.fMessageMenuItemMarkUnread.Image = ((System.Drawing.Image)(resources.GetObject("fMessageMenuItemMarkUnread.Image")));
            this.fMessageMenuItemMarkUnread.Name = "fMessageMenuItemMarkUnread";
            this.fMessageMenuItemMarkUnread.Size = new System.Drawing.Size(164, 22);
            this.fMessageMenuItemMarkUnread.Text = "Mark as Unread";
            this.fMessageMenuItemMarkUnread.Click += new System.EventHandler(this.fMessageMenuItemMarkUnread_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(161, 6);
            // 
            // fMessageMenuItemDelete
            // 
            this.fMessageMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("fMessageMenuItemDelete.Image")));
            this.fMessageMenuItemDelete.Name = "fMessageMenuItemDelete";
            this.fMessageMenuItemDelete.Size = new System.Drawing.Size(164, 22);
            this.fMessageMenuItemDelete.Text = "Delete";
            this.fMessageMenuItemDelete.Click += new System.EventHandler(this.fMessageMenuItemDelete_Click);
            // 
            // fPanelOptions
            // 
            this.fPanelOptions.Controls.Add(this.fGridOptions);
            this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelOptions.Location = new System.Drawing.Point(688, 0);
            this.fPanelOptions.Name = "fPanelOptions";
            this.fPanelOptions.Padding = new System.Windows.Forms.Padding(8);
            this.fPanelOptions.Size = new System.Drawing.Size(216, 496);
            this.fPanelOptions.TabIndex = 3;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGridOutlook);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(688, 496);
            this.fPanelGrid.TabIndex = 4;
            // 
            // FormOutlookView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 496);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormOutlookView";
            this.Text = "Outlook View";
            this.Load += new System.EventHandler(this.FormOutlookView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGridOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridOutlook)).EndInit();
            this.fHeaderMenu.ResumeLayout(false);
            this.fFlagMenu.ResumeLayout(false);
            this.fMessageMenu.ResumeLayout(false);
            this.fPanelOptions.ResumeLayout(false);
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
