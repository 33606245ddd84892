using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// Lays out the two grids of a PP upload page: the interrupt grid (INTn, binary, decimal) and
    /// the program grid (instruction and operand, binary then decimal).
    /// </summary>
    public class DataGridViewSetting
    {
        public void INTPPdgvSetting(ref DataGridView intGrid, ref DataGridView ppGrid)
        {
            intGrid.Columns.Add("INTn", "中断号(INTn)");
            intGrid.Columns.Add("INTBinary", "二进制(Binary)");
            intGrid.Columns.Add("INTDecimal", "十进制(Decimal)");
            ppGrid.Columns.Add("OrderBinary", "指令二进制(Instruction binary)");
            ppGrid.Columns.Add("OperBinary", "操作数二进制(Operand binary)");
            ppGrid.Columns.Add("OrderDecimal", "指令十进制(Instruction decimal)");
            ppGrid.Columns.Add("OperDecimal", "操作数十进制(Operand decimal)");
            //每一行都会被读取，不留新行
            intGrid.AllowUserToAddRows = false;
            ppGrid.AllowUserToAddRows = false;
            // The page adds the interrupt grid first (Controls[0]), so it is docked last and fills
            // what the program grid on the right leaves.
            intGrid.Dock = DockStyle.Fill;
            ppGrid.Dock = DockStyle.Right;
            ppGrid.Width = 480;
        }
    }
}
