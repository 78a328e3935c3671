namespace Dbasic
{
	using System;
	using System.Windows.Forms;
	using System.Data;

	public partial class b4p
	{
		/// <summary>
		/// Index arrives as text, and an empty one means row 0. The drink's [ml] text is matched
		/// against the entries of objemy, and the matching position is selected in cbobjem. If
		/// nothing matches, position 0 is selected.
		/// </summary>
		private string __main_cbnapoj_selectionchanged(string var__main_index,string var__main_value)
		{
			/* Sub cbnapoj_SelectionChanged(Index As Double, Value As Object) */
			string objem = "";
			string i = "";
			string temp = "";
			try
			{
			/* Dim objem, i, temp As String */
				/* temp = tbldrinks.GetCell("[ml]", Index, True) */
				temp = (string)(__main_tbldrinks.GetCell("[ml]",(int)(var__main_index == "" ? (double)(0) : Double.Parse(var__main_index,cul)),true));
				/* objem = "0" */
				objem = "0";
				/* For i = 0 To objemy.Count - 1 */
				{
					double forVar__i = (double)(0d),forVar__n = (double)(__main_objemy.Count - 1d),forVar__ii = (double)(1d);
					// The step is always 1, so only the first test applies. An empty objemy gives
					// n = -1, and the loop never runs. Later matches overwrite earlier ones, so
					// the last equal entry wins.
					for (forVar__i = (double)(0d); (forVar__ii >= 0 && forVar__i <= forVar__n) || (forVar__ii < 0 && forVar__i >= forVar__n); forVar__i+=(double)(forVar__ii))
					{
						// The counter is kept as text in cul format, then parsed back to an index
						// below.
						i = forVar__i.ToString(cul);
					/* 
						If objemy(i) = temp Then objem = i */
						if (RCompareEqual(__main_objemy[(int)((i == null || i == "") ? (double)(0) : Double.Parse(i,cul))].ToString(),temp))
						{
							objem = i;
						}
					}
				}
				/* cbobjem.SelectedIndex = objem */
				__main_cbobjem.SelectedIndex = (int)((objem == null || objem == "") ? (double)(0) : Double.Parse(objem,cul));
				// The return value is always "". Errors go to ShowError and are not rethrown.
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex,"__main_cbnapoj_selectionchanged");
				return "";
			}
		}
		
		private string __main_mnexit2_click()
		{
			/* Sub mnexit2_Click */
			try
			{
				/* mainForm.Close */
				if (mainForm != null)
					mainForm.Close();
				else CloseProgram();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex,"__main_mnexit2_click");
				return "";
			}
		}
		
		/// <summary>
		/// Closing this window closes mainForm. If there is none, CloseProgram is called directly.
		/// </summary>
		private string __main_frmtimetable_close()
		{
			/* Sub frmtimetable_Close */
			try
			{
				/* mainForm.Close 'Konec programu po zavření okna */
				if (mainForm != null)
					mainForm.Close();
				else CloseProgram();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex,"__main_frmtimetable_close");
				return "";
			}
		}
		
		/// <summary>
		/// The same CurrentCell.RowNumber indexes DefaultView for both the name in the prompt and
		/// the deletion, so the prompt names the row that goes.
		/// </summary>
		private string __main_btndeleted_click()
		{
			/* Sub btndeleted_Click */
			try
			{
				/* If tbltimetable.DataView.Count = "0" Then */
				if (__main_tbltimetable.dataTable.DefaultView.Count == 0)
				{
					/* Msgbox("Není co smazat!", "AlcControl 2.0") */
					MessageBox.Show("Není co smazat!",
					"AlcControl 2.0", MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
				/* Else if Msgbox("Skutečně smazat nápoj: " & tbltimetable.GetCell("Nápoj", tbltimetable.CurrentCell.RowNumber, True) & "?",*/
				}
				else if (MessageBox.Show("Skutečně smazat nápoj: " + (string)__main_tbltimetable.GetCell("Nápoj",__main_tbltimetable.CurrentCell.RowNumber,true)+ "?",
				"AlcControl 2.0", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
				/* 						"AlcControl 2.0", MsgBoxStyle.QuestionCancelOk) = vbOk Then */
					/* tbltimetable.DataView[tbltimetable.CurrentCell.RowNumber].Delete// */
					__main_tbltimetable.dataTable.DefaultView[__main_tbltimetable.CurrentCell.RowNumber].Delete();
					// Without AcceptChanges the row would stay in the table in the Deleted state.
					// With it, the row leaves Rows, and the deletion can no longer be rejected.
					__main_tbltimetable.dataTable.AcceptChanges();
				/* End If */
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex,"__main_btndeleted_click");
				return "";
			}
		}
	}
	
}
