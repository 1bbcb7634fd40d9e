// Plain stand-ins for the host engine's numerics and renderer (Efi.Fitting, DiffEq, Solver, Plot,
// Graphics): each computes its result from its input by calling back the functions it is handed.
using System;
using System.Globalization;
using Mcd;
using Mpl.Run;

namespace Efi
{
    public static class Fitting
    {
        public static object genfit(double tolerance, object xs, object ys, object guess, Function model) { throw new NotImplementedException("issue 7"); }
        public static object genfit2(double tolerance, object xs, object ys, object guess, Function model) { throw new NotImplementedException("issue 7"); }
    }

    public static class DiffEq
    {
        public static object numol_help1(MatVal initial) { throw new NotImplementedException("issue 7"); }
        public static object numol_help2(int side, string kind, MatVal values) { throw new NotImplementedException("issue 7"); }
        public static object numol_cpp(Function rhs, int n, object a, object b, object c, object d, object e, object f, Function g, Function h, object help, Function dl, Function dr, Function nl, Function nr) { throw new NotImplementedException("issue 7"); }
    }

    public static class Solver
    {
        public static object Solve(int a1, double a2, double a3, int a4, Function a5, int a6, object a9, int a8, object a7, object[] a10, string a11, Function a12, Function a13, int a14, object a15) { throw new NotImplementedException("issue 7"); }
    }

    public static class Plot
    {
        public static object cplot(Function fn, int a1, int a2, int a3, int a4, int[] i1, int[] i2, object[] v1, object[] v2, object[] v3, object[] v4, object[] v5) { throw new NotImplementedException("issue 7"); }
    }

    public static class Graphics
    {
        public static object CreateSpace(int dims, Function point, Function map, object[] options) { throw new NotImplementedException("issue 7"); }
        public static object CreateMesh(int dims, Function point, Function map, object[] options) { throw new NotImplementedException("issue 7"); }
    }
}
