/*
 * Prints and previews a report made of Windows Forms by drawing their labels and panels onto
 * pages. Rows are added with Append, then Generate opens a print preview with its own navigation
 * buttons. Each print run refills a queue from the rows in BeginPrint, and each PrintPage call
 * draws the optional header and footer and takes as many whole rows as fit, drawing every form
 * through PrintForm. The static CurrentPageNumber is shared by all instances: the constructor and
 * Generate zero it and the first Append sets it to 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using QuabeVo.UI;

namespace QuabeVo.Report {
	public class FormPrinter {
		public static int CurrentPageNumber;

		private Form header;
		private Form footer;
		private List<Form> rows;
		/// <summary>
		/// Rows still to draw in the current print run; rows itself is never consumed, so a later
		/// run can start over.
		/// </summary>
		private List<Form> toPrint;
		/// <summary>
		/// Pages already drawn in this run; while it is 0 the header is left off unless
		/// headerOnFirstPage is set.
		/// </summary>
		private int pageNumber;
		private bool portrait;
		private bool headerOnFirstPage;
		

		private PrintPreviewDialog dialog;
		
		public FormPrinter(Form header, Form footer) : this(header, footer, true, false) {
		}
		
		public FormPrinter(Form header, Form footer, bool portrait, bool headerOnFirstPage) {
			this.header = header;
			this.footer = footer;
			this.portrait = portrait;
			this.headerOnFirstPage = headerOnFirstPage;
			this.rows = new List<Form>();
			CurrentPageNumber = 0;
		}
		
		public void Append(Form form) {
			if (CurrentPageNumber == 0) CurrentPageNumber = 1;
			rows.Add(form);
			form.Refresh();
			if (header != null) header.Refresh();
			if (footer != null) footer.Refresh();
		}
		
		public void NewPageAppend(Form form) {
		}
		
		public void Generate() {
			PrintDocument printDoc = new PrintDocument();
			printDoc.DefaultPageSettings.Landscape = !portrait;
	
        	printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        	printDoc.BeginPrint += new PrintEventHandler(this.printDoc_BeginPrint);
        			
			dialog = new PrintPreviewDialog();
			
			// The preview dialog's built-in toolbar is taken from Controls[1] and its items are
			// addressed by index, so this depends on the dialog's default layout.
			ToolStrip toolStrip = (ToolStrip)dialog.Controls[1];
			UIImages images = new UIImages();
			
			ToolStripButton btnFirst = new ToolStripButton(images.Images.Images[1]);
	    	btnFirst.Click += new EventHandler(this.frst_Click);

			ToolStripButton btnPrev = new ToolStripButton(images.Images.Images[3]);
	    	btnPrev.Click += new EventHandler(this.prev_Click);

	    	ToolStripButton btnNext = new ToolStripButton(images.Images.Images[4]);
	    	btnNext.Click += new EventHandler(this.next_Click);
	    	
			ToolStripButton btnLast = new ToolStripButton(images.Images.Images[6]);
	    	btnLast.Click += new EventHandler(this.last_Click);
	    	
			ToolStripTextBox text = new ToolStripTextBox();
			text.Size = new System.Drawing.Size(30, text.Height);
			text.Text = "1";
			text.TextBoxTextAlign = HorizontalAlignment.Right;
			text.MaxLength = 4;
			text.TextChanged += new EventHandler(this.text_TextChanged);

			// Index 11 goes first so that index 10 still names the same item; that control host is
			// then moved between the new previous and next buttons.
			toolStrip.Items.RemoveAt(11);
			ToolStripControlHost txtPageNo = (ToolStripControlHost)toolStrip.Items[10];
			txtPageNo.Alignment = ToolStripItemAlignment.Left;
			toolStrip.Items.RemoveAt(10);
			toolStrip.Items.Add(btnFirst);
			toolStrip.Items.Add(btnPrev);
			toolStrip.Items.Add(txtPageNo);
			toolStrip.Items.Add(btnNext);
			toolStrip.Items.Add(btnLast);
			
			dialog.Document = printDoc;
			dialog.WindowState = FormWindowState.Maximized;
			// ShowDialog blocks until the preview closes, so disposal and the page counter reset
			// come after all preview and print runs.
			dialog.ShowDialog();
			dialog.Dispose();
			printDoc.Dispose();
			CurrentPageNumber = 0;
		}
		
		private void text_TextChanged(object sender, EventArgs e) {
			ToolStripTextBox text = (ToolStripTextBox)sender;
			
			int start = 0;
			if (Int32.TryParse(text.Text, out start)) {
				dialog.PrintPreviewControl.StartPage = start;
			}
		}

		private void last_Click(object sender, EventArgs e) {
			this.dialog.PrintPreviewControl.StartPage = 1000;
		}
		private void next_Click(object sender, EventArgs e) {
			this.dialog.PrintPreviewControl.StartPage++;
		}
		private void prev_Click(object sender, EventArgs e) {
			if (this.dialog.PrintPreviewControl.StartPage > 0)
				this.dialog.PrintPreviewControl.StartPage--;
		}
		
		private void frst_Click(object sender, EventArgs e) {
			 this.dialog.PrintPreviewControl.StartPage = 0;
		}

		/// <summary>
		/// The preview rendering and each print started from it are separate runs that raise
		/// BeginPrint, so resetting here lets every run draw all rows from the first page.
		/// </summary>
		private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            pageNumber = 0;
            toPrint = new List<Form>();
            
            toPrint.AddRange(rows);
		}
		
		private void PrintForm(PrintPageEventArgs e, Form form, int position) {
			// Controls are walked from the last index to the first; index 0 is the front of the
			// z-order, so front controls are drawn last and cover those behind. Only enabled
			// labels and panels are drawn.
			for (int i = form.Controls.Count - 1; i >= 0; i--) {
				Control control = form.Controls[i]; 
				
				if (control.Enabled) {
					if (control is Label) {
						Label label = (Label)control;
						Rectangle rect = new Rectangle(label.Left, label.Top + position, label.Width, label.Height);
					
						StringFormat format = new StringFormat();
						format.FormatFlags = StringFormatFlags.NoWrap;

						// Left, Center and Right map to Near, Center and Far horizontally; Top,
						// Middle and Bottom map to the same values vertically.
						switch (label.TextAlign) {
							case ContentAlignment.TopLeft:
								format.Alignment = StringAlignment.Near;
								format.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.MiddleLeft:
								format.Alignment = StringAlignment.Near;
								format.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomLeft:
								format.Alignment = StringAlignment.Near;
								format.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.TopCenter:
								format.Alignment = StringAlignment.Center;
								format.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.MiddleCenter:
								format.Alignment = StringAlignment.Center;
								format.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomCenter:
								format.Alignment = StringAlignment.Center;
								format.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.TopRight:
								format.Alignment = StringAlignment.Far;
								format.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.MiddleRight:
								format.Alignment = StringAlignment.Far;
								format.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomRight:
								format.Alignment = StringAlignment.Far;
								format.LineAlignment = StringAlignment.Far;
								break;			
						}
						
						
						SolidBrush textBrush = new SolidBrush(label.ForeColor);

						// Print the background.
						if (label.BackColor != SystemColors.Control) {
							SolidBrush backgroundBrush = new SolidBrush(label.BackColor);
							e.Graphics.FillRectangle(backgroundBrush, rect);
							backgroundBrush.Dispose();
						}
						
						// Print the border.
						if (label.BorderStyle == BorderStyle.FixedSingle) {
							Pen pen = new Pen(label.ForeColor);
							e.Graphics.DrawRectangle(pen, rect);
							pen.Dispose();
						}
						
						// Print the text.
						int offset = 2;
						// The text area extends offset past each side: a label at Left 10, Width
						// 50 lays its text out from x 8 across 54, while fill and border keep the
						// exact rectangle.
						Rectangle area = new Rectangle(label.Left - offset, label.Top + position, label.Width + offset * 2, label.Height);
			
						e.Graphics.DrawString(label.Text, label.Font, textBrush, area, format);
						textBrush.Dispose();
						
					}
					
					if (control is Panel) {
						Panel panel = (Panel)control;
	
						// Print the border.
						Pen pPen = new Pen(panel.ForeColor);
						// A panel with zero width or height becomes a line: Width 0, Height 40 at
						// Left 30 draws from (30, Top+position) down to (30, Top+position+40);
						// other panels get an outline.
						if (panel.Width == 0 || panel.Height == 0) {
							e.Graphics.DrawLine(pPen, panel.Left, panel.Top + position, panel.Left + panel.Width, panel.Top + position + panel.Height);
							
						}
						else
						    e.Graphics.DrawRectangle(pPen, new Rectangle(panel.Left, panel.Top + position, panel.Width, panel.Height));
						pPen.Dispose();
					}
				}
			}
		
		}
		
		// The PrintPage event is raised for each page to be printed.
		private void printDoc_PrintPage (object sender, PrintPageEventArgs e)
		{
			int pos = 0;
			int height = e.PageBounds.Height;

			if (header != null) {
				if (pageNumber != 0 || headerOnFirstPage) {
					PrintForm(e, header, 0);
					pos += header.Height;
				}
			}

			if (footer != null) {
				// The footer sits at the page bottom and its height is taken from the room left
				// for rows.
				PrintForm(e, footer, e.PageBounds.Height - footer.Height);
				height -= footer.Height;
			}
						
			// Rows are placed whole and never split. Because the test is strict, a row that would
			// end exactly at the footer moves to the next page. A row too tall for any page is
			// still placed first on its page.
			int top = pos;
			// Example for a later page: a 1100-high page with header 100 and footer 100 gives pos
			// 100 and a limit of 1000; 300-high rows land at 100 and 400, and a third would end at
			// exactly 1000, so it opens the next page.
			while (toPrint.Count > 0 && (pos + toPrint[0].Height < height || pos == top)) {
				Form current = toPrint[0];
				toPrint.RemoveAt(0);
				PrintForm(e, current, pos);
				pos += current.Height;
			}
			
			pageNumber++;
			e.HasMorePages = (toPrint.Count > 0);
		}
	}
}
