/*
 * Fills the emitter's static fields: closure-body delegates, function values made with fval, the
 * heads of the RL forms and the show entry points. A partial application with Call_1, or an eBind,
 * reads the fields it names when it is assigned, so those fields must be set above it. A lambda
 * reads them only when it is called. The host calls mcshowOutput243 and showOutput245 with Call_2
 * on a format and a text, and the last lines fix the format ahead of time.
 */
using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    static void init_emitter() {
      cz = new Func<object[], int, int, object>(cellValue);
      // No token is shown under another token in XML or RL.
      display_map = make_bijective_map(null);
      da = new Func<object, object, object>(mapPair);
      // Call_1 with only the format string leaves a function of the value. int_to_str below fixes
      // "{0}", so int_to_str applied to 42 gives String.Format("{0}", 42), the text "42".
      Format171 = fval((format, value) => String.Format((string)format, value));
      int_to_str = ((Function)Format171).Call_1<object, object>("{0}");
      Concat172 = fval((left, right) => String.Concat(left, right));
      preemit173 = fval(preemit);

      // The emitter monad: state pairs, binding, the writer, indent and count.
      dc = new Func<object, object, object>(kt);
      dd = new Func<object[], object, object>(ku);
      de = new Func<object, object, object>(kx);
      df = new Func<object, object, object>(kw);
      dg = new Func<object[], object, object>(kv);
      dh = new Func<object, object, object>(ky);
      di = new Func<object, object, object>(kz);
      dj = fval(la);
      dk = new Func<object, object, object>(lb);
      dl = new Func<object, object, object>(lc);
      dm = fval(ld);
      eGetIndent = eDoIndent(dm);
      dn = fval(lf);
      WriteLine188 = fval(writer => { ((System.IO.TextWriter)writer).WriteLine(); return null; });
      dp = fval(le);
      // eBind receives the writer step and dp as values now, so WriteLine188 and dp must already
      // be assigned; WriteLine188 itself yields null.
      emitNewline = eBind(eDoWriter(WriteLine188), dp);
      dq = fval(li);
      dr = fval(lh);
      ds = new Func<object, object, object>(lg);
      dt = new Func<object, object, object>(ll);
      du = fval(lk);
      dv = new Func<object, object, object>(lj);
      dw = fval(lp);
      dx = new Func<object, object, object>(lo);
      dy = new Func<object, object, object>(ln);
      dz = new Func<object[], object, object>(lm);
      ea = fval(lu);
      emitAttr201 = fval(emitAttr);
      eb = fval(ls);
      ec = new Func<object, object, object>(lr);
      ed = new Func<object[], object, object>(lq);
      ee = fval(lv);
      eIndentDown = eDoIndent(ee);
      ef = fval(lw);
      eIndentUp = eDoIndent(ef);

      // Heads of the RL special forms.
      no_loop_ = new Literal(new Id("no_loop"));
      rsum_ = new Literal(new Id("rsum"));
      subs_ = new Literal(new Id("subs"));
      emitString207 = fval(emitString);
      // The lambda looks up emitString207 and int_to_str on each call, so their order here does
      // not matter. emitToken passes an ITok's value through it, so 7 becomes emitString("7").
      emitInt = fval(value => ((Function)emitString207).Call_1<object, object>(((Function)int_to_str).Call_1<object, object>(value)));
      freeOf208 = fval(freeOf);
      eg = new Func<object, object, object>(lx);
      eh = new Func<object[], object, object>(ly);
      ei = new Func<object, object, object>(lz);
      mlookup212 = fval(mlookup);
      // Identifiers are written in their mangled form.
      useUnicodeIdentifiers = null;
      _unmangle_hex213 = fval(name => Efi.Symbolics._unmangle_hex((string)name));
      from_mupad214 = fval(from_mupad);
      // Unmangling runs on from_mupad's result, so a name goes through from_mupad first.
      from_target = fval(name => ((Function)_unmangle_hex213).Call_1<object, object>(((Function)from_mupad214).Call_1<object, object>(name)));
      ej = fval(md);
      ek = fval(mc);
      el = new Func<object, object, object>(mb);
      em = new Func<object[], object, object>(ma);
      eSpace = emitString(" ");
      // eDoCount closes over en with Fn_clo, binding the update as me's first argument; the later
      // call supplies the emitter state.
      en = new Func<object, object, object>(me);
      eo = fval(mf);
      emitExpr221 = fval(emitExpr);
      emitList222 = fval(emitList);
      map223 = fval(McdRun.values.map);
      emitIfThen224 = fval(emitIfThen);
      ep = fval(mk);
      eq = fval(mu);
      er = fval(mv);

      // Entry points: text shown in a format.
      mcshowOutput243 = fval(mcshowOutput);
      // Each show field fixes the format and leaves a function of the text alone; mcshowOutput243
      // must be set just above.
      mcshowRL = ((Function)mcshowOutput243).Call_1<object, object>(RL.singleton);
      mcshowMuPad = ((Function)mcshowOutput243).Call_1<object, object>(MuPad.singleton);
      mcshowXML = ((Function)mcshowOutput243).Call_1<object, object>(XML.singleton);
      showOutput245 = fval(showOutput);
      showRL = ((Function)showOutput245).Call_1<object, object>(RL.singleton);
      showMuPad = ((Function)showOutput245).Call_1<object, object>(MuPad.singleton);
      showXML = ((Function)showOutput245).Call_1<object, object>(XML.singleton);
    }
  }
}
