/*
 * Compares two token values for equality. It picks a branch by v1's runtime kind and, when v2 is
 * the same kind, compares their Field1 payloads with a test for that kind. Mismatched kinds, and
 * kinds not listed, fall through to plain object equality at the end.
 */
using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    /// <summary>
    /// Each inner check matches only when v2 has v1's kind. Otherwise control skips the later
    /// branches, since they sit under else, and goes straight to the final return.
    /// </summary>
    public static object tok_eq(object v1, object v2) {
      if (v1 is Op) {
        var op = (Op) v1;
        if (v2 is Op) {
          var _op = (Op) v2;
          return McdRun.values.__nf16474a9900a44186e87098f(op.Field1, _op.Field1);
        }
      } else {
        if (v1 is Id) {
          var id = (Id) v1;
          if (v2 is Id) {
            var _id = (Id) v2;
            // Id payloads are compared with Equals, and the outcome becomes 1 or 0 before being
            // passed to ib.
            return McdRun.values.ib(id.Field1.Equals(_id.Field1) ? 1 : 0);
          }
        } else {
          if (v1 is ITok) {
            var itok = (ITok) v1;
            if (v2 is ITok) {
              var _itok = (ITok) v2;
              return McdRun.values.__nf16474a9900a44186e87098f(itok.Field1, _itok.Field1);
            }
          } else {
            if (v1 is Float) {
              var flt = (Float) v1;
              if (v2 is Float) {
                var _flt = (Float) v2;
                // Float, BigITok and STok all go through stringEqual on their Field1.
                return stringEqual(flt.Field1, _flt.Field1);
              }
            } else {
              if (v1 is BigITok) {
                var bigitok = (BigITok) v1;
                if (v2 is BigITok) {
                  var _bigitok = (BigITok) v2;
                  return stringEqual(bigitok.Field1, _bigitok.Field1);
                }
              } else {
                if (v1 is STok) {
                  var stok = (STok) v1;
                  if (v2 is STok) {
                    var _stok = (STok) v2;
                    return stringEqual(stok.Field1, _stok.Field1);
                  }
                }
              }
            }
          }
        }
      }
      // Mixed kinds, such as an Op paired with an Id, also reach this line. v1 must be non-null
      // here because Equals is called on it.
      return McdRun.values.ib(v1.Equals(v2) ? 1 : 0);
    }
  }
}
