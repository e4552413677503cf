using System;
using System.Linq;
using WheelWizard.Resources.Languages;

// dotnet run --project example -- NAME [VALUE...]: prints the phrase NAME filled in with the VALUEs.
if (args.Length == 0) {
    Console.WriteLine(Phrases.Progress_InstallingRR);
    Console.WriteLine(Phrases.Hover_PlayersOnline_1);
    Console.WriteLine(string.Format(Phrases.Progress_ProcessingXofY, 3, 10));
    return 0;
}

var phrase = Phrases.ResourceManager.GetString(args[0], Phrases.Culture);
if (phrase == null) {
    Console.WriteLine($"No phrase is named {args[0]}.");
    return 1;
}
Console.WriteLine(string.Format(phrase, args.Skip(1).ToArray<object>()));
return 0;
