/*
 * Shows a fixed list of people in a DataGridView with hand-built columns, then decorates cells and
 * row headers through three grid events. The constructor calls InitializeComponent, which creates
 * the grid and wires the handlers, then binds the list and adds columns that pick Person
 * properties by DataPropertyName. The handlers look columns up by their Name strings (年龄, 发展), so
 * those names tie the column setup to the drawing code. At formatting each row header gets its
 * number, and after each row paints it gets an age icon and a tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace winformpratice1
{
    public class Persons : Form
    {
		private IContainer components = null;
		private DataGridView dataGridView1;

        public Persons()
        {
            InitializeComponent();

			// With auto-generation off, only the columns added below appear, in the order they are
			// added.
			dataGridView1.AutoGenerateColumns = false;

			dataGridView1.AutoSize = true;

			// The header is kept 65 wide and fixed because RowPostPaint places its 16-pixel icon
			// at RowHeadersWidth minus 20, which is 45 to 61 here.
			dataGridView1.RowHeadersWidth = 65;
			dataGridView1.AllowUserToResizeRows = false;
			dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridView1.DataSource = GetPersons();
			// The combo's item list is the Gender enum values, so a bound Gender value matches one
			// of its items.
			DataGridViewComboBoxColumn genderColumn = new DataGridViewComboBoxColumn()
			{
				Name = "性别",
				DataSource = Enum.GetValues(typeof(Gender)),
				DataPropertyName = "Gender"
			};
			dataGridView1.Columns.Add(genderColumn);
			DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn() { DataPropertyName = "Name", Name = "姓名" };
			dataGridView1.Columns.Add(nameColumn);
			DataGridViewTextBoxColumn ageColumn = new DataGridViewTextBoxColumn() { DataPropertyName = "Age", Name = "年龄" };
			dataGridView1.Columns.Add(ageColumn);
			DataGridViewCheckBoxColumn isAliveColumn = new DataGridViewCheckBoxColumn() { DataPropertyName = "IsAlive", Name = "活着的" };
			dataGridView1.Columns.Add(isAliveColumn);


			DataGridViewImageColumn imageColumn = new DataGridViewImageColumn() { Name = "是否靠谱", DataPropertyName = "IsOK", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };

			dataGridView1.Columns.Add(imageColumn);

			// Cells in this column are drawn entirely by dataGridView1_CellPainting.
			DataGridViewTextBoxColumn strColumn = new DataGridViewTextBoxColumn() { Name = "发展",DataPropertyName="ForwardStr" };
			dataGridView1.Columns.Add(strColumn);


		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataGridView1 = new DataGridView();
			((ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new Size(811, 564);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
			this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
			this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
			// 
			// Persons
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(811, 564);
			this.Controls.Add(this.dataGridView1);
			this.Name = "Persons";
			this.Text = "Persons";
			((ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the fixed rows that the grid binds to.
		/// </summary>
		private static List<Person> GetPersons()
		{

			return new List<Person>()
			{
				new Person(){Name="张三",
					Age=13,Gender=Gender.男,IsAlive=false,IsOK=winformpratice1.Properties.Resources.NotOK,ForwardStr="下降"},
				 new Person(){Name="李四",
					Age=15,Gender=Gender.男,IsAlive=false,IsOK=winformpratice1.Properties.Resources.NotOK,ForwardStr="下降"},
				  new Person(){Name="小红",
					Age=18,Gender=Gender.女,IsAlive=true,IsOK=winformpratice1.Properties.Resources.OK,ForwardStr="上升"},
				   new Person(){Name="张三",
					Age=13,Gender=Gender.男,IsAlive=false,IsOK=winformpratice1.Properties.Resources.NotOK,ForwardStr="上升"}

			};

			
		}

		private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Header cells come with index -1, which Rows and Columns don't hold.
			if (e.RowIndex == -1 || e.ColumnIndex == -1)
				return;
			DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
			// Ages under 15 turn red. For example, 13 is red, while 15 and 18 keep the default
			// colour.
			if (this.dataGridView1.Columns[e.ColumnIndex].Name == "年龄")
			{
				if (int.Parse(cell.Value.ToString())<15)
				{
					cell.Style.ForeColor = Color.Red;
				}
				
			}

			// Numbers the row header from 1, so row index 0 shows "1".
			if(e.RowIndex!=-1)
			this.dataGridView1.Rows[e.RowIndex].HeaderCell.Value =(e.RowIndex+1).ToString();
		}

		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex != -1  && this.dataGridView1.Columns[e.ColumnIndex].Name == "发展" && e.RowIndex != -1)
			{
				
				Image currentImg;
				if (e.Value.ToString() == "上升")
				{
					 currentImg = Properties.Resources.up;
				}
				else
				{
                     currentImg = Properties.Resources.low;
				}
				// The icon size follows the cell height. With the 23-pixel row template it is 8
				// wide and 11 high, at 3 and 5 from the cell corner.
				Rectangle rectImg = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 5, e.CellBounds.Height - 15, e.CellBounds.Height - 12);

				using (Brush gridBrush = new SolidBrush(this.dataGridView1.GridColor))
				using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
				using (Pen gridLinePen = new Pen(gridBrush,2))
				{
					// Draw the grid lines (only the right and bottom lines;
					// DataGridView takes care of the others). 
					e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
					Point p1 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top);
					Point p2 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top + e.CellBounds.Height);
					Point p3 = new Point(e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height);

					Point[] pLines = new Point[3] { p1, p2, p3};
					// p1 to p2 to p3 traces the right edge, then the bottom edge, with a 2-pixel
					// pen.
					e.Graphics.DrawLines(gridLinePen, pLines);

					e.Graphics.DrawImage(currentImg, rectImg);
					currentImg.Dispose();
					
					// "上升" is drawn in dark green and any other value in crimson, starting 20
					// pixels in so the text sits right of the icon.
					Brush b = e.Value.ToString()=="上升"?Brushes.DarkGreen: Brushes.Crimson;
                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, b, e.CellBounds.Left + 20, e.CellBounds.Top + 5, StringFormat.GenericDefault);
					
				}
                // Marks the cell as painted so the grid skips its default drawing, which would
                // otherwise cover this output.
                e.Handled = true;

				
			}
		}


		private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Image img;
			string showStr="";
			int age = int.Parse(this.dataGridView1.Rows[e.RowIndex].Cells["年龄"].Value.ToString());
			// 16 is the cut-off, so 15 gets the 未成年 icon and tooltip, and 18 gets 成年.
			if (age >= 16)
			{
				img = winformpratice1.Properties.Resources.chengnian;
				showStr = "成年";
			}
			else
			{
				img = winformpratice1.Properties.Resources.weichengnian;
				showStr = "未成年";
			}
			e.Graphics.DrawImage(img, e.RowBounds.Left + dataGridView1.RowHeadersWidth-20, e.RowBounds.Top+4, 16, 16);
			img.Dispose();

			// The header tooltip repeats the label for the icon just drawn.
			this.dataGridView1.Rows[e.RowIndex].HeaderCell.ToolTipText = showStr;
		}
	}

	public enum Gender
	{
		男,
		女,
	}
	public enum Schedule
	{
		/// <summary>
		/// The following members count up from 0, so 已经结束 is 4.
		/// </summary>
		尚未开始 = 0,
		刚刚开始,
		稳步进行,
		接近尾声,
		已经结束
	}
	/// <summary>
	/// Each property is found by the DataPropertyName strings in the Persons constructor, so
	/// renaming one here breaks that column's binding.
	/// </summary>
	public class Person
	{
		public string Name { get; set; }
		public int Age { get; set; }
		public Gender Gender { get; set; }
		public bool IsAlive { get; set; }
        public Image IsOK { get; set; }
        public string ForwardStr { get; set; }
    }
}
