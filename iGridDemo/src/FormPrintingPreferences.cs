/*
 * Lets the user edit an iGPrintManager's properties in a property grid, remembering the manager's
 * grid at construction and putting it back on the manager when the form closes.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;

namespace iGridDemo
{
	public partial class FormPrintingPreferences : Form
	{
        public FormPrintingPreferences(iGPrintManager manager)
		{
			if(manager == null)
				throw new ArgumentNullException();

			InitializeComponent();
			fGrid = manager.Grid;
			fPropertyGrid.SelectedObject = manager;
		}

        private void FormPrintingPreferences_Load(object sender, EventArgs e)
		{
			Icon = DemoTools.AppIcon;
		}

        private void FormPrintingPreferences_Closed(object sender, EventArgs e)
		{
			(fPropertyGrid.SelectedObject as iGPrintManager).Grid = fGrid;
		}
	}
}
