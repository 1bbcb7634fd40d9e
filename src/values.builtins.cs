/*
 * Implements built-in operations on the values class: each one checks its arguments through
 * McdRun.values converters and then hands the work to Efi routines. Range sums and products unpack
 * a range argument into three fields. The Cartesian and polar conversions share vxy, which accepts
 * either one two-element vector or two separate reals. String built-ins apply the runtime's index
 * origin and turn .NET exceptions into AppException errors tagged with an argument number.
 * Operators that work only symbolically raise an error instead of computing, and the anonymous
 * helpers each wrap their input in a new node object.
 */
using System;
using Mcd;
using Mpl;
using Mpl.Run;

namespace ZalveVik
{
    public partial class values
    {
        /// <summary>
        /// Converts o2 with as_range_a and passes its three fields, in order, with o1 to sum_op; o1
        /// must already be a Function, or the cast throws InvalidCastException.
        /// </summary>
        public static object op_rangesum(object o1, object o2)
        {
            Mpl.Range mcg_t0;
            mcg_t0 = (Mpl.Range)McdRun.values.as_range_a(2, o2);
            return Efi.Calculus.sum_op(((Function)o1), mcg_t0.Field1, mcg_t0.Field2, mcg_t0.Field3);
        }
        /// <summary>
        /// Unpacks the range the same way as op_rangesum but calls prod_op instead.
        /// </summary>
        public static object op_rangeproduct(object o1, object o2)
        {
            Mpl.Range mcg_t0;
            mcg_t0 = (Mpl.Range)McdRun.values.as_range_a(2, o2);
            return Efi.Calculus.prod_op(((Function)o1), mcg_t0.Field1, mcg_t0.Field2, mcg_t0.Field3);
        }
        /// <summary>
        /// These limit and indefinite-integral operators have no numeric form here, so every call
        /// raises the same error.
        /// </summary>
        public static object op_limitleft(object o1, object o2) { return AppException.Raise("symbolic operator only"); }
        public static object op_limitright(object o1, object o2) { return AppException.Raise("symbolic operator only"); }
        public static object op_limit(object o1, object o2) { return AppException.Raise("symbolic operator only"); }
        public static object op_indef_integral(object o1) { return AppException.Raise("symbolic operator only"); }
        /// <summary>
        /// nl subtracts fi and then divides by fg, the reverse of nm, which multiplies by fg and
        /// then adds fi; with fg 2 and fi 1, nm turns 5 into 11 and nl turns 11 back into 5.
        /// </summary>
        public static object nl(object o1) { return Efi.Matrix.div(Efi.Core.sub(o1, fi), fg); }
        public static object nm(object o1) { return Efi.Core.add(Efi.Matrix.mult(o1, fg), fi); }
        /// <summary>
        /// nn and no form the same reverse pair using fh and ff.
        /// </summary>
        public static object nn(object o1) { return Efi.Matrix.div(Efi.Core.sub(o1, fh), ff); }
        public static object no(object o1) { return Efi.Core.add(Efi.Matrix.mult(o1, ff), fh); }
        /// <summary>
        /// Returns a two-element object array holding x and then y, which both coordinate
        /// converters index into.
        /// </summary>
        public static object vxy(object o1, object o2)
        {
            object mcg_t0;
            // With a null second argument, o1 must be a real vector whose row count passes the
            // check against 2; its elements 0 and 1 are read through nk.
            if (o2 == null)
            {
                mcg_t0 = McdRun.values.as_real_vector_a(1, o1);
                if (McdRun.values.__nf16474a9900a44186e87098f(McdRun.values.rows(mcg_t0), 2) != null) return new object [] { ZalveVik.values.nk(mcg_t0, 0), ZalveVik.values.nk(mcg_t0, 1) };
                return AppException.Raise("must be a 2 element vector", 1u);
            }
            // With two arguments, each is converted to a real on its own, labelled as argument 1
            // and argument 2.
            return new object [] { McdRun.values.as_real_a(1, o1), McdRun.values.as_real_a(2, o2) };
        }
        public static object mc_xy2pol(object o1, object o2)
        {
            object mcg_t2, mcg_t3, mcg_t4;
            object[] mcg_t0;
            object mcg_t1;
            mcg_t0 = (object[])ZalveVik.values.vxy(o1, o2);
            // atan2 takes y first, so element 1 is passed before element 0.
            mcg_t2 = McdRun.values.atan2(mcg_t0[1], mcg_t0[0]);
            // The angle is kept when the helper's comparison with 0.0 returns null; otherwise it
            // goes through the same helper with pi twice.
            mcg_t3 = McdRun.values.__n12ff27f82eb1fec60296d1e0(mcg_t2, 0.0) == null ? mcg_t2 : McdRun.values.__n5fa6534d1d4dd879ff7924a8(McdRun.values.__n5fa6534d1d4dd879ff7924a8(mcg_t2, McdRun.values.pi), McdRun.values.pi);
            mcg_t4 = ZalveVik.values.norm(mcg_t0[0], mcg_t0[1], 0.0);
            // Builds a two-cell list ended by null, radius first, which rvec turns into a row
            // vector.
            mcg_t1 = new Mpl.__ne7ac0786668e0ff0f02b62bd(mcg_t4, new Mpl.__ne7ac0786668e0ff0f02b62bd(mcg_t3, null));
            return McdRun.values.rvec(mcg_t1);
        }
        /// <summary>
        /// Reverse of mc_xy2pol: element 0 is read as the radius and element 1 as the angle, and
        /// the list puts the cosine-based value before the sine-based one.
        /// </summary>
        public static object mc_pol2xy(object o1, object o2)
        {
            object[] mcg_t0;
            object mcg_t1, mcg_t2, mcg_t3, mcg_t4;
            mcg_t0 = (object[])ZalveVik.values.vxy(o1, o2);
            mcg_t2 = McdRun.values.__n9530b34502ce6a508eaf4f8f(mcg_t0[0], McdRun.values.cos(mcg_t0[1]));
            mcg_t3 = McdRun.values.__n9530b34502ce6a508eaf4f8f(mcg_t0[0], McdRun.values.sin(mcg_t0[1]));
            mcg_t4 = new Mpl.__ne7ac0786668e0ff0f02b62bd(mcg_t3, null);
            mcg_t1 = new Mpl.__ne7ac0786668e0ff0f02b62bd(mcg_t2, mcg_t4);
            return McdRun.values.rvec(mcg_t1);
        }
        /// <summary>
        /// An o2 of 0 selects genfit2; any other value selects genfit, with the same remaining
        /// arguments.
        /// </summary>
        public static object mc_genfit(double o1, int o2, object o3, object o4, object o5, object o6)
        {
            if ((o2 == 0)) return Efi.Fitting.genfit2(o1, o3, o4, o5, ((Function)o6));
            return Efi.Fitting.genfit(o1, o3, o4, o5, ((Function)o6));
        }
        /// <summary>
        /// Wraps o9 and o11 in closures, seeds numol_help1 with o11 applied to the first element of
        /// o5 read as a vector, and joins the object array returned by numol_cpp with augment.
        /// </summary>
        public static object mc_numol(object o1, int o2, object o3, object o4, object o5, object o6, object o7, object o8, object o9, object o10, object o11)
        {
            object mcg_t0, mcg_t1, mcg_t2;
            mcg_t0 = new Fn_clo<object>(ZalveVik.values.fv, o9, 7);
            mcg_t1 = Efi.DiffEq.numol_help1((MatVal)((Function)o11).Call_1<object, object>(((MatVal)McdRun.values.as_vector(o5)).mcd_get_1(0u)));
            mcg_t2 = Efi.DiffEq.numol_cpp(((Function)o1), o2, o3, o4, o5, o6, o7, o8, ((Function)mcg_t0), ((Function)o10), mcg_t1, new Fn_clo<object>(ZalveVik.values.fw, o11, 3), new Fn_clo<object>(ZalveVik.values.fx, o11, 3), new Fn_clo<object>(ZalveVik.values.fy, o11, 3), new Fn_clo<object>(ZalveVik.values.fz, o11, 3));
            return Efi.Matrix.augment((object[])mcg_t2);
        }
        /// <summary>
        /// Forwards o2 through o6 to o1; o7 is ignored.
        /// </summary>
        public static object np(object o1, object o2, object o3, object o4, object o5, object o6, object o7) { return ((Function)o1).Call_5<object, object, object, object, object, object>(o2, o3, o4, o5, o6); }
        /// <summary>
        /// nq through nt differ only in the 0 or 1 flag and the "D" or "N" string passed to
        /// numol_help2; each applies o1 to o2 and ignores o3.
        /// </summary>
        public static object nq(object o1, object o2, object o3) { return Efi.DiffEq.numol_help2(0, "D", ((MatVal)((Function)o1).Call_1<object, object>(o2))); }
        public static object nr(object o1, object o2, object o3) { return Efi.DiffEq.numol_help2(1, "D", ((MatVal)((Function)o1).Call_1<object, object>(o2))); }
        public static object ns(object o1, object o2, object o3) { return Efi.DiffEq.numol_help2(0, "N", ((MatVal)((Function)o1).Call_1<object, object>(o2))); }
        public static object nt(object o1, object o2, object o3) { return Efi.DiffEq.numol_help2(1, "N", ((MatVal)((Function)o1).Call_1<object, object>(o2))); }
        public static object mc_num2str(object o1) { return McdRun.values.as_number_a(1, o1).ToString(); }
        public static object mc_substr(int o1, object o2, object o3, object o4)
        {
            int mcg_t0;
            int mcg_t1;
            object mcg_t2;
            object mcg_t3;
            mcg_t0 = McdRun.values.as_i4_a(3, o4);
            // The start index o3 is converted against the origin o1, and o4 is the character
            // count.
            mcg_t1 = McdRun.values.as_string_index_a(2, o1, o3);
            mcg_t2 = McdRun.values.as_string_a(1, o2);
            // A negative count is rejected before any slicing.
            if (McdRun.values.ib(mcg_t0 < 0 ? 1 : 0) != null) return AppException.Raise("must be non-negative", 3u);
            try
            {
                // The count is clipped to the characters that remain: for "hello" with converted
                // start 1 and count 10, the length is min(4, 10) = 4 and the result is "ello"; a
                // start past the end makes Substring throw.
                mcg_t3 = ((string)mcg_t2).Substring(mcg_t1, System.Math.Min(((string)mcg_t2).Length - mcg_t1, mcg_t0));
            }
            catch (Exception)
            {
                mcg_t3 = AppException.Raise("index out of bounds", 2u);
            }
            return mcg_t3;
        }
        public static object mc_search(int o1, object o2, object o3, object o4)
        {
            int mcg_t0;
            object mcg_t1;
            object mcg_t2;
            object mcg_t3;
            int mcg_t7;
            int mcg_t8;
            mcg_t0 = McdRun.values.as_string_index_a(3, o1, o4);
            mcg_t1 = McdRun.values.as_string_a(2, o3);
            mcg_t2 = McdRun.values.as_string_a(1, o2);
            try
            {
                // Searches for o3 inside o2, starting at the index converted from o4.
                mcg_t7 = ((string)mcg_t2).IndexOf((string)mcg_t1, mcg_t0);
                // When strings are indexed from an origin, o1 is added back so the result uses the
                // caller's numbering; a miss gives IndexOf's -1 plus o1, for example 0 with origin
                // 1.
                mcg_t8 = McdRun.values.ib(RuntimeOptions.strings_indexed_from_origin ? 1 : 0) == null ? mcg_t7 : mcg_t7 + o1;
                mcg_t3 = new NumVal(mcg_t8);
            }
            catch (Exception)
            {
                mcg_t3 = AppException.Raise("index out of bounds", 3u);
            }
            return mcg_t3;
        }
        public static object mc_concat(object o1)
        {
            try
            {
                return System.String.Join("", ((string[])o1));
            }
            catch (Exception)
            {
                // The error names the first non-string argument: for the list ("a", "b", 3), nu
                // starts at 1, steps to 2 and then 3, and stops at 3.
                return AppException.Raise("must be string", (uint)ZalveVik.values.nu(1, McdRun.values.vfrom(o1)));
            }
        }
        /// <summary>
        /// Walks the linked cells, adding one for each leading string, and returns at the first
        /// non-string or at the end of the list.
        /// </summary>
        public static int nu(int o1, object o2)
        {
            Mpl.__ne7ac0786668e0ff0f02b62bd cell;
            object head;
            object rest;
            if (o2 == null) return o1;
            cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)o2;
            head = cell.Field1;
            rest = cell.Field2;
            if (McdRun.values.is_string(head) != null) return ZalveVik.values.nu(o1 + 1, rest);
            return o1;
        }
        public static object mc_strlen(object o1) { return new NumVal(((string)McdRun.values.as_string_a(1, o1)).Length); }
        public static object mc_round(object o1, object o2) { return Efi.Core.round(o1, McdRun.values.__n94a8804762ab692bbd8aef70(o2, NumVal.Zero)); }
        public static object mc_log(object o1, object o2) { return Efi.Core.logb(o1, McdRun.values.__n94a8804762ab692bbd8aef70(o2, ZalveVik.values.gg)); }
        public static object mc_error(object o1) { return AppException.Raise(((string)McdRun.values.as_string_a(1, o1))); }
        public static object mc_IsString(object o1) { return NumVal.McdBool((o1 as string)); }
        public static object mc_IsArray(object o1) { return NumVal.McdBool((o1 as MatVal)); }
        public static object mc_IsNaN(object o1)
        {
            NumVal mcg_co1;
            mcg_co1 = o1 as NumVal;
            // Adds the NaN tests of the real and imaginary parts and passes the sum to ibv; any
            // input that is not a NumVal yields Zero.
            if (mcg_co1 != null) return NumVal.ibv((Efi.Core.isnan(mcg_co1.Real) + Efi.Core.isnan(mcg_co1.Imag)));
            return NumVal.Zero;
        }
        public static object op_element_of_Z(object o1) { return NumVal.McdBool(((Function)McdRun.values.is_int).Call_1<object, object>(o1)); }
        public static object op_element_of_R(object o1) { return NumVal.McdBool(((Function)McdRun.values.is_real).Call_1<object, object>(o1)); }
        public static object op_element_of_Q(object o1) { return AppException.Raise("symbolic operator only"); }
        public static object mc_IsScalar(object o1) { return NumVal.McdBool((o1 as NumVal)); }
        /// <summary>
        /// Any NumVal counts here, since this simply reuses mc_IsScalar.
        /// </summary>
        public static object op_element_of_C(object o1) { return ZalveVik.values.mc_IsScalar(o1); }
        /// <summary>
        /// These helpers each wrap their input in one new object: SList, App (two values), Seq,
        /// Progn, Parens or SPiecewise.
        /// </summary>
        public static object anonymous280(object o1) { return new SList(o1); }
        public static object anonymous281(object o1, object o2) { return new App(o1, o2); }
        public static object anonymous282(object o1) { return new Seq(o1); }
        public static object anonymous283(object o1) { return new Progn(o1); }
        public static object anonymous284(object o1) { return new Parens(o1); }
        public static object anonymous285(object o1) { return new SPiecewise(o1); }
    }
}
