/*
 * Routes keys to the search-as-type feature and raises its public events. fSearchAsTypeObject is
 * created on demand, and its fManager is created only through AdjustManager when Mode is not Off.
 * Each check therefore first ensures the object exists and treats a missing manager as inactive.
 * The Do* methods raise the events for the search code and shift internal column indexes to the
 * public numbering.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid {
		/// <summary>
		/// True only while a manager exists, is active and works in Filter mode rather than only
		/// moving to matches.
		/// </summary>
		private bool IsSearchAsTypeFilteringActive() {
			AdjustSearchAsTypeObject();
			return fSearchAsTypeObject.fManager != null &&
				fSearchAsTypeObject.fManager.IsActive &&
				fSearchAsTypeObject.fManager.Mode == iGSearchAsTypeMode.Filter;
		}

		//--------------------------------------------------------------------

		private void AdjustSearchAsTypeObject() {
			if(fSearchAsTypeObject == null) {
				fSearchAsTypeObject = new iGSearchAsType(this);
			}
		}

		private bool IsSearchAsTypeActive() {
			AdjustSearchAsTypeObject();
			return fSearchAsTypeObject.fManager != null && fSearchAsTypeObject.fManager.IsActive;
		}

		/// <summary>
		/// Does not create the object, because there is nothing to cancel if search-as-type was
		/// never used.
		/// </summary>
		private void CancelSearchAsType() {
			if(fSearchAsTypeObject == null) {
				return;
			}
			fSearchAsTypeObject.Cancel(false);
		}
		
		//--------------------------------------------------------------------

		private void SearchAsTypeProcessKeyPress(KeyPressEventArgs e) {
			AdjustSearchAsTypeObject();

			// With Mode Off the key is left unhandled, so OnKeyPress can still pass it on to cell
			// editing.
			if(fSearchAsTypeObject.Mode != iGSearchAsTypeMode.Off) {
				fSearchAsTypeObject.AdjustManager();
				fSearchAsTypeObject.fManager.OnKeyPress(e);
			}
		}

		// Specifies whether the character is a character that should be
		// processed by the search-as-type functionality.
		private bool IsSearchAsTypeInputChar(char charCode) {
			AdjustSearchAsTypeObject();

			// A manager is created here if needed, because WinForms can ask about a character
			// before any key has been processed.
			if(fSearchAsTypeObject.Mode != iGSearchAsTypeMode.Off) {
				fSearchAsTypeObject.AdjustManager();
				return fSearchAsTypeObject.fManager.IsInputChar(charCode);
			} else {
				return false;
			}
		}

		private void SearchAsTypeProcessKeyDown(KeyEventArgs e) {
			AdjustSearchAsTypeObject();

			if(fSearchAsTypeObject.Mode != iGSearchAsTypeMode.Off) {
				fSearchAsTypeObject.AdjustManager();
				fSearchAsTypeObject.fManager.OnKeyDown(e);
			}
		}

		//--------------------------------------------------------------------

		internal iGMatchRule DoRequestSearchAsTypeMatchRule(int colIndex, iGMatchRule matchRule) {
			// Internal column indexes are one higher than those in the event arguments, so
			// internal column 3 is reported as 2. The handler's final MatchRule is returned.
			iGRequestSearchAsTypeMatchRuleEventArgs e = new
				iGRequestSearchAsTypeMatchRuleEventArgs(colIndex - 1, matchRule);
			OnRequestSearchAsTypeMatchRule(e);
			return e.MatchRule;
		}

		internal bool DoSearchAsTypeCustomCompare(int rowIndex, int colIndex, string searchText) {
			iGSearchAsTypeCustomCompareEventArgs e = new
				iGSearchAsTypeCustomCompareEventArgs(rowIndex, colIndex - 1, searchText);
			OnSearchAsTypeCustomCompare(e);
			return e.Match;
		}

		internal void DoSearchAsTypeRowSetChanged() {
			OnSearchAsTypeRowSetChanged(EventArgs.Empty);
		}

		//--------------------------------------------------------------------

		[Category("Search-as-Type")]
		[Description("Occurs before iGrid starts searching as typing and allows you to dynamically specify the match rule for a column.")]
		public event iGRequestSearchAsTypeMatchRuleEventHandler RequestSearchAsTypeMatchRule;

		protected virtual void
		OnRequestSearchAsTypeMatchRule(iGRequestSearchAsTypeMatchRuleEventArgs e) {
			if(RequestSearchAsTypeMatchRule != null) { RequestSearchAsTypeMatchRule(this, e); }
		}

		//--------------------------------------------------------------------

		[Category("Search-as-Type")]
		[Description("Occurs when searching as typing by a custom criterion and allows you to " +
			"specify whether a cell matches the search criterion.")]
		public event iGSearchAsTypeCustomCompareEventHandler SearchAsTypeCustomCompare;

		protected virtual void
		OnSearchAsTypeCustomCompare(iGSearchAsTypeCustomCompareEventArgs e) {
			if(SearchAsTypeCustomCompare != null) { SearchAsTypeCustomCompare(this, e); }
		}

		//--------------------------------------------------------------------

		[Category("Search-as-Type")]
		[Description("Occurs when the set of visible rows has changed when searching as " +
			"typing.")]
		public event EventHandler SearchAsTypeRowSetChanged;

		protected virtual void OnSearchAsTypeRowSetChanged(EventArgs e) {
			if(SearchAsTypeRowSetChanged != null) {
				SearchAsTypeRowSetChanged(this, e);
			}
		}
	}
}
