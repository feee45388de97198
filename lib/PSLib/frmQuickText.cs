using System;
using System.Drawing;
using System.Windows.Forms;

namespace PSLib
{
	/// <summary>
	/// A small modal prompt: a line of text, a text box, OK and Cancel.
	/// </summary>
	public class frmQuickText : Form
	{
		private Label m_Prompt;
		private TextBox m_Text;
		private Button m_OK;
		private Button m_Cancel;

		private frmQuickText( string Prompt, string Caption )
		{
			Text = Caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size( 360, 110 );

			m_Prompt = new Label();
			m_Prompt.Text = Prompt;
			m_Prompt.SetBounds( 12, 12, 336, 20 );

			m_Text = new TextBox();
			m_Text.SetBounds( 12, 36, 336, 20 );

			m_OK = new Button();
			m_OK.Text = "OK";
			m_OK.DialogResult = DialogResult.OK;
			m_OK.SetBounds( 192, 72, 75, 25 );

			m_Cancel = new Button();
			m_Cancel.Text = "Cancel";
			m_Cancel.DialogResult = DialogResult.Cancel;
			m_Cancel.SetBounds( 273, 72, 75, 25 );

			Controls.AddRange( new Control[] { m_Prompt, m_Text, m_OK, m_Cancel } );
			AcceptButton = m_OK;
			CancelButton = m_Cancel;
		}

		// shows the prompt modally: the typed text on OK, "" on Cancel
		public static string Execute( string Prompt, string Caption )
		{
			using( frmQuickText Form = new frmQuickText( Prompt, Caption ) )
			{
				if( Form.ShowDialog() != DialogResult.OK )
					return "";
				return Form.m_Text.Text;
			}
		}
	}
}
