// Plays the host's part: reads the library's entry fields and calls them on the command line's text.
//   FORMAT TEXT              MuPad text shown in FORMAT (MuPad, XML or RL)
//   --worksheet FORMAT TEXT  Mathcad text shown in FORMAT
//   --parse TEXT             the tree parsed from MuPad text
using System;
using Mpl.Run;
using ZalveVik;

try
{
    object result;
    if (args.Length == 2 && args[0] == "--parse")
        result = ((Function)values.parseMuPad).Call_1<object, object>(args[1]);
    else if (args.Length == 3 && args[0] == "--worksheet")
        result = ((Function)values.mcshowOutput243).Call_2<object, object, object>(values.findFormat(args[1]), args[2]);
    else if (args.Length == 2)
        result = ((Function)values.showOutput245).Call_2<object, object, object>(values.findFormat(args[0]), args[1]);
    else
    {
        Console.Error.WriteLine("usage: example FORMAT TEXT | --worksheet FORMAT TEXT | --parse TEXT");
        return 2;
    }
    Console.WriteLine(result);
    return 0;
}
catch (AppException e)
{
    Console.WriteLine(e.Message);
    return 1;
}
