// Plain stand-ins for the host engine's numerics and renderer (Efi.Fitting, DiffEq, Solver, Plot,
// Graphics): each computes its result from its input by calling back the functions it is handed.
// The meaning given to each argument is this file's reading; arguments it names as unused are
// passed on by the callers and ignored here.
using System;
using System.Globalization;
using System.Linq;
using Mcd;
using Mpl.Run;

namespace Efi
{
    static class Num
    {
        public static double[] Reals(object v) { return v is MatVal m ? m.PackObjects().Select(x => ((NumVal)x).Real).ToArray() : new[] { ((NumVal)v).Real }; }
        public static int Int(object v) { return v is NumVal n ? (int)Math.Round(n.Real) : Convert.ToInt32(v); }
        public static MatVal Column(double[] xs)
        {
            var m = new MatVal(xs.Length, 1);
            for (int i = 0; i < xs.Length; i++) m.Cells[i, 0] = new NumVal(xs[i]);
            return m;
        }
        /// <summary>The values in the shape of like: a column vector, or one number.</summary>
        public static object Like(double[] xs, object like) { return like is MatVal ? Column(xs) : new NumVal(xs[0]); }
        public static double Dot(double[] a, double[] b) { return a.Select((x, i) => x * b[i]).Sum(); }
        /// <summary>Point i of n spread evenly from lo to hi.</summary>
        public static NumVal Step(double lo, double hi, int i, int n) { return new NumVal(n < 2 ? lo : lo + (hi - lo) * i / (n - 1)); }
        public static double Opt(object[] options, int i, double fallback) { return options != null && options.Length > i ? ((NumVal)options[i]).Real : fallback; }

        /// <summary>
        /// Levenberg-Marquardt: moves p to lower the sum of squared residuals until a step is
        /// smaller than tol; jac gives the rows of partial derivatives, or null to take them
        /// numerically.
        /// </summary>
        public static double[] LeastSquares(Func<double[], double[]> res, Func<double[], double[][]> jac, double[] p, double tol)
        {
            double lambda = 1e-3;
            double[] r = res(p);
            double cost = Dot(r, r);
            for (int it = 0; it < 500 && cost > 0; it++)
            {
                double[][] J = jac != null ? jac(p) : r.Select((_, i) => new double[p.Length]).ToArray();
                if (jac == null)
                    for (int k = 0; k < p.Length; k++)
                    {
                        double h = 1e-7 * Math.Max(1, Math.Abs(p[k]));
                        var q = (double[])p.Clone(); q[k] += h;
                        var rq = res(q);
                        for (int i = 0; i < r.Length; i++) J[i][k] = (rq[i] - r[i]) / h;
                    }
                int n = p.Length;
                var A = new double[n, n + 1];
                for (int j = 0; j < n; j++)
                {
                    for (int k = 0; k < n; k++) A[j, k] = J.Sum(row => row[j] * row[k]);
                    A[j, j] += lambda * Math.Max(A[j, j], 1e-12);
                    A[j, n] = -J.Select((row, i) => row[j] * r[i]).Sum();
                }
                double[] d = Gauss(A, n);
                var next = p.Select((x, j) => x + d[j]).ToArray();
                double[] rn = res(next);
                double cn = Dot(rn, rn);
                if (cn < cost)
                {
                    bool small = d.Select((x, j) => Math.Abs(x) <= tol * (1 + Math.Abs(next[j]))).All(b => b);
                    p = next; r = rn; cost = cn; lambda /= 10;
                    if (small) break;
                }
                else if ((lambda *= 10) > 1e12) break;
            }
            return p;
        }
        static double[] Gauss(double[,] A, int n)
        {
            for (int c = 0; c < n; c++)
            {
                int piv = Enumerable.Range(c, n - c).OrderByDescending(r => Math.Abs(A[r, c])).First();
                for (int k = 0; k <= n; k++) { var t = A[c, k]; A[c, k] = A[piv, k]; A[piv, k] = t; }
                for (int r = 0; r < n; r++)
                    if (r != c && A[c, c] != 0)
                    {
                        double f = A[r, c] / A[c, c];
                        for (int k = c; k <= n; k++) A[r, k] -= f * A[c, k];
                    }
            }
            return Enumerable.Range(0, n).Select(i => A[i, i] == 0 ? 0 : A[i, n] / A[i, i]).ToArray();
        }
    }

    public static class Fitting
    {
        /// <summary>
        /// Fits the parameters of model(x, u) to the points (xs, ys) from the guess; here model
        /// gives a vector: its value, then its partial derivatives by each parameter.
        /// </summary>
        public static object genfit(double tolerance, object xs, object ys, object guess, Function model)
        {
            return Fit(tolerance, xs, ys, guess, model, true);
        }
        /// <summary>As genfit, with model giving only its value; the derivatives are taken numerically.</summary>
        public static object genfit2(double tolerance, object xs, object ys, object guess, Function model)
        {
            return Fit(tolerance, xs, ys, guess, model, false);
        }
        static object Fit(double tolerance, object xs, object ys, object guess, Function model, bool partials)
        {
            double[] x = Num.Reals(xs), y = Num.Reals(ys);
            Func<double[], double[][]> at = u => x.Select(xi => Num.Reals(model.Apply(new NumVal(xi), Num.Like(u, guess)))).ToArray();
            var p = Num.LeastSquares(u => at(u).Select((f, i) => f[0] - y[i]).ToArray(), partials ? u => at(u).Select(f => f.Skip(1).ToArray()).ToArray() : null, Num.Reals(guess), tolerance);
            return Num.Like(p, guess);
        }
    }

    public static class DiffEq
    {
        /// <summary>The kind ("D" or "N") of each equation's boundary condition: column 2 of the conditions.</summary>
        public static object numol_help1(MatVal initial) { return Enumerable.Range(0, initial.Rows).Select(r => (string)initial.Cells[r, 2]).ToArray(); }
        /// <summary>The conditions on one side (0 left, 1 right) of the equations of that kind; 0 for the others.</summary>
        public static object numol_help2(int side, string kind, MatVal values)
        {
            return Num.Column(Enumerable.Range(0, values.Rows).Select(r => (string)values.Cells[r, 2] == kind ? ((NumVal)values.Cells[r, side]).Real : 0).ToArray());
        }
        /// <summary>
        /// Method of lines: u over xpts points of the x interval, stepped in time (explicit Euler,
        /// steps small enough to stay stable) by pde(x, t, u, ux, uxx) with central differences;
        /// at each step the ends take the Dirichlet values (dl, dr) or the Neumann slopes (nl, nr).
        /// Returns one column over x for each equation and each of the tpts times. hostFn and
        /// hostInt, and algebraic equations, are not used by this stand-in.
        /// </summary>
        public static object numol_cpp(Function hostFn, int hostInt, object xEnds, object xpts, object tEnds, object tpts, object pdes, object paes, Function pde, Function init, object kinds, Function dl, Function dr, Function nl, Function nr)
        {
            int nx = Num.Int(xpts), nt = Num.Int(tpts), np = Num.Int(pdes);
            double[] xe = Num.Reals(xEnds), te = Num.Reals(tEnds);
            double dx = (xe[1] - xe[0]) / (nx - 1), span = nt > 1 ? (te[1] - te[0]) / (nt - 1) : 0;
            int sub = Math.Max(1, (int)Math.Ceiling(Math.Abs(span) / (0.4 * dx * dx)));
            double dt = span / sub;
            var u = new double[np, nx];
            for (int j = 0; j < nx; j++)
            {
                var v = Num.Reals(init.Apply(new NumVal(xe[0] + j * dx)));
                for (int i = 0; i < np; i++) u[i, j] = v[i];
            }
            var columns = new object[np * nt];
            Action<int> keep = k => { for (int i = 0; i < np; i++) columns[i * nt + k] = Num.Column(Enumerable.Range(0, nx).Select(j => u[i, j]).ToArray()); };
            keep(0);
            for (int k = 1; k < nt; k++)
                for (int s = 0; s < sub; s++)
                {
                    var t = new NumVal(te[0] + ((k - 1) * sub + s) * dt);
                    var du = new double[np, nx];
                    for (int j = 1; j < nx - 1; j++)
                    {
                        Func<Func<int, double>, MatVal> vec = f => Num.Column(Enumerable.Range(0, np).Select(f).ToArray());
                        var rate = Num.Reals(pde.Apply(new NumVal(xe[0] + j * dx), t, vec(i => u[i, j]), vec(i => (u[i, j + 1] - u[i, j - 1]) / (2 * dx)), vec(i => (u[i, j + 1] - 2 * u[i, j] + u[i, j - 1]) / (dx * dx)), null));
                        for (int i = 0; i < np; i++) du[i, j] = rate[i];
                    }
                    var tn = new NumVal(t.Real + dt);
                    double[] dL = Num.Reals(dl.Apply(tn, new NumVal(xe[0]))), dR = Num.Reals(dr.Apply(tn, new NumVal(xe[1])));
                    double[] nL = Num.Reals(nl.Apply(tn, new NumVal(xe[0]))), nR = Num.Reals(nr.Apply(tn, new NumVal(xe[1])));
                    for (int i = 0; i < np; i++)
                    {
                        for (int j = 1; j < nx - 1; j++) u[i, j] += dt * du[i, j];
                        bool neumann = ((string[])kinds)[i] == "N";
                        u[i, 0] = neumann ? u[i, 1] - dx * nL[i] : dL[i];
                        u[i, nx - 1] = neumann ? u[i, nx - 2] + dx * nR[i] : dR[i];
                    }
                    if (s == sub - 1) keep(k);
                }
            return columns;
        }
    }

    public static class Solver
    {
        /// <summary>
        /// A solve block. kind 0 (Find) and 1 (Minerr) move the guess to bring the residuals that
        /// constraints(u) gives to zero by least squares, Find raising when they stay above ctol;
        /// kind 2 (Minimize) and 3 (Maximize) walk objective(u) downhill (uphill) along its
        /// numeric gradient. The answer has the guess's shape. The remaining arguments are not
        /// used by this stand-in.
        /// </summary>
        public static object Solve(int kind, double tol, double ctol, int maxIter, Function constraints, int a6, object guess, int a8, object a9, object[] a10, string method, Function objective, Function a13, int a14, object a15)
        {
            double[] p = Num.Reals(guess);
            if (kind < 2)
            {
                Func<double[], double[]> res = u => Num.Reals(constraints.Apply(Num.Like(u, guess)));
                p = Num.LeastSquares(res, null, p, tol);
                if (kind == 0 && res(p).Any(r => Math.Abs(r) > ctol)) return AppException.Raise("no solution was found");
                return Num.Like(p, guess);
            }
            double sign = kind == 3 ? -1 : 1, rate = 1;
            Func<double[], double> f = u => sign * ((NumVal)objective.Apply(Num.Like(u, guess))).Real;
            for (int it = 0; it < Math.Max(maxIter, 1) * 100 && rate > 1e-15; it++)
            {
                double fp = f(p);
                var g = p.Select((x, k) => { var q = (double[])p.Clone(); double h = 1e-7 * Math.Max(1, Math.Abs(x)); q[k] += h; return (f(q) - fp) / h; }).ToArray();
                var next = p.Select((x, k) => x - rate * g[k]).ToArray();
                if (f(next) < fp) { bool small = g.All(d => Math.Abs(rate * d) <= tol); p = next; rate *= 2; if (small) break; }
                else rate /= 2;
            }
            return Num.Like(p, guess);
        }
    }

    public static class Plot
    {
        /// <summary>
        /// The values fn(x, y) over an nx by ny grid spanning the limits xs = (low, high) and
        /// ys = (low, high): the data a contour plot draws. The remaining arguments are not used
        /// by this stand-in.
        /// </summary>
        public static object cplot(Function fn, int nx, int ny, int a3, int a4, int[] i1, int[] i2, object[] xs, object[] ys, object[] v3, object[] v4, object[] v5)
        {
            var m = new MatVal(nx, ny);
            for (int r = 0; r < nx; r++)
                for (int c = 0; c < ny; c++)
                    m.Cells[r, c] = fn.Apply(Num.Step(((NumVal)xs[0]).Real, ((NumVal)xs[1]).Real, r, nx), Num.Step(((NumVal)ys[0]).Real, ((NumVal)ys[1]).Real, c, ny));
            return m;
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// A space curve: point(t) at n values of t from t0 to t1 (options t0, t1, n; else 0, 1,
        /// 5), each passed coordinate by coordinate through map; one point a row.
        /// </summary>
        public static object CreateSpace(int dims, Function point, Function map, object[] options)
        {
            double t0 = Num.Opt(options, 0, 0), t1 = Num.Opt(options, 1, 1);
            int n = (int)Num.Opt(options, 2, 5);
            var m = new MatVal(n, dims);
            for (int i = 0; i < n; i++)
            {
                var p = Mapped(dims, map, point.Apply(Num.Step(t0, t1, i, n)));
                for (int c = 0; c < dims; c++) m.Cells[i, c] = p.mcd_get_1((uint)c);
            }
            return m;
        }
        /// <summary>
        /// A surface: point(u, v) over an nu by nv grid (options u0, u1, v0, v1, nu, nv; else
        /// 0, 1, 0, 1, 5, 5), each passed through map; one matrix a coordinate, in a column.
        /// </summary>
        public static object CreateMesh(int dims, Function point, Function map, object[] options)
        {
            int nu = (int)Num.Opt(options, 4, 5), nv = (int)Num.Opt(options, 5, 5);
            var parts = Enumerable.Range(0, dims).Select(_ => new MatVal(nu, nv)).ToArray();
            for (int i = 0; i < nu; i++)
                for (int j = 0; j < nv; j++)
                {
                    var p = Mapped(dims, map, point.Apply(Num.Step(Num.Opt(options, 0, 0), Num.Opt(options, 1, 1), i, nu), Num.Step(Num.Opt(options, 2, 0), Num.Opt(options, 3, 1), j, nv)));
                    for (int c = 0; c < dims; c++) parts[c].Cells[i, j] = p.mcd_get_1((uint)c);
                }
            var mesh = new MatVal(dims, 1);
            for (int c = 0; c < dims; c++) mesh.Cells[c, 0] = parts[c];
            return mesh;
        }
        static MatVal Mapped(int dims, Function map, object p)
        {
            var v = (MatVal)p;
            return map == null ? v : (MatVal)map.Apply(Enumerable.Range(0, dims).Select(c => v.mcd_get_1((uint)c)).ToArray());
        }
    }
}
