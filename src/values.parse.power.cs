/*
 * Builds delimiter-separated lists with parser combinators and supplies the binding-power tables
 * for token tags. In pDelimited a parser result flows into continuation r, and gz either continues
 * past a delimiter through q or finishes with the accumulated items reversed. ha's env has the
 * same layout as the closure gz builds, and it restarts pDelimited with the item added to the
 * accumulator. lbp and rbp map a token tag to a left or right binding power, and for some tags the
 * context's tag changes the result. parse reads one token through getToken and passes the context
 * and argument on to continuation u.
 */
using Mpl;
using Mpl.Run;
namespace ZalveVik {
public partial class values
  {
    /// <summary>
    /// Only tokens with tag 1 are treated as Id and yield a name from anonymous_procname. Every
    /// other tag gives null, so callers must check for null.
    /// </summary>
    static public object anonymous_procname_tok(object context, object token)
    {
      switch (((Mpl.Run.Tag)token).m_tag)
      {
        case 1:
        {
          // The cast is safe only because tag 1 is matched just above.
          Id id = (Id)token;
          return anonymous_procname(id.Field1);
        }

        default:
          return null;
      }
    }
    /// <summary>
    /// Runs parser once, then passes its result to r with env [parser, accumulator, delimiter]. The
    /// same three values are threaded through gz and ha, so this order must not change.
    /// </summary>
    static public object pDelimited(object parser, object accumulator, object delimiter)
    {
      object[] env = new object[] {parser, accumulator, delimiter};
      return pBind(parser, new Mpl.Run.Fn_clo<object[]>(ZalveVik.values.r, env, 2));
    }
    /// <summary>
    /// Runs after one item has been parsed, with env = [parser, accumulator, delimiter]. The
    /// alternative that parses the delimiter comes first. If it fails, the list ends and the item,
    /// joined to the accumulator, is returned reversed.
    /// </summary>
    static public object gz(object[] env, object item)
    {
      // The layout [item, parser, accumulator, delimiter] is the one ha reads with env[0] through
      // env[3].
      object[] closure = new object[] {item, env[0], env[1], env[2]};
      // The accumulator is built newest-first, so reversing restores source order. After items a,
      // b, c the accumulator holds c, b, a and the result is a, b, c.
      return pAlt(pBind(env[2], new Mpl.Run.Fn_clo<object[]>(ZalveVik.values.q, closure, 2)), pempty(((Mpl.Run.Function)McdRun.values.reverse).Call_1<object,object>(new Mpl.__ne7ac0786668e0ff0f02b62bd(item, env[1]))));
    }
    /// <summary>
    /// Ignores the parsed delimiter and recurses. The new accumulator is env[0] (the item) joined
    /// to env[2] (the old accumulator), while parser and delimiter stay the same.
    /// </summary>
    static public object ha(object[] env, object ignored)
    {
      return pDelimited(env[1], new Mpl.__ne7ac0786668e0ff0f02b62bd(env[0], env[2]), env[3]);
    }
    /// <summary>
    /// 0 is the rbp for every tag not listed in rbp, and for the context-dependent tags under
    /// context tags 0, 2 and 3.
    /// </summary>
    static public object default_rbp(object context)
    {
      return 0;
    }
    /// <summary>
    /// Returns the right binding power for the token tag. Most tags have rbp one above their lbp,
    /// which by the rule noted on tag 99 makes them group to the left. Tags 214, 99 and 129 have
    /// rbp equal to lbp.
    /// </summary>
    static public object rbp(object context, object token)
    {
      switch (((Mpl.Run.Tag)token).m_tag)
      {
        // Same as the lbp of 180, so tag 214 groups to the right like tag 99.
        case 214:
        {
          return 180;
        }

        case 99:
        {
          // Equal to its lbp, as for tag 214, so a^b^c groups as a^(b^c).
          return 140;
        }

        case 106:
        {
          // Under context tags 0, 2 and 3, tag 106 falls to the default rbp of 0 and its lbp
          // becomes 1000. Tags 105, 104, 108, 102, 107 and 103 use the same pattern.
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 141;
        }

        case 98:
        {
          return 111;
        }

        case 105:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 111;
        }

        case 97:
        {
          return 111;
        }

        case 104:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 111;
        }

        case 108:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 109;
        }

        case 100:
        {
          return 105;
        }

        case 107:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 105;
        }

        case 95:
        {
          return 101;
        }

        case 102:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 101;
        }

        case 96:
        {
          return 101;
        }

        case 103:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return default_rbp(context);
            }

            default:
              break;
          }

          return 101;
        }

        case 201:
        {
          return 99;
        }

        case 202:
        {
          return 99;
        }

        case 206:
        {
          return 97;
        }

        case 127:
        {
          return 95;
        }

        case 128:
        {
          return 93;
        }

        case 126:
        {
          return 91;
        }

        case 16:
        {
          return 86;
        }

        // Tags 109 to 120 and 125 share lbp 80 and rbp 81, so they form one left-grouping level.
        case 109:
        {
          return 81;
        }

        case 115:
        {
          return 81;
        }

        case 110:
        {
          return 81;
        }

        case 116:
        {
          return 81;
        }

        case 111:
        {
          return 81;
        }

        case 117:
        {
          return 81;
        }

        case 112:
        {
          return 81;
        }

        case 118:
        {
          return 81;
        }

        case 113:
        {
          return 81;
        }

        case 119:
        {
          return 81;
        }

        case 114:
        {
          return 81;
        }

        case 120:
        {
          return 81;
        }

        case 125:
        {
          return 81;
        }

        // Unlike the rest of the level-80 group, rbp equals lbp here, so tag 129 groups to the
        // right.
        case 129:
        {
          return 80;
        }

        case 203:
        {
          return 69;
        }

        // Tag 124 has no lbp entry, so its lbp is always the default 1000. Only its rbp depends on
        // context: 69 under context tags 0, 2 and 3, and 101 otherwise.
        case 124:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              return 69;
            }

            default:
              break;
          }

          return 101;
        }

        case 121:
        {
          return 65;
        }

        case 123:
        {
          return 63;
        }

        case 122:
        {
          return 61;
        }

        case 208:
        {
          return 61;
        }

        case 210:
        {
          return 51;
        }

        case 212:
        {
          return 41;
        }

        case 176:
        {
          return 31;
        }
      }

      // Any tag not listed, such as 177 or 178, gets rbp 0.
      return default_rbp(context);
    }
    /// <summary>
    /// 1000 is above every rbp in the table, whose largest value is 180. An unlisted token
    /// therefore binds tighter than any operator.
    /// </summary>
    static public object default_lbp(object context)
    {
      return 1000;
    }
    /// <summary>
    /// Returns the left binding power for the token tag. Higher values bind tighter, from 180 for
    /// tag 214 down to 0.
    /// </summary>
    static public object lbp(object context, object token)
    {
      switch (((Mpl.Run.Tag)token).m_tag)
      {
        case 214:
        {
          return 180;
        }

        // Tags 177 and 178 have lbp 160 but no rbp entry, so their rbp is the default 0.
        case 177:
        {
          return 160;
        }

        case 178:
        {
          return 160;
        }

        case 99:
        {
          return 140;
        }

        // Here the switch breaks for context tags 0, 2 and 3 and falls to default_lbp (1000). Any
        // other context returns the operator value 140.
        case 106:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 140;
          }

          return default_lbp(context);
        }

        case 98:
        {
          return 110;
        }

        case 105:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 110;
          }

          return default_lbp(context);
        }

        case 97:
        {
          return 110;
        }

        case 104:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 110;
          }

          return default_lbp(context);
        }

        case 108:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 108;
          }

          return default_lbp(context);
        }

        case 95:
        {
          return 100;
        }

        case 102:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 100;
          }

          return default_lbp(context);
        }

        case 96:
        {
          return 100;
        }

        case 103:
        {
          switch (((Mpl.Run.Tag)context).m_tag)
          {
            case 0:
            case 2:
            case 3:
            {
              break;
            }

            default:
              return 100;
          }

          return default_lbp(context);
        }

        case 201:
        {
          return 98;
        }

        case 202:
        {
          return 98;
        }

        case 206:
        {
          return 96;
        }

        case 127:
        {
          return 94;
        }

        case 128:
        {
          return 92;
        }

        case 126:
        {
          return 90;
        }

        case 16:
        {
          return 85;
        }

        case 109:
        {
          return 80;
        }

        case 115:
        {
          return 80;
        }

        case 110:
        {
          return 80;
        }

        case 116:
        {
          return 80;
        }

        case 111:
        {
          return 80;
        }

        case 117:
        {
          return 80;
        }

        case 112:
        {
          return 80;
        }

        case 118:
        {
          return 80;
        }

        case 113:
        {
          return 80;
        }

        case 119:
        {
          return 80;
        }

        case 114:
        {
          return 80;
        }

        case 120:
        {
          return 80;
        }

        case 125:
        {
          return 80;
        }

        case 129:
        {
          return 80;
        }

        case 203:
        {
          return 68;
        }

        case 121:
        {
          return 64;
        }

        case 123:
        {
          return 62;
        }

        case 122:
        {
          return 60;
        }

        case 208:
        {
          return 60;
        }

        case 210:
        {
          return 50;
        }

        case 212:
        {
          return 40;
        }

        case 176:
        {
          return 30;
        }

        // Tags 172, 168, 170 and 173 have lbp 0, the lowest value in either table and below every
        // listed rbp (the smallest is 31).
        case 172:
        {
          return 0;
        }

        case 168:
        {
          return 0;
        }

        case 170:
        {
          return 0;
        }

        case 173:
        {
          return 0;
        }
      }

      // Unlisted tags get 1000, which matches default_rbp's 0 for the same tags.
      return default_lbp(context);
    }
    /// <summary>
    /// Runs parser, then binds its result to the value that s returns when applied to pempty55 and
    /// value.
    /// </summary>
    static public object pbuild(object parser, object value)
    {
      return pBind(parser, ((Mpl.Run.Function)ZalveVik.values.s).Call_2<object,object,object>(ZalveVik.values.pempty55, value));
    }
    /// <summary>
    /// Reads one token first. The closure env [context, argument] carries both values into u.
    /// </summary>
    static public object parse(object context, object argument)
    {
      object[] env = new object[] {context, argument};
      return pBind(ZalveVik.values.getToken, new Mpl.Run.Fn_clo<object[]>(ZalveVik.values.u, env, 2));
    }
  }
}
