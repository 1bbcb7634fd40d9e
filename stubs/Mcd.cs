// Stand-in for the host worksheet engine's value types (Mcd): numbers with units, matrices of
// values, decimal literals and the runtime options. Written from the callers in src/.
using System;
using System.Globalization;
using System.Linq;
using Mpl.Run;

namespace Mcd
{
    /// <summary>A decimal literal from its text.</summary>
    public class Decfloat
    {
        public readonly double Value;
        public Decfloat(string text) { Value = double.Parse(text, CultureInfo.InvariantCulture); }
    }

    public class Dimension { }
    public class Dimensionless : Dimension { }

    public static class RuntimeOptions
    {
        /// <summary>Whether string positions count from the worksheet's origin.</summary>
        public static bool strings_indexed_from_origin = false;
    }

    /// <summary>A complex number with a unit.</summary>
    public class NumVal
    {
        public readonly double Real;
        public readonly double Imag;
        public readonly Units.Unit Unit;
        public NumVal(double real, double imag) { Real = real; Imag = imag; }
        public NumVal(double real) : this(real, 0) { }
        public NumVal(int value) : this((double)value, 0) { }
        public NumVal(Decfloat value) : this(value.Value, 0) { }
        public NumVal(Decfloat value, Units.Unit unit) : this(value.Value, 0) { Unit = unit; }

        public static readonly NumVal One = new NumVal(1);
        public static readonly NumVal Zero = new NumVal(0);
        public static int asInt(object value) { return (int)Math.Round(((NumVal)value).Real); }
        /// <summary>1 for a true (non-null) value, else 0.</summary>
        public static NumVal McdBool(object value) { return value != null ? One : Zero; }
        public static NumVal ibv(int value) { return value != 0 ? One : Zero; }

        public override bool Equals(object o) { var n = o as NumVal; return n != null && n.Real == Real && n.Imag == Imag; }
        public override int GetHashCode() { return Real.GetHashCode() ^ Imag.GetHashCode(); }
        public override string ToString()
        {
            string re = Real.ToString("R", CultureInfo.InvariantCulture);
            if (Imag == 0) return re;
            string im = Imag.ToString("R", CultureInfo.InvariantCulture);
            return Real == 0 ? im + "i" : re + (Imag < 0 ? "" : "+") + im + "i";
        }
    }

    /// <summary>A matrix of values, indexed from 0.</summary>
    public class MatVal
    {
        public object[,] Cells;
        public MatVal(int rows, int cols) { Cells = new object[rows, cols]; }
        public int Rows { get { return Cells.GetLength(0); } }
        public int Cols { get { return Cells.GetLength(1); } }

        public object mcd_get_2(uint row, uint col) { return Cells[row, col]; }
        /// <summary>Element i counted down the columns, one column after another.</summary>
        public object mcd_get_1(uint i) { return Cells[i % Rows, i / Rows]; }
        public object mcd_upd_2(int row, int col, object value) { Cells[row, col] = value; return this; }
        public double get_real(int i) { var v = mcd_get_1((uint)i); return v is NumVal n ? n.Real : Convert.ToDouble(v); }
        /// <summary>The elements column by column.</summary>
        public object[] PackObjects()
        {
            var items = new object[Rows * Cols];
            for (int i = 0; i < items.Length; i++) items[i] = mcd_get_1((uint)i);
            return items;
        }
        public MatVal Copy() { var m = new MatVal(Rows, Cols); m.Cells = (object[,])Cells.Clone(); return m; }

        public static MatVal mcd_setm_1(MatVal m, int i, object value) { var c = m.Copy(); c.Cells[i, 0] = value; return c; }
        public static MatVal mcd_setm_2(MatVal m, int row, int col, object value) { var c = m.Copy(); c.Cells[row, col] = value; return c; }
        public static MatVal mcd_column(object m, int col)
        {
            var src = (MatVal)m;
            var c = new MatVal(src.Rows, 1);
            for (int r = 0; r < src.Rows; r++) c.Cells[r, 0] = src.Cells[r, col];
            return c;
        }
        public static MatVal mcd_setcolumn(MatVal m, int col, MatVal column)
        {
            var c = m.Copy();
            for (int r = 0; r < c.Rows; r++) c.Cells[r, col] = column.Cells[r, 0];
            return c;
        }
        /// <summary>A matrix made ready to leave the library: a copy the caller may keep.</summary>
        public static MatVal FixForExport(object m) { return ((MatVal)m).Copy(); }
        /// <summary>Applies fn cell by cell; a matrix argument gives its cell, any other is used as it is.</summary>
        public static object vectorize(Function fn, object[] args)
        {
            var shape = args.OfType<MatVal>().FirstOrDefault();
            if (shape == null) return fn.Apply(args);
            var result = new MatVal(shape.Rows, shape.Cols);
            for (int r = 0; r < shape.Rows; r++)
                for (int c = 0; c < shape.Cols; c++)
                    result.Cells[r, c] = fn.Apply(args.Select(a => a is MatVal m ? m.Cells[r, c] : a).ToArray());
            return result;
        }
        public override string ToString()
        {
            return "[" + string.Join("; ", Enumerable.Range(0, Rows).Select(r => string.Join(", ", Enumerable.Range(0, Cols).Select(c => DynamicType.MplConcat3("", Cells[r, c], ""))))) + "]";
        }
    }
}

namespace Mcd.Units
{
    /// <summary>A unit: its dimension; only as far as the constructor goes.</summary>
    public class Unit
    {
        public readonly Dimension Dimension;
        public Unit(Dimension dimension, int offset) { Dimension = dimension; }
    }
}
