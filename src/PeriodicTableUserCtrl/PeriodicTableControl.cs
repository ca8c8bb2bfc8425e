using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeriodicTableUserCtrl
{
    /// <summary>
    /// The periodic table: one cell per element, 1 to 118, in 18 groups, with the lanthanides and
    /// actinides in two rows below.
    /// </summary>
    public class PeriodicTableControl : UserControl
    {
        /// <summary>
        /// Symbol and nucleon number of each element in atomic number order: the most common
        /// isotope, or the longest-lived one where none is stable.
        /// </summary>
        private const string _Elements =
            "H 1 He 4 Li 7 Be 9 B 11 C 12 N 14 O 16 F 19 Ne 20 Na 23 Mg 24 Al 27 Si 28 P 31 S 32 " +
            "Cl 35 Ar 40 K 39 Ca 40 Sc 45 Ti 48 V 51 Cr 52 Mn 55 Fe 56 Co 59 Ni 58 Cu 63 Zn 64 " +
            "Ga 69 Ge 74 As 75 Se 80 Br 79 Kr 84 Rb 85 Sr 88 Y 89 Zr 90 Nb 93 Mo 98 Tc 98 Ru 102 " +
            "Rh 103 Pd 106 Ag 107 Cd 114 In 115 Sn 120 Sb 121 Te 130 I 127 Xe 132 Cs 133 Ba 138 " +
            "La 139 Ce 140 Pr 141 Nd 142 Pm 145 Sm 152 Eu 153 Gd 158 Tb 159 Dy 164 Ho 165 Er 166 " +
            "Tm 169 Yb 174 Lu 175 Hf 180 Ta 181 W 184 Re 187 Os 192 Ir 193 Pt 195 Au 197 Hg 202 " +
            "Tl 205 Pb 208 Bi 209 Po 209 At 210 Rn 222 Fr 223 Ra 226 Ac 227 Th 232 Pa 231 U 238 " +
            "Np 237 Pu 244 Am 243 Cm 247 Bk 247 Cf 251 Es 252 Fm 257 Md 258 No 259 Lr 266 Rf 267 " +
            "Db 268 Sg 269 Bh 270 Hs 269 Mt 278 Ds 281 Rg 282 Cn 285 Nh 286 Fl 289 Mc 290 Lv 293 " +
            "Ts 294 Og 294";
        private const int _CellWidth = 30, _CellHeight = 32;

        public event EventHandler ElementLeftClickedEvent;
        /// <summary>
        /// True: each left click toggles the selection of its element. False: only the element
        /// clicked last stays selected.
        /// </summary>
        public bool m_bAllowMultipleSelection = true;

        private readonly string[] _Data = _Elements.Split(' ');
        private readonly Label[] _Cells = new Label[118];
        private int _LastLeftClicked;

        public PeriodicTableControl()
        {
            for (int z = 1; z <= 118; z++)
            {
                int row, column;
                CellOf(z, out row, out column);
                Label cell = new Label();
                cell.Name = cell.Text = _Data[2 * (z - 1)];
                cell.Tag = z;
                cell.BorderStyle = BorderStyle.FixedSingle;
                cell.TextAlign = ContentAlignment.MiddleCenter;
                cell.BackColor = SystemColors.Window;
                cell.Bounds = new Rectangle(2 + column * _CellWidth, 2 + row * _CellHeight, _CellWidth - 1, _CellHeight - 1);
                cell.MouseClick += new MouseEventHandler(Cell_MouseClick);
                _Cells[z - 1] = cell;
                Controls.Add(cell);
            }
        }

        /// <summary>
        /// Row and column of an element's cell: rows 0 to 6 are the periods, rows 8 and 9 hold the
        /// lanthanides and actinides from column 2.
        /// </summary>
        private static void CellOf(int z, out int row, out int column)
        {
            int[] periodStarts = { 1, 3, 11, 19, 37, 55, 87, 119 };
            row = 0;
            while (z >= periodStarts[row + 1])
                row++;
            int i = z - periodStarts[row];
            if (row == 0)
                column = i == 0 ? 0 : 17;
            else if (row < 3)
                column = i < 2 ? i : i + 10;
            else if (row < 5 || i < 2)
                column = i;
            else if (i < 17)
            {
                column = i;
                row += 3;
            }
            else
                column = i - 14;
        }

        private void Cell_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Label cell = (Label)sender;
            _LastLeftClicked = (int)cell.Tag;
            if (m_bAllowMultipleSelection)
            {
                SetSelected(cell, cell.BackColor != SystemColors.Highlight);
            }
            else
            {
                foreach (Label other in _Cells)
                    SetSelected(other, other == cell);
            }
            if (ElementLeftClickedEvent != null)
                ElementLeftClickedEvent(this, EventArgs.Empty);
        }

        private static void SetSelected(Label cell, bool selected)
        {
            cell.BackColor = selected ? SystemColors.Highlight : SystemColors.Window;
            cell.ForeColor = selected ? SystemColors.HighlightText : SystemColors.WindowText;
        }

        /// <summary>
        /// The last left-clicked element: its symbol, atomic number, nucleon number and whether it
        /// has a stable isotope (all up to lead but technetium and promethium).
        /// </summary>
        public void GetLastLeftClickedElementState(ref string sSymbol, ref int iAtomicNumber, ref int iNucleonNumber, ref bool bIsStable)
        {
            int z = _LastLeftClicked;
            if (z == 0)
                return;
            sSymbol = _Data[2 * (z - 1)];
            iAtomicNumber = z;
            iNucleonNumber = int.Parse(_Data[2 * z - 1]);
            bIsStable = z <= 82 && z != 43 && z != 61;
        }
    }
}
