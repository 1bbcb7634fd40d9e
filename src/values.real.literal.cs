/*
 * Tests whether an expression is a literal tagged 2, 3 or 4, unwrapping parentheses and accepting
 * an operator literal tagged 100 applied to one such literal; it returns Mpl.True.singleton for
 * yes and null for no.
 */
using System;
using Mpl;
using Mpl.Run;
using ArgList = Mpl.__ne7ac0786668e0ff0f02b62bd;
namespace ZalveVik
{
  public partial class values
  {
    static public Object isRealLit ( Object expr ) {
      switch ( ( ( Mpl . Run . Tag ) expr ) . m_tag ) {
        case 0 : {
          var lit = ( Literal ) expr ;
          switch ( ( ( Mpl . Run . Tag ) lit . Field1 ) . m_tag ) {
            case 2 :
            case 3 :
            case 4 :
              return Mpl . True . singleton ;
            }
          return null ;
          }
        case 2 :
          // Recursion peels any depth of nesting, so ((x)) reaches x after two calls.
          return isRealLit ( ( ( Parens ) expr ) . Field1 ) ;
        case 4 : {
          var app = ( App ) expr ;
          if ( ( ( Mpl . Run . Tag ) app . Field1 ) . m_tag != 0 ) return null ;
          var op = ( Literal ) app . Field1 ;
          if ( ( ( Mpl . Run . Tag ) op . Field1 ) . m_tag != 100 ) return null ;
          var args = ( ArgList ) app . Field2 ;
          // Only a one-element argument list qualifies; an empty list or a second element rejects
          // it.
          if ( args == null || args . Field2 != null ) return null ;
          // Unlike parentheses, the argument is not searched recursively, so a parenthesised
          // argument fails here.
          if ( ( ( Mpl . Run . Tag ) args . Field1 ) . m_tag != 0 ) return null ;
          var arg = ( Literal ) args . Field1 ;
          switch ( ( ( Mpl . Run . Tag ) arg . Field1 ) . m_tag ) {
            case 2 :
            case 3 :
            case 4 :
              return Mpl . True . singleton ;
            }
          return null ;
          }
        default :
          return null ;
        }
      }
    }
  }
