/*
 * Handles the grid's mouse input for autoscroll, the row header, row resizing and the empty area
 * left of indented rows. Autoscroll keeps an iGAutoScrollData record in fMouseData.Tag: the
 * pointer's offset from a centre image picks the cursor and the scroll step, and a timer takes
 * mouse capture after a delay. Row header events flow through fMouseData, which holds the hovered
 * or pressed row, its bounds, its state and the button. Every raised event runs outside handlers,
 * so each step re-checks fMouseData.IsEmpty and stops if it was cleared. Row resizing finds a
 * divider zone, stores an iGResizeRowData in Tag on hover, records base values on mouse down, then
 * resizes on each pressed move, either live or through a drawn preview line.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    partial class iGrid
    {
#region Methods

        /// <summary>
        /// Scrolls both bars by an amount that grows with the pointer's distance from the
        /// autoscroll centre: 3 * (|d/20| + 1) * sign(d). A zero distance scrolls nothing on that
        /// axis.
        /// </summary>
        private void AutoScrollScrollBars(int dx, int dy)
        {
            // Integer division truncates. dx = 45 gives 3*(2+1) = 9 steps right, dx = -5 gives
            // 3*(0+1)*-1 = -3, and dx = 0 gives 0 because Sign returns 0.
            SetHScrollBarValue(fHScrollBar.Value + 3*(System.Math.Abs(dx/20) + 1)*System.Math.Sign(dx), true);
            SetVScrollBarValue(fVScrollBar.Value + 3*(System.Math.Abs(dy/20) + 1)*System.Math.Sign(dy), true);
        }

        /// <summary>
        /// Paints the centre image for the current autoscroll directions, centred on
        /// fMouseData.MousePos, the point where autoscroll began. The cast requires Tag to hold an
        /// iGAutoScrollData.
        /// </summary>
        private void DrawAutoScrollBitmap(Graphics g)
        {
            // The bitmap picked here must match the one StopAutoScroll and AdjustAutoScrollData
            // use, so that the painted, erased and hit-tested rectangles coincide.
            Bitmap bmp = GetAutoScrollCenterBitmap(((iGAutoScrollData) fMouseData.Tag).Direction);

            g.DrawImage(bmp, new Rectangle(fMouseData.MousePos.X - bmp.Width/2,
                                           fMouseData.MousePos.Y - bmp.Height/2, bmp.Width, bmp.Height), 0, 0,
                        bmp.Width, bmp.Height, GraphicsUnit.Pixel, fAutoScrollBitmapImageAttributes);
        }

        /// <summary>
        /// Ends autoscroll. The image rectangle is invalidated first, while fMouseData still holds
        /// the direction and position; after the reset below, those values would be gone.
        /// </summary>
        private void StopAutoScroll()
        {
            // Invalidate the current autoscroll center image.
            Size imageSize =
                GetAutoScrollCenterBitmap(((iGAutoScrollData) fMouseData.Tag).Direction).Size;

            // This uses the same centring as DrawAutoScrollBitmap, so the invalidated area covers
            // exactly the painted image.
            Invalidate(new Rectangle(fMouseData.MousePos.X - imageSize.Width/2,
                                     fMouseData.MousePos.Y - imageSize.Height/2, imageSize.Width, imageSize.Height));

            // Reset the mouse data.
            fMouseData = iGMouseEventsData.Empty;

            // Set the cursor as the default one for the runtime.
            SetCursor(null);

            // With this flag cleared, AutoScrollOnCaptureChanged no longer treats a capture change
            // as the end of autoscroll.
            fIsAutoScrollCapture = false;
        }

        /// <summary>
        /// Recomputes the scroll offsets DX and DY for pointer (x, y) against the centre image
        /// rectangle. It returns the move direction, which SetAutoScrollCursor uses to pick a
        /// cursor.
        /// </summary>
        private iGAutoScrollMoveDirection AdjustAutoScrollData(int x, int y)
        {
            // sd is a local copy of the Tag record; the out arguments below write into that copy.
            iGAutoScrollData sd = (iGAutoScrollData) fMouseData.Tag;

            Size imageSize =
                GetAutoScrollCenterBitmap(sd.Direction).Size;

            Point center = fMouseData.MousePos;
            // This turns the centre point into the image's top-left corner. A 32x32 image at (100,
            // 100) gives the rectangle (84, 84, 32, 32).
            center.Offset(-imageSize.Width/2, -imageSize.Height/2);

            iGAutoScrollMoveDirection moveDirection =
                GetAutoScrollMoveDirection(x, y, new Rectangle(center,
                                                               imageSize), sd.Direction, out sd.DX, out sd.DY);

            // Writing sd back into Tag makes the new DX and DY the values that later reads of Tag
            // see.
            fMouseData.Tag = sd;

            return moveDirection;
        }

        /// <summary>
        /// Picks the cursor for autoscroll from where the pointer lies relative to the centre
        /// image. Inside the image, a "no move" cursor shows which axes are enabled. Outside it, a
        /// pan cursor shows the compass direction, and the diagonals win over single directions.
        /// </summary>
        private void SetAutoScrollCursor(int x, int y)
        {
            iGAutoScrollMoveDirection moveDirection = AdjustAutoScrollData(x, y);

            iGAutoScrollData sd = (iGAutoScrollData) fMouseData.Tag;

            // None means the pointer is inside the centre rectangle on every enabled axis.
            if (moveDirection == iGAutoScrollMoveDirection.None)
            {
                if ((sd.Direction & iGAutoScrollDirections.Horizontal) != 0)
                {
                    if ((sd.Direction & iGAutoScrollDirections.Vertical) != 0)
                    {
                        SetCursor(Cursors.NoMove2D);
                    }
                    else
                    {
                        SetCursor(Cursors.NoMoveHoriz);
                    }
                }
                else
                {
                    // This is reached whenever the Horizontal flag is clear, including when
                    // Direction carries no flags at all.
                    SetCursor(Cursors.NoMoveVert);
                }
            }
            else if ((moveDirection & iGAutoScrollMoveDirection.Left) != 0)
            {
                if ((moveDirection & iGAutoScrollMoveDirection.Up) != 0)
                {
                    SetCursor(Cursors.PanNW);
                }
                else if ((moveDirection & iGAutoScrollMoveDirection.Down) != 0)
                {
                    SetCursor(Cursors.PanSW);
                }
                else
                {
                    SetCursor(Cursors.PanWest);
                }
            }
            else if ((moveDirection & iGAutoScrollMoveDirection.Right) != 0)
            {
                if ((moveDirection & iGAutoScrollMoveDirection.Up) != 0)
                {
                    SetCursor(Cursors.PanNE);
                }
                else if ((moveDirection & iGAutoScrollMoveDirection.Down) != 0)
                {
                    SetCursor(Cursors.PanSE);
                }
                else
                {
                    SetCursor(Cursors.PanEast);
                }
            }
            else if ((moveDirection & iGAutoScrollMoveDirection.Up) != 0)
            {
                SetCursor(Cursors.PanNorth);
            }
            else
            {
                // Only Down can remain here, because moveDirection is not None and has neither
                // Left, Right nor Up.
                SetCursor(Cursors.PanSouth);
            }
        }

        /// <summary>
        /// Tests only the axes enabled in directions, and measures the offset from the nearest edge
        /// of the centre rectangle, not from its middle. The offset is negative toward left or up
        /// and positive toward right or down. A coordinate inside the rectangle's span on an axis
        /// leaves that offset at 0.
        /// </summary>
        private iGAutoScrollMoveDirection GetAutoScrollMoveDirection(int x, int y, Rectangle center,
                                                                     iGAutoScrollDirections directions, out int dx,
                                                                     out int dy)
        {
            iGAutoScrollMoveDirection moveDirection = iGAutoScrollMoveDirection.None;
            dx = 0;
            dy = 0;

            // If Horizontal is not enabled, dx stays 0 and no Left or Right flag is set, whatever
            // x is.
            if ((directions & iGAutoScrollDirections.Horizontal) != 0)
            {
                if (x < center.X)
                {
                    moveDirection |= iGAutoScrollMoveDirection.Left;
                    dx = x - center.X;
                }
                else if (x > center.Right)
                {
                    moveDirection |= iGAutoScrollMoveDirection.Right;
                    dx = x - center.Right;
                }
            }

            if ((directions & iGAutoScrollDirections.Vertical) != 0)
            {
                // The vertical test mirrors the horizontal one. With Y = 84 and Bottom = 116, y =
                // 60 gives Up with dy = -24.
                if (y < center.Y)
                {
                    moveDirection |= iGAutoScrollMoveDirection.Up;
                    dy = y - center.Y;
                }
                else if (y > center.Bottom)
                {
                    moveDirection |= iGAutoScrollMoveDirection.Down;
                    dy = y - center.Bottom;
                }
            }

            // inverse dx in RTL-mode
            if (RightToLeft == RightToLeft.Yes)
            {
                // Only the scroll offset is mirrored. The returned flags still describe the
                // pointer's on-screen side, so the cursor keeps showing the physical direction.
                dx = -dx;
            }

            return moveDirection;
        }

        /// <summary>
        /// Returns one of three centre images, each loaded from the resources on first use and
        /// cached in a static field. The cache is shared by every grid instance. White is made
        /// transparent so only the glyph is painted.
        /// </summary>
        private static Bitmap GetAutoScrollCenterBitmap(iGAutoScrollDirections directions)
        {
            // Horizontal with Vertical selects the two-axis image, Horizontal alone selects the
            // horizontal one, and every other value, including no flags, falls through to the
            // vertical image.
            if ((directions & iGAutoScrollDirections.Horizontal) != 0)
            {
                if ((directions & iGAutoScrollDirections.Vertical) != 0)
                {
                    if (fAutoScrollCenterBitmap == null)
                    {
                        fAutoScrollCenterBitmap =
                            new Bitmap(GetResourceStream("Runtime.AutoScrollCenter.bmp"));

                        fAutoScrollCenterBitmap.MakeTransparent(Color.White);
                    }

                    return fAutoScrollCenterBitmap;
                }

                if (fAutoScrollCenterBitmapHorz == null)
                {
                    fAutoScrollCenterBitmapHorz =
                        new Bitmap(GetResourceStream("Runtime.AutoScrollCenterHorz.bmp"));

                    fAutoScrollCenterBitmapHorz.MakeTransparent(Color.White);
                }

                return fAutoScrollCenterBitmapHorz;
            }

            if (fAutoScrollCenterBitmapVert == null)
            {
                fAutoScrollCenterBitmapVert =
                    new Bitmap(GetResourceStream("Runtime.AutoScrollCenterVert.bmp"));

                fAutoScrollCenterBitmapVert.MakeTransparent(Color.White);
            }

            return fAutoScrollCenterBitmapVert;
        }

        /// <summary>
        /// Autoscroll mode is recognised by the type of the object in fMouseData.Tag, not by a
        /// separate flag.
        /// </summary>
        private bool IsAutoScroll()
        {
            return fMouseData.Tag is iGAutoScrollData;
        }

        /// <summary>
        /// Takes mouse capture once, after the autoscroll start delay has elapsed.
        /// </summary>
        private void fTimerAutoScrollSetCapture_Tick(object sender, EventArgs e)
        {
            // Checking Enabled means a tick that arrives after the timer has been stopped does
            // nothing.
            if (fAutoScrollSetCaptureTimer.Enabled)
            {
                fAutoScrollSetCaptureTimer.Stop();
                // The timer is disposed after its single use, so each autoscroll start needs a new
                // timer.
                fAutoScrollSetCaptureTimer.Dispose();
                Capture = true;
                // The flag takes the value read back from Capture, so it stays false if capture
                // was not actually obtained.
                fIsAutoScrollCapture = Capture;
            }
        }

        /// <summary>
        /// Runs when capture changes. If autoscroll holds capture and StopAnyMouseAction(false)
        /// reports that an action was stopped, the mouse move is reprocessed so the hover state
        /// matches the pointer again.
        /// </summary>
        private void AutoScrollOnCaptureChanged()
        {
            if (fIsAutoScrollCapture && StopAnyMouseAction(false))
            {
                ProcessMouseMove();
            }
        }

        /// <SubKeyName>Runtime.Methods.IsPointOverRowHeader</SubKeyName>
        /// <summary>
        /// Indicates whether the point <paramref name="(x, y)"/> overlaps the row header.
        /// </summary>
        /// <param name="x">The X point in client's coordinates.</param>
        /// <param name="y">The Y point in client's coordinates.</param>
        /// <returns>true, if the point <paramref name="(x, y)"/> overlaps the row header; otherwise - false.</returns>
        public bool IsPointOverRowHeader(int x, int y)
        {
            // Get the area of the row header.
            Rectangle r = GetRowHeaderAreaBounds();
            // Check whether the point overlaps the row header area.
            return r.Contains(x, y);
        }

        /// <SubKeyName>Runtime.Methods.IsPointOverRowLevelArea</SubKeyName>
        /// <summary>
        /// Indicates whether the point <paramref name="(x, y)"/> overlaps the level area.
        /// </summary>
        /// <param name="x">The X point in client's coordinates.</param>
        /// <param name="y">The Y point in client's coordinates.</param>
        /// <param name="rowIndex">The index of the associated row with the level area where the point is occured.</param>
        /// <returns>true, if the point <paramref name="(x, y)"/> overlaps the level area.</returns>
        public bool IsPointOverRowLevelArea(int x, int y, out int rowIndex)
        {
            // rowIndex stays -1 on every path that returns false.
            rowIndex = -1;

            if (RightToLeft == RightToLeft.Yes)
            {
                // In right-to-left layout, x is mirrored so the checks below can measure from the
                // left edge. With Width 500, x = 10 becomes 489.
                x = Width - x - 1;
            }

            int leftBorderWidth = GetEffectiveBorderWidth();
            int rowHeaderWidth = fRowHeader.EffectiveWidth();

            // Check whether the point is in the area.
            if (x <= leftBorderWidth + rowHeaderWidth)
            {
                return false;
            }

            int dg, cr, th;
            // Points below the last row, or otherwise not on any row, have no level area.
            if (!GetRowFromY(y, out dg, out cr, out th))
            {
                return false;
            }

            iGRowData gr = GetRowDataInternal(dg);

            // Check whather the point is on the level area.
            if (x < gr.Level * fLevelIndent + leftBorderWidth + rowHeaderWidth)
            {
                rowIndex = dg;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Updates the hover tracking while the pointer moves over the row header without a pressed
        /// button. When the row changes, it raises leave for the old row, then enter for the new
        /// one, then a move event.
        /// </summary>
        private void ProcessRowHdrMouseMove(int x, int y, MouseButtons button)
        {
            // A false result means handling the previous area's leave ended processing, so nothing
            // more is done for this move.
            if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.RowHdr))
            {
                return;
            }
            int dg, cr, th;
            if (GetRowFromY(y, out dg, out cr, out th))
            {
                // While a drop-down is active, the row is tracked in Normal state instead of Hot,
                // so no hot highlight appears. The bounds span the row header's width and the
                // row's visible top and height.
                iGMouseEventsData md = new iGMouseEventsData(x, y, button, iGMouseArea.RowHdr, dg, 1, -1, 0,
                                                             IsAnyDropDownActive()
                                                                 ? iGControlState.Normal
                                                                 : iGControlState.Hot,
                                                             new Rectangle(GetRowHeaderAreaLeft(), cr,
                                                                           fRowHeader.EffectiveWidth(), th),
                                                             false, -1,
                                                             iGElemControl.None, Rectangle.Empty, null);

                // A new record is needed when nothing was tracked, when another area was tracked,
                // or when the pointer moved to another row.
                if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.RowHdr ||
                    fMouseData.RowIndex != dg)
                {
                    if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.RowHdr)
                    {
                        // Leave is raised only when the previous area was also the row header;
                        // other areas raise their own leave through
                        // RaiseMouseLeaveEventForPreviousMouseArea.
                        DoRowHdrMouseLeave();

                        if (fMouseData.IsEmpty)
                        {
                            return;
                        }
                    }

                    // fMouseData is replaced before enter is raised, so enter handlers and the
                    // repaint see the new row.
                    fMouseData = md;

                    DoRowHdrMouseEnter();

                    if (fMouseData.IsEmpty)
                    {
                        return;
                    }
                }
                else
                {
                    // The pointer is on the same row, so only the position and other per-move
                    // values are refreshed.
                    fMouseData = md;
                }

                DoRowHdrMouseMove(button);

                if (fMouseData.IsEmpty)
                {
                    return;
                }
            }
            else if (!fMouseData.IsEmpty)
            {
                // The pointer is over the header but not over any row, for example below the last
                // row, so the row loses hot tracking and the data is cleared.
                if (fMouseData.Area == iGMouseArea.RowHdr)
                {
                    DoRowHdrMouseLeave();
                }
                fMouseData = iGMouseEventsData.Empty;
            }
        }

        /// <summary>
        /// Starts a press on a row header cell. Handlers of the mouse-down event can veto the
        /// default selection change by clearing DoDefault.
        /// </summary>
        private void ProcessRowHdrMouseDown(int x, int y, MouseButtons button)
        {
            // Set the last position of the mouse button click.
            fMouseData.MousePos = new Point(x, y);
            // The press position is kept separately from MousePos so that later pressed moves can
            // measure how far the pointer was dragged.
            fMouseData.MouseDownMousePos = fMouseData.MousePos;
            // Change the control's state to this one, pressed by the user.
            fMouseData.State = iGControlState.Pressed;
            fMouseData.MouseButton = button;

            // This repaints the cell for the Pressed state when needed, before handlers run.
            InvalidateMouseDataCellOnPressChangedIfRequired();

            // Set the current modifier keys of the mouse action.
            Keys modKeys = Control.ModifierKeys;

            // Call the event to inform about the mouse down action.
            bool doDef = DoRowHdrMouseDown(button, modKeys);

            // Check whether the data is lost due to the mouse down action.
            if (fMouseData.IsEmpty)
            {
                return;
            }

            // Only the left button changes the selection and the current cell, and only when
            // handlers left DoDefault set.
            if (doDef && button == MouseButtons.Left)
            {
                ChangeSelectionAndCurCellOnMouseDownInRowHeader(modKeys);
            }
        }

        /// <summary>
        /// Handles a move with a button held after a press on a row header.
        /// </summary>
        private void ProcessRowHdrMouseMovePressed(int x, int y, MouseButtons button)
        {
            fMouseData.MousePos = new Point(x, y);

            // In row mode, a left-button drag with Selection move mode, a multi-select selection
            // mode and a selectable row starts a drag selection once the pointer leaves the
            // pressed row.
            if (fRowMode)
            {
                bool canMultiSelect = fSelectionMode == iGSelectionMode.MultiExtended ||
                                      fSelectionMode == iGSelectionMode.MultiSimple;
                bool canSelectRow = CanSelectRow(fMouseData.RowIndex, false);

                if (fMouseData.MouseButton == MouseButtons.Left &&
                    fPressedMouseMoveMode == iGPressedMouseMoveMode.Selection &&
                    canMultiSelect &&
                    canSelectRow)
                {
                    int dg, t;
                    Rectangle n;

                    // This checks whether the pointer is still over the pressed row; the drag
                    // begins only after it reaches another row or no cell at all.
                    if (!GetCellAtPointForMousePressedSelection(x, y, fMouseData.RowIndex, 0, out dg,
                                                                out t, out n) ||
                        dg != fMouseData.RowIndex)
                    {
                        // The start rectangle covers the pressed row across the control's full
                        // width.
                        Rectangle s = new Rectangle(0, fMouseData.CellBounds.Y,
                                                    Width, fMouseData.CellBounds.Height);

                        if (StartMousePressedSelection(x, y, fMouseData.RowIndex, 0, s,
                                                       dg, t, n, button))
                        {
                            // Once drag selection has started, it takes over the move, so no row
                            // header move event is raised.
                            return;
                        }
                    }
                }
            }

            if (fMouseData.IsEmpty)
            {
                return;
            }

            DoRowHdrMouseMove(button);
        }

        private void ProcessRowHdrMouseUp(int x, int y, MouseButtons button)
        {
            // Releasing the left button first ends any running mouse action such as a drag
            // selection. If one was ended, the move is reprocessed with the buttons still down and
            // the normal release logic is skipped.
            if (button == MouseButtons.Left && StopAnyMouseAction(true))
            {
                ProcessMouseMove(x, y, MouseButtons);
                return;
            }

            Keys modKeys = Control.ModifierKeys;
            bool doDef = DoRowHdrMouseUp(button, modKeys);

            if (fMouseData.IsEmpty)
            {
                return;
            }

            if (doDef)
            {
                // This selection update runs only if the mouse-up handlers left DoDefault set.
                ChangeSelectionOnRowHdrMouseUp();
            }

            if (fMouseData.IsEmpty)
            {
                return;
            }

            // A click needs a left press tracked by this record and a left release inside the same
            // row's header bounds. Dragging off the row and releasing elsewhere raises no click.
            if (fMouseData.State == iGControlState.Pressed &&
                button == MouseButtons.Left && fMouseData.MouseButton == MouseButtons.Left)
            {
                if (GetRowHdrBounds(fMouseData.RowIndex).Contains(x, y))
                {
                    DoRowHdrClick(modKeys);

                    if (fMouseData.IsEmpty)
                    {
                        return;
                    }
                }
            }

            // The row returns to Hot because the pointer is assumed to still be over the grid; the
            // ProcessMouseMove call below corrects this if it is not.
            fMouseData.State = iGControlState.Hot;
            fMouseData.MouseButton = MouseButtons.None;

            InvalidateMouseDataCellOnPressChangedIfRequired();

            // re-process mouse move
            ProcessMouseMove();
        }

        /// <summary>
        /// Raises the double-click event for the row under the pointer.
        /// </summary>
        private void ProcessRowHdrDoubleClick()
        {
            DoRowHdrDoubleClick();
            if (fMouseData.IsEmpty)
            {
                return;
            }
        }

        /// <summary>
        /// Raises leave for the tracked row and repaints it when its hot look changes.
        /// </summary>
        private void DoRowHdrMouseLeave()
        {
            iGRowHdrMouseEnterLeaveEventArgs re = new iGRowHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex,
                                                                                       fMouseData.CellBounds);

            OnRowHdrMouseLeave(re);

            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        /// <summary>
        /// Raises enter for the row now stored in fMouseData and repaints it when its hot look
        /// changes.
        /// </summary>
        private void DoRowHdrMouseEnter()
        {
            iGRowHdrMouseEnterLeaveEventArgs re = new iGRowHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex,
                                                                                       fMouseData.CellBounds);

            OnRowHdrMouseEnter(re);

            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void DoRowHdrMouseMove(MouseButtons button)
        {
            iGRowHdrMouseMoveEventArgs re = new iGRowHdrMouseMoveEventArgs(fMouseData.RowIndex, button,
                                                                           fMouseData.CellBounds,
                                                                           fMouseData.MousePos);

            OnRowHdrMouseMove(re);
        }

        /// <summary>
        /// Raises mouse-down and returns whether handlers left default processing enabled.
        /// </summary>
        private bool DoRowHdrMouseDown(MouseButtons buttons, Keys modifierKeys)
        {
            iGRowHdrMouseDownEventArgs re = new iGRowHdrMouseDownEventArgs(fMouseData.RowIndex, buttons,
                                                                           fMouseData.CellBounds,
                                                                           fMouseData.MousePos, modifierKeys);

            OnRowHdrMouseDown(re);

            return re.DoDefault;
        }

        /// <summary>
        /// Raises mouse-up and returns whether handlers left default processing enabled.
        /// </summary>
        private bool DoRowHdrMouseUp(MouseButtons button, Keys modifierKeys)
        {
            iGRowHdrMouseUpEventArgs re = new iGRowHdrMouseUpEventArgs(fMouseData.RowIndex, button,
                                                                       fMouseData.CellBounds, fMouseData.MousePos,
                                                                       modifierKeys);

            OnRowHdrMouseUp(re);

            return re.DoDefault;
        }

        private void DoRowHdrClick(Keys modifierKeys)
        {
            iGRowHdrClickEventArgs re = new iGRowHdrClickEventArgs(fMouseData.RowIndex, fMouseData.CellBounds,
                                                                   modifierKeys);
            OnRowHdrClick(re);
        }

        private void DoRowHdrDoubleClick()
        {
            iGRowHdrDoubleClickEventArgs re = new iGRowHdrDoubleClickEventArgs(fMouseData.RowIndex,
                                                                               fMouseData.CellBounds);
            OnRowHdrDoubleClick(re);
        }

        /// <summary>
        /// The event is raised only when handlers are attached. Derived classes can override this
        /// to act before, or instead of, the handlers.
        /// </summary>
        protected virtual void OnRowHdrDoubleClick(iGRowHdrDoubleClickEventArgs e)
        {
            if (RowHdrDoubleClick != null)
                RowHdrDoubleClick(this, e);
        }

        protected virtual void OnRowHdrMouseDown(iGRowHdrMouseDownEventArgs e)
        {
            if (RowHdrMouseDown != null)
            {
                RowHdrMouseDown(this, e);
            }
        }

        protected virtual void OnRowHdrMouseUp(iGRowHdrMouseUpEventArgs e)
        {
            if (RowHdrMouseUp != null)
                RowHdrMouseUp(this, e);
        }

        protected virtual void OnRowHdrMouseEnter(iGRowHdrMouseEnterLeaveEventArgs e)
        {
            if (RowHdrMouseEnter != null)
                RowHdrMouseEnter(this, e);
        }

        protected virtual void OnRowHdrMouseLeave(iGRowHdrMouseEnterLeaveEventArgs e)
        {
            if (RowHdrMouseLeave != null)
                RowHdrMouseLeave(this, e);
        }

        protected virtual void OnRowHdrMouseMove(iGRowHdrMouseMoveEventArgs e)
        {
            if (RowHdrMouseMove != null)
            {
                RowHdrMouseMove(this, e);
            }
        }

        protected virtual void OnRowHdrClick(iGRowHdrClickEventArgs e)
        {
            if (RowHdrClick != null)
                RowHdrClick(this, e);
        }


        /// <summary>
        /// Tracks the pointer over a row divider zone without a pressed button. A new
        /// iGResizeRowData records the row's height limits from RequestRowResize and whether the
        /// pointer is over the row header.
        /// </summary>
        private void ProcessRowResizeAreaMouseMove(int x, int y, MouseButtons button,
                                                   RowToResizeInfo rowToResizeInfo)
        {
            if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.RowResize))
            {
                return;
            }
            // This is stored so the row header can be repainted when the pointer moves between the
            // header and the cells while staying on the same divider.
            bool isOverRowHdr = GetRowHeaderAreaBounds().Contains(x, y);

            if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.RowResize ||
                fMouseData.RowIndex != rowToResizeInfo.Index)
            {
                if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.RowResize)
                {
                    DoRowResizeAreaMouseLeave();
                }

                // The zeros are placeholders for the base height, new height and scroll value;
                // ProcessRowResizeAreaMouseDown fills them when the button is pressed.
                fMouseData =
                    new iGMouseEventsData(x, y, button, iGMouseArea.RowResize, rowToResizeInfo.Index, 1, -1, 0,
                                          IsAnyDropDownActive()
                                              ? iGControlState.Normal
                                              : iGControlState.Hot,
                                          new Rectangle(GetRowHeaderAreaLeft(), rowToResizeInfo.Y,
                                                        fRowHeader.EffectiveWidth(), rowToResizeInfo.Height),
                                          false, -1, iGElemControl.None, Rectangle.Empty,
                                          new iGResizeRowData(0, 0, 0, rowToResizeInfo.MinHeight,
                                                              rowToResizeInfo.MaxHeight,
                                                              isOverRowHdr));
                DoRowResizeMouseEnter();
            }
            else
            {
                iGResizeRowData resizeRowData =
                    (iGResizeRowData) fMouseData.Tag;

                // Tag is rewritten and the cell repainted only when the header flag actually
                // flips, not on every move.
                if (resizeRowData.IsOverRowHdr != isOverRowHdr)
                {
                    resizeRowData.IsOverRowHdr = isOverRowHdr;
                    fMouseData.Tag = resizeRowData;

                    InvalidateMouseDataCellOnHotChangedIfRequired();
                }

                fMouseData.MousePos = new Point(x, y);
            }

            // While a drop-down is active, the resize cursor is not shown.
            if (!IsAnyDropDownActive())
            {
                SetCursor(fCursorRowResize);
            }
        }

        /// <summary>
        /// Decides whether (x, y) lies on a resizable row divider and returns which row the divider
        /// belongs to. The steps are: filter by resize mode, require the cells-and-header area,
        /// find the row, match the divider zone at the row's top or bottom edge, then let
        /// RequestRowResize handlers allow or refuse.
        /// </summary>
        private bool GetRowToResize(int x, int y, out RowToResizeInfo rowToResizeInfo)
        {
            rowToResizeInfo = new RowToResizeInfo();

            // With resizing off, the method returns false before any hit testing.
            if (fRowResizeMode == iGRowResizeMode.None)
            {
                return false;
            }
            if (fRowResizeMode == iGRowResizeMode.RowHdr)
            {
                if (!GetRowHeaderAreaBounds().Contains(x, y))
                {
                    return false;
                }
            }
            else if (fRowResizeMode == iGRowResizeMode.RowHdrAndFrozenCols)
            {
                if (!GetRowHeaderAreaBounds().Contains(x, y))
                {
                    if (!GetFrozenColsAreaBounds().Contains(x, y))
                    {
                        return false;
                    }
                }
            }
            else if (fRowResizeMode == iGRowResizeMode.RowHdrAndAllCols)
            {
                if (!GetRowHeaderAreaBounds().Contains(x, y))
                {
                    // In this mode, any point inside the visible columns' horizontal span counts.
                    int cellsAreaLeft = GetCellsAreaLeft_NoRightToLeft();
                    int visColsWidth = fVisibleColsWidth;

                    if (RightToLeft == RightToLeft.Yes)
                    {
                        // This mirrors the span for right-to-left layout. With Width 500, left 30
                        // and 300 pixels of columns, the span becomes 170 to 469.
                        cellsAreaLeft = Width - cellsAreaLeft - visColsWidth;
                    }

                    if (x < cellsAreaLeft || x >= cellsAreaLeft + visColsWidth)
                    {
                        return false;
                    }
                }
            }

            if (!GetCellsAndRowHeaderAreaBounds(true).Contains(x, y))
            {
                return false;
            }

            if (!GetRowFromY(y, out rowToResizeInfo.Index, out rowToResizeInfo.Y,
                             out rowToResizeInfo.Height))
            {
                // When y is below every row, the last visible row's bottom divider still extends
                // downward by the extent. If no row is visible, there is no divider at all.
                if (fLastVisibleRowIndex < 0)
                {
                    return false;
                }
                else
                {
                    int lastRowY = RowToY(fLastVisibleRowIndex);
                    int lastRowHeight = GetRowDataInternal(fLastVisibleRowIndex).Height;
                    int lastRowBottom = lastRowY + lastRowHeight;

                    // With the last row at Y 200 and height 20, the bottom is 220; with an extent
                    // of 4, y from 220 to 223 still resizes that row.
                    if (y >= lastRowBottom + fRowResizeAreaExtentToDivider)
                    {
                        return false;
                    }
                    else
                    {
                        rowToResizeInfo.Index = fLastVisibleRowIndex;
                        rowToResizeInfo.Y = lastRowY;
                        rowToResizeInfo.Height = lastRowHeight;
                    }
                }
            }
            else
            {
                int rowHeight = rowToResizeInfo.Height;
                int rowY = rowToResizeInfo.Y;

                // A scrolling row partly hidden under the frozen rows is trimmed to its visible
                // part, so its top divider zone is not placed over the frozen rows.
                if (fFrozenRowCount > 0 && rowToResizeInfo.Index >= fFrozenRowCount)
                {
                    int topFrozen =
                        GetEffectiveBorderWidth() + GetHeaderAreaHeight() + fFrozenRowsHeight;

                    if (rowY < topFrozen)
                    {
                        // If the frozen area ends at 60 and a row starts at 50 with height 20, it
                        // is treated as starting at 60 with height 10.
                        int dy = topFrozen - rowY;
                        rowY += dy;
                        rowHeight -= dy;
                    }
                }

                int resizeAreaExtent = fRowResizeAreaExtentToDivider;
                // In short rows, the two divider zones shrink so that the protected middle keeps
                // its space. With protected space 12, an extent of 8 and height 20, (20-12)/2
                // gives 4. With height 10, the result is -1, which is clamped to 0.
                if (rowHeight < fRowResizeAreaProtectedSpace + 2 * fRowResizeAreaExtentToDivider)
                {
                    resizeAreaExtent = (rowHeight - fRowResizeAreaProtectedSpace)/2;
                    if (resizeAreaExtent < 0)
                    {
                        resizeAreaExtent = 0;
                    }
                }

                // The zone around a row's top edge is the divider of the row above, so the
                // previous visible row is returned. The first visible row has no such zone.
                if (!IsRowFirstVisibleInternal(rowToResizeInfo.Index) &&
                    y >= rowY - resizeAreaExtent && y < rowY + resizeAreaExtent)
                {
                    rowToResizeInfo.Index = GetPrevVisibleRow(rowToResizeInfo.Index);
                    rowToResizeInfo.Height = GetRowDataInternal(rowToResizeInfo.Index).Height;
                    // Y is moved up by the previous row's height, so it points at that row's top.
                    rowToResizeInfo.Y -= rowToResizeInfo.Height;
                }
                else if (y < rowY + rowHeight - resizeAreaExtent ||
                         y >= rowY + rowHeight + resizeAreaExtent)
                {
                    return false;
                }
            }

            // Handlers can refuse the resize and supply the min and max heights;
            // ProcessRowResizeAreaMouseMovePressed treats a negative limit as no limit.
            return DoRequestRowResize(rowToResizeInfo.Index, out rowToResizeInfo.MinHeight,
                                      out rowToResizeInfo.MaxHeight);
        }

        /// <summary>
        /// Returns the nearest visible row above rowIndex, or -1 if there is none. Rows hidden by
        /// Visible, by a collapsed parent or by filtering are skipped.
        /// </summary>
        private int GetPrevVisibleRow(int rowIndex)
        {
            CheckRowIndex(rowIndex);

            rowIndex--;

            while (rowIndex >= 0)
            {
                iGRowData gr = GetRowDataInternal(rowIndex);
                if (IsRowVisibleInternal(gr.Visible, gr.VisibleParentExpanded, gr.VisibleFiltered))
                {
                    return rowIndex;
                }

                rowIndex--;
            }

            return -1;
        }

        /// <summary>
        /// Starts a row resize with the left button; other buttons are ignored. The current height
        /// and the scroll position are saved as the base for later pressed moves.
        /// </summary>
        private void ProcessRowResizeAreaMouseDown(int x, int y, MouseButtons button)
        {
            if (button != MouseButtons.Left)
            {
                return;
            }

            fMouseData.State = iGControlState.Pressed;
            fMouseData.MouseButton = button;
            fMouseData.MousePos = new Point(x, y);
            fMouseData.MouseDownMousePos = fMouseData.MousePos;

            iGResizeRowData resizeRowData = (iGResizeRowData) fMouseData.Tag;
            // The new height starts equal to the base, so the first preview line is drawn at the
            // row's current bottom.
            resizeRowData.BaseRowHeight =
                resizeRowData.NewRowHeight = GetRowDataInternal(fMouseData.RowIndex).Height;
            // The scroll value is saved so that immediate resizing can detect the grid scrolling
            // during the drag.
            resizeRowData.BaseVScrollBarValue = fVScrollBar.Value;
            fMouseData.Tag = resizeRowData;

            // Prepare data for resizing at selecting resize mode.
            if (!fImmediateRowResizing)
            {
                // In preview mode, a line is drawn at the row's bottom; later draws at the same y
                // remove it again.
                DrawHResizeLine(fMouseData.CellBounds.Y + resizeRowData.BaseRowHeight - 1);
            }
        }

        /// <summary>
        /// Applies one drag step of a row resize, from the vertical distance to the press point.
        /// </summary>
        private void ProcessRowResizeAreaMouseMovePressed(int y)
        {
            iGResizeRowData resizeRowData =
                (iGResizeRowData) fMouseData.Tag;

            // The start event is raised on the first pressed move, not on mouse down, so a press
            // without movement raises no start event.
            if (!fIsRowResizing)
            {
                // Start resizing row upon first mouse move.
                DoRowHeightStartChange(resizeRowData.BaseRowHeight);
                fIsRowResizing = true;
            }

            // With base 20, press y 100 and current y 130, the height is 50. The limits below
            // apply only when they are non-negative, and MinHeight is checked last, so it wins if
            // the limits conflict.
            int height = resizeRowData.BaseRowHeight + (y - fMouseData.MouseDownMousePos.Y);
            if (height < 0)
            {
                height = 0;
            }
            if (resizeRowData.MaxHeight >= 0 && height > resizeRowData.MaxHeight)
            {
                height = resizeRowData.MaxHeight;
            }
            if (resizeRowData.MinHeight >= 0 && height < resizeRowData.MinHeight)
            {
                height = resizeRowData.MinHeight;
            }

            if (fImmediateRowResizing)
            {
                // A positive difference means the vertical scroll value has dropped since the
                // press.
                int deltaScrollBarSteps = resizeRowData.BaseVScrollBarValue - fVScrollBar.Value;
                if (deltaScrollBarSteps > 0)
                {
                    int deltaResizedRow =
                        height - GetRowDataInternal(fMouseData.RowIndex).Height;
                    if (deltaResizedRow > 0)
                    {
                        // Set the corresponding row height decreasing step. 
                        int deltaRowHeightDecr;

                        // The growth is reduced by the smaller of the scroll drop and the growth
                        // itself. With the saved scroll value 10, the current value 7, a height of
                        // 50 and a current row height of 40, the reduction is min(10, 3) = 3: the
                        // saved value becomes 7, the press Y moves down 3 and the height becomes
                        // 47.
                        if (deltaResizedRow > deltaScrollBarSteps)
                            deltaRowHeightDecr = deltaScrollBarSteps;
                        else
                            deltaRowHeightDecr = deltaResizedRow;
                        // Decrease the delta value to bring scrollbar back.
                        resizeRowData.BaseVScrollBarValue -= deltaRowHeightDecr;

                        // Moving the press point down by the same amount keeps later moves
                        // consistent with the lowered base scroll value.
                        fMouseData.MouseDownMousePos =
                            new Point(fMouseData.MouseDownMousePos.X, fMouseData.MouseDownMousePos.Y + deltaRowHeightDecr);

                        height -= deltaRowHeightDecr;
                    }
                }

                SetRowHeight(fMouseData.RowIndex, height);
                resizeRowData.NewRowHeight = height;
            }
            else if (height != resizeRowData.NewRowHeight)
            {
                // The first call removes the old preview line and the second draws the new one.
                // Nothing is redrawn when the height is unchanged.
                DrawHResizeLine(fMouseData.CellBounds.Y + resizeRowData.NewRowHeight - 1);
                resizeRowData.NewRowHeight = height;
                DrawHResizeLine(fMouseData.CellBounds.Y + resizeRowData.NewRowHeight - 1);
            }

            // The updated copy is written back, so the next move and StopResizingRow see the new
            // height and base values.
            fMouseData.Tag = resizeRowData;

            // Changing is raised on every pressed move, even when the clamped height did not
            // change.
            DoRowHeightChanging(height);
        }

        /// <summary>
        /// Ends a resize that is in progress and returns true; it returns false if no resize has
        /// started. The apply flag matters only in preview mode, because immediate mode has already
        /// set the height during the drag.
        /// </summary>
        private bool StopResizingRow(bool apply)
        {
            // If the process of resizing the row is occuring,
            // then the mouse action stopping should cancel or finish it properly.
            if (fIsRowResizing)
            {
                iGResizeRowData resizeRowData =
                    (iGResizeRowData) fMouseData.Tag;

                // If row resizing is in the mode of drawing the line,
                // and the resizing mode is actually occurring,
                // then the resizing mode drawn line should be erased.
                if (!fImmediateRowResizing)
                {
                    // This draw at the last preview position erases the line before any height is
                    // set.
                    DrawHResizeLine(fMouseData.CellBounds.Y + resizeRowData.NewRowHeight - 1);
                    if (apply)
                    {
                        SetRowHeight(fMouseData.RowIndex, resizeRowData.NewRowHeight);
                    }
                }

                // Reset to the default state.
                fMouseData.State = iGControlState.Normal;
                fMouseData.MouseButton = MouseButtons.None;
                // The bounds are read again after the height change, so they match the row's new
                // size.
                fMouseData.CellBounds = GetRowHdrBounds(fMouseData.RowIndex);

                // The end event reports NewRowHeight, even when apply was false and the height was
                // not set.
                DoRowHeightEndChange(resizeRowData.NewRowHeight);

                fIsRowResizing = false;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Ends a left-button resize. A press without any drag only resets the state.
        /// </summary>
        private void ProcessRowResizeAreaMouseUp(MouseButtons button)
        {
            if (button != MouseButtons.Left)
            {
                return;
            }

            if (StopResizingRow(true))
            {
                return;
            }

            // Reset to the default state.
            fMouseData.State = iGControlState.Normal;
            fMouseData.MouseButton = MouseButtons.None;
        }

        /// <summary>
        /// When double-click handlers allow it, the row is auto-sized to its content and start and
        /// end height events surround the change.
        /// </summary>
        private void ProcessRowResizeAreaDoubleClick()
        {
            if (DoRowDividerDoubleClick())
            {
                if (fMouseData.IsEmpty)
                {
                    return;
                }

                // The row and the base height are read before EmptyMouse clears fMouseData. The
                // old height is the one recorded at mouse down.
                int adjRow = fMouseData.RowIndex;
                int oldHeight = ((iGResizeRowData) fMouseData.Tag).BaseRowHeight;

                EmptyMouse();
                
                OnRowHeightStartChange(new iGRowHeightEventArgs(adjRow, oldHeight));

                int newHeight = AutoHeightRow(adjRow);

                OnRowHeightEndChange(new iGRowHeightEventArgs(adjRow, newHeight));
            }
        }

        /// <summary>
        /// Repaints the row for losing hot tracking and restores the default cursor.
        /// </summary>
        private void DoRowResizeAreaMouseLeave()
        {
            InvalidateMouseDataCellOnHotChangedIfRequired();

            SetCursor(null);
        }

        private void DoRowResizeMouseEnter()
        {
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        /// <summary>
        /// Raises RequestRowResize and returns its AllowResizing result together with the height
        /// limits that handlers set.
        /// </summary>
        private bool DoRequestRowResize(int rowIndex, out int minHeight, out int maxHeight)
        {
            iGRequestRowResizeEventArgs re = new iGRequestRowResizeEventArgs(rowIndex);

            OnRequestRowResize(re);

            minHeight = re.MinHeight;
            maxHeight = re.MaxHeight;

            return re.AllowResizing;
        }

        private void DoRowHeightStartChange(int height)
        {
            iGRowHeightEventArgs re = new iGRowHeightEventArgs(fMouseData.RowIndex, height);

            OnRowHeightStartChange(re);
        }

        private void DoRowHeightEndChange(int height)
        {
            iGRowHeightEventArgs re = new iGRowHeightEventArgs(fMouseData.RowIndex, height);

            OnRowHeightEndChange(re);
        }

        private void DoRowHeightChanging(int height)
        {
            iGRowHeightEventArgs re = new iGRowHeightEventArgs(fMouseData.RowIndex, height);

            OnRowHeightChanging(re);
        }

        /// <summary>
        /// Raises the divider double-click and returns whether handlers left default auto-sizing
        /// enabled.
        /// </summary>
        private bool DoRowDividerDoubleClick()
        {
            iGRowDividerDoubleClickEventArgs re =
                new iGRowDividerDoubleClickEventArgs(fMouseData.RowIndex);
            OnRowDividerDoubleClick(re);
            return re.DoDefault;
        }

        protected virtual void OnRequestRowResize(iGRequestRowResizeEventArgs e)
        {
            if (RequestRowResize != null)
                RequestRowResize(this, e);
        }

        protected virtual void OnRowHeightStartChange(iGRowHeightEventArgs e)
        {
            if (RowHeightStartChange != null)
                RowHeightStartChange(this, e);
        }

        protected virtual void OnRowHeightChanging(iGRowHeightEventArgs e)
        {
            if (RowHeightChanging != null)
                RowHeightChanging(this, e);
        }

        protected virtual void OnRowHeightEndChange(iGRowHeightEventArgs e)
        {
            if (RowHeightEndChange != null)
                RowHeightEndChange(this, e);
        }

        protected virtual void OnRowDividerDoubleClick(iGRowDividerDoubleClickEventArgs e)
        {
            if (RowDividerDoubleClick != null)
                RowDividerDoubleClick(this, e);
        }


        /// <summary>
        /// A left press in the empty area changes the selection only when it lands in a row's level
        /// area.
        /// </summary>
        private void ProcessEmptyAreaMouseDown(int x, int y, MouseButtons button)
        {
            if (button != MouseButtons.Left)
            {
                return;
            }

            int rowIndex;
            if (IsPointOverRowLevelArea(x, y, out rowIndex))
            {
                ChangeSelectionAndCurCellOnMouseDownInLevelArea(rowIndex, Control.ModifierKeys);
            }
        }

        /// <summary>
        /// A left release in the empty area completes a level-area selection for the row under the
        /// pointer.
        /// </summary>
        private void ProcessEmptyAreaMouseUp(int x, int y, MouseButtons button)
        {
            if (button != MouseButtons.Left)
            {
                return;
            }

            int rowIndex;
            if (IsPointOverRowLevelArea(x, y, out rowIndex))
            {
                ChangeSelectionOnLevelAreaMouseUp(rowIndex);
            }
        }

#endregion

#region Properties

        /// <SubKeyName>Runtime.Properties.Behavior.ColResizeAreaExtentToDivider</SubKeyName>
        /// <summary>
        /// Returns or sets the area around column dividers in which the user can resize columns with the mouse.
        /// </summary>
        [
            Category("Behavior"),
                Description(
                    "The area around column dividers in which the user can resize columns with the mouse."),
                DefaultValue(8)
        ]
        public int ColResizeAreaExtentToDivider
        {
            get { return fColResizeAreaExtentToDivider; }
            set
            {
                // Negative extents are rejected; zero is allowed. GetRowToResize uses the row
                // counterpart of this setting to size its divider zones.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                fColResizeAreaExtentToDivider = value;
            }
        }

        /// <SubKeyName>Runtime.Properties.Behavior.ColResizeAreaProtectedSpace</SubKeyName>
        /// <summary>
        /// Returns or sets the area inside every column in which the user can never resize columns with the mouse (left for clicks and drag operations).
        /// </summary>
        [
            Category("Behavior"),
                Description(
                    "The area inside every column in which the user can never resize columns with the mouse (left for clicks and drag operations)."
                    ),
                DefaultValue(12)
        ]
        public int ColResizeAreaProtectedSpace
        {
            get { return fColResizeAreaProtectedSpace; }
            set
            {
                // Negative values throw. The row counterpart of this value shrinks the divider
                // zones of short rows so that this middle space stays free.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                fColResizeAreaProtectedSpace = value;
            }
        }

        /// <SubKeyName>Runtime.Properties.Behavior.ImmediateColResizing</SubKeyName>
        /// <summary>
        /// Returns or sets whether a column should be resized immediately as the user is dragging the edge of the column's header. 
        /// </summary>
        [
            Category("Behavior"),
                Description(
                    "Determines whether a column should be resized immediately as the user is dragging the edge of the column's header."
                    ),
                DefaultValue(true)
        ]
        public bool ImmediateColResizing
        {
            get { return fImmediateColResizing; }
            // This only stores the choice; row resizing reads its own flag, fImmediateRowResizing,
            // not this one.
            set { fImmediateColResizing = value; }
        }

        #endregion
    }
}
