/*
 * Recognizes an application expression whose head is a literal tagged 97 and that takes exactly
 * two arguments, one of them a literal tagged 8. It returns what isRealLit gives for the other
 * argument, and null for any other shape.
 */
namespace ZalveVik
{
    using System;
    using Mpl;
    using Mpl.Run;
    
    
    public 
    partial class values
    {
        
        public static object isImagLit(object expr)
        {
            if (((Mpl.Run.Tag) expr).m_tag != 4)
                return null;
            
            App app = (App) (expr);
            object head = app.Field1;
            if (((Mpl.Run.Tag) head).m_tag != 0)
                return null;
            
            Literal op = (Literal) (head);
            if (((Mpl.Run.Tag) op.Field1).m_tag != 97)
                return null;
            
            object args = app.Field2;
            if (args == null)
                return null;
            
            // Arguments form a chain of cells: Field1 holds an argument and Field2 the next cell,
            // with null ending the chain.
            Mpl.__ne7ac0786668e0ff0f02b62bd firstCell = (Mpl.__ne7ac0786668e0ff0f02b62bd) (args);
            object rest = firstCell.Field2;
            if (rest == null)
                return null;
            
            Mpl.__ne7ac0786668e0ff0f02b62bd secondCell = (Mpl.__ne7ac0786668e0ff0f02b62bd) (rest);
            // A non-null Field2 here means a third argument, so the shape is rejected.
            if (secondCell.Field2 != null)
                return null;
            
            object secondArg = secondCell.Field1;
            // The second argument is tested first, so when both are tag-8 literals, isRealLit
            // receives the first one.
            if (((Mpl.Run.Tag) secondArg).m_tag == 0
                && ((Mpl.Run.Tag) ((Literal) secondArg).Field1).m_tag == 8)
                return isRealLit(firstCell.Field1);
            
            object firstArg = firstCell.Field1;
            if (((Mpl.Run.Tag) firstArg).m_tag == 0
                && ((Mpl.Run.Tag) ((Literal) firstArg).Field1).m_tag == 8)
                return isRealLit(secondCell.Field1);
            
            return null;
        }
    }
}
