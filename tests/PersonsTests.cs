/*
 * Checks the Persons form by showing a real instance and reading its grid: row names, column names
 * and bound properties, gender choices, cell colours, row header numbers and tooltips, and the
 * drawn colour of the forward text. Each test builds its own form through ShowGrid, so the tests
 * share no state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace winformpratice1.Tests
{
	public class PersonsTests
	{
		private static DataGridView ShowGrid()
		{
			Persons form = new Persons();
			form.Show();
			// Handles queued window messages before the grid is read. The cast below throws unless
			// the grid is the form's first control.
			Application.DoEvents();
			return (DataGridView)form.Controls[0];
		}

		private static string[] Column(DataGridView grid, Func<DataGridViewRow, object> value)
		{
			// Turns each row's value into text so cells and headers compare as strings;
			// Convert.ToString gives an empty string for null.
			return grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(value(row))).ToArray();
		}

		[Fact]
		public void ListsThePersonsInTheirColumns()
		{
			DataGridView grid = ShowGrid();
			Assert.Equal(new[] { "张三", "李四", "小红", "张三" }, Column(grid, row => row.Cells["姓名"].Value));
			Assert.Equal(new[] { "性别", "姓名", "年龄", "活着的", "是否靠谱", "发展" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
			Assert.Equal(new[] { "Gender", "Name", "Age", "IsAlive", "IsOK", "ForwardStr" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
			Assert.Equal(new[] { Gender.男, Gender.女 }, ((DataGridViewComboBoxColumn)grid.Columns["性别"]).DataSource);
		}

		[Fact]
		public void AgesBelowFifteenAreRed()
		{
			DataGridView grid = ShowGrid();
			Assert.Equal(Color.Red, grid.Rows[0].Cells["年龄"].Style.ForeColor);
			Assert.NotEqual(Color.Red, grid.Rows[1].Cells["年龄"].Style.ForeColor);
		}

		[Fact]
		public void RowHeadersAreNumbered()
		{
			Assert.Equal(new[] { "1", "2", "3", "4" }, Column(ShowGrid(), row => row.HeaderCell.Value));
		}

		[Fact]
		public void RowHeaderTellsAdultFromMinorAtSixteen()
		{
			Assert.Equal(new[] { "未成年", "未成年", "成年", "未成年" }, Column(ShowGrid(), row => row.HeaderCell.ToolTipText));
		}

		[Fact]
		public void ForwardTextIsGreenWhenRisingAndRedOtherwise()
		{
			DataGridView grid = ShowGrid();
			using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
			{
				grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
				Func<int, long> redOverGreen = rowIndex =>
				{
					Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["发展"].Index, rowIndex, false);
					long sum = 0;
					// Skips the first 20 pixels and stays off the borders. A positive sum means
					// red outweighs green across the remaining cell area.
					for (int x = cell.Left + 20; x < cell.Right - 1; x++)
						for (int y = cell.Top + 2; y < cell.Bottom - 2; y++)
						{
							Color pixel = bitmap.GetPixel(x, y);
							sum += pixel.R - pixel.G;
						}
					return sum;
				};
				Assert.True(redOverGreen(0) > 0, "下降 is drawn in red");
				Assert.True(redOverGreen(2) < 0, "上升 is drawn in green");
			}
		}
	}
}
