/*
 * Runs a modal picker over a tree and returns the chosen node's Tag as the ID and its Text as the
 * display value; with no node selected, both fall back to strings set beforehand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
	public partial class FrmSelWorkID : FrmBaseDialog
	{
		private string m_WorkID = string.Empty;

		private string m_WorkName = string.Empty;

		public string WorkID
		{
			get
			{
				// A selected node takes priority over the stored value, so the setter matters only
				// while nothing is selected.
				if (advTWorkName != null && advTWorkName.SelectedNode != null)
				{
					return advTWorkName.SelectedNode.Tag.ToString();
				}
				return m_WorkID;
			}
			set
			{
				m_WorkID = value;
			}
		}

		public string WorkName
		{
			get
			{
				if (advTWorkName != null && advTWorkName.SelectedNode != null)
				{
					return advTWorkName.SelectedNode.Text;
				}
				return m_WorkName;
			}
			set
			{
				m_WorkName = value;
			}
		}

		public FrmSelWorkID()
		{
			InitializeComponent();
		}

		public void Init(string values, string Display)
		{
		}

		public void Init(DataTable dt, string values, string DisPlay)
		{
		}

		public DialogResult ShowDialog(ref object ReturnValue, ref object ReturnDisplay)
		{
			// Blocks until the dialog closes; the outputs are filled whether it closed with OK or
			// Cancel.
			ShowDialog();
			ReturnValue = WorkID;
			ReturnDisplay = WorkName;
			return base.DialogResult;
		}

		private void FrmSelWorkID_Load(object sender, EventArgs e)
		{
		}

		private void FrmSelWorkID_OnThreadWebResult(bool InvokeResult, ArgsBase args)
		{
		}
	}
}
