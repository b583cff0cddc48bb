/*
 * A sticky-note style memo control that switches between a read-only label and an editable text
 * box, both holding the same memo text. Entering edit mode hides the label and focuses the text
 * box. Leaving it copies the text into the label and asks the owning SpeedCanvas to update, so
 * setCanvas must be called before the first switch to view mode. Theme, saved data or a color
 * dialog can set the background, and the body, title and control background always share one
 * brush.
 */
#define TRACE
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Windows.Automation;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Input.StylusPlugIns;
using YellowLib;

namespace YellowUI.objects
{
	public partial class ucDescription : UserControl
	{
		/// <summary>
		/// Stays null until setCanvas or setDescription runs, and txtMain_LostFocus dereferences
		/// it.
		/// </summary>
		private SpeedCanvas canvas;
		private Theme theme;
		/// <summary>
		/// The control starts in edit mode until the first switch to view mode.
		/// </summary>
		private bool isEdit = true;
		public ucDescription()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Commits an edit: the label takes the text box's text, the box is hidden, isEdit drops to
		/// false and the canvas is told to update.
		/// </summary>
		internal void txtMain_LostFocus()
		{
			lblContent.Visibility = Visibility.Visible;
			lblContent.Text = txt.Text;
			txt.Visibility = Visibility.Hidden;
			isEdit = false;
			canvas.updateMe();
		}
		private void lblContent_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
		}
		public bool IsEditNow
		{
			get
			{
				return isEdit;
			}
		}
		internal string getMemoValue()
		{
			return txt.Text;
		}
		public void SetFocus()
		{
			lblContent.Visibility = Visibility.Hidden;
			txt.Visibility = Visibility.Visible;
			txt.Focus();
		}
		/// <summary>
		/// Sets the label and the text box to the same memo, then leaves edit mode so the label is
		/// what shows.
		/// </summary>
		internal void updateMemo(Memo m)
		{
			lblContent.Text = m.memo;
			txt.Text = m.memo;
			txtMain_LostFocus();
		}
		internal void updateMemo(string text)
		{
			lblContent.Text = text;
			txt.Text = text;
			txtMain_LostFocus();
		}
		internal void setTheme(Theme theme)
		{
			this.theme = theme;
			
				// Copies each ARGB channel of the theme's memo background into a CanvasColor so it
				// can go through setBackground.
				CanvasColor cc = new CanvasColor();
				cc.A = this.theme.MemoBackground.A;
				cc.R = this.theme.MemoBackground.R;
				cc.G = theme.MemoBackground.G;
				cc.B = theme.MemoBackground.B;
				setBackground(cc);
				
					// A failure while building the foreground brushes shows its message in a box
					// rather than propagating.
					try{
						Foreground = new SolidColorBrush(theme.MemoForeground);
						lblTitle.Foreground = new SolidColorBrush(theme.MemoForeground);
						lblContent.Foreground = new SolidColorBrush(theme.MemoForeground);
						txt.Foreground = new SolidColorBrush(theme.MemoForeground);
					}
					catch(Exception ex)
					{
						MessageBoxResult mbr = MessageBox.Show(ex.Message);
					}
						
		}

		internal void setCanvas(SpeedCanvas canvas)
		{
			this.canvas = canvas;
		}

		/// <summary>
		/// Counts how many of the label, text box and background already match the saved data.
		/// </summary>
		internal void Decode(SpeedObjSaveData data)
		{
			int Lngchk = 0;
			if(lblContent.ToString() == data.memo)Lngchk++;
			if(txt.Text == data.memo)Lngchk++;
			if(getBackgroundColor() == data.MemoBoxBackgroungColor)Lngchk++;
			// Only all three matching skips the update; if two match, Lngchk is 2 and the text and
			// background are rewritten, while the edit mode is left as it is.
			if(Lngchk == 3)return;
			lblContent.Text = data.memo;
			txt.Text = data.memo;
			setBackground(data.MemoBoxBackgroungColor);
		}
		
		private void lblTitle_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Uses the Windows Forms color dialog; on Cancel the colors stay unchanged.
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			if(cd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)return;
			bodyBackground.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(cd.Color.A,cd.Color.R,cd.Color.G,cd.Color.B));
			Background = bodyBackground.Fill;
			titleBackground.Fill = bodyBackground.Fill;
		}
		
		/// <summary>
		/// Reads the channels through a cast to SolidColorBrush, which holds once setBackground or
		/// the title double-click has run.
		/// </summary>
		public CanvasColor getBackgroundColor()
		{
			CanvasColor cc = new CanvasColor();
			cc.A = (Background as SolidColorBrush).Color.A;
			cc.R = (Background as SolidColorBrush).Color.R;
			cc.G = (Background as SolidColorBrush).Color.G;
			cc.B = (Background as SolidColorBrush).Color.B;
			return cc;
		}
		
		internal void setBackground(CanvasColor cc)
		{
			// The body fill becomes the control's Background and the title's fill, so all three
			// share one brush.
			bodyBackground.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(cc.A,cc.R,cc.G,cc.B));
			Background = bodyBackground.Fill;
			titleBackground.Fill = bodyBackground.Fill;
		}

		private void Rectangle1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			txtMain_LostFocus();
			// Marking the event handled stops the click from reaching the elements beneath the
			// rectangle.
			e.Handled = true;
		}

		private void LblTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e){
			SpeedCsl.WriteLine("aaa");
			txtMain_LostFocus();
		}
		
		private void LblContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Only a left-button press switches from the label to the focused text box and sets
			// isEdit.
			if(e.ChangedButton == MouseButton.Left)
			{
				lblContent.Visibility = Visibility.Hidden;
				txt.Visibility = Visibility.Visible;
				bool chkfo = txt.Focus();
				isEdit = true;
			}
		}

		// Names the canvas uses for the members above.
		internal void SetTheme(Theme t) => setTheme(t);
		internal void setDescription(SpeedCanvas cv) => setCanvas(cv);
		internal void SetFills(CanvasColor cc) => setBackground(cc);
		internal void OnUserBackgroundColorChanged(CanvasColor cc) => setBackground(cc);
		internal string GetCmbDescriptionText() => getMemoValue();
		internal string GetMemoText() => getMemoValue();
		internal string GetDescription() => getMemoValue();
		internal string save() => getMemoValue();
		internal bool _drawShadowBorder;
		// Shows the memo's shadow when _drawShadowBorder is set, else none.
		internal void ForcedChangeEvent() => mainBorder.Effect = _drawShadowBorder ? new DropShadowEffect() : null;
	}
}
