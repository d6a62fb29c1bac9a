// The stand-in phone: reads commands from standard input, prints each page shown.
MauiHost.PhoneHost host = new(Console.In, Console.Out);
host.Run();
