// The start: the phone starts the app as Android does and prints the screen that it shows. Then
// it takes one action a line from standard input, as the user's tap, and prints the screen again.
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZennoRen.EasyGrader;
using ZennoRen.EasyGrader.Droid;

Phone.Phone.Start(typeof(AndroidServiceBuilder).Assembly);
var app = new App(new AndroidServiceBuilder(Phone.Phone.Context));
Print(Phone.Phone.Run(app));
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Print(Phone.Phone.Act((Shell)app.MainPage, line));
    }
    catch (Exception e) when (e is ArgumentException || e is FormatException)
    {
        Console.WriteLine(e.Message);
    }
}

static void Print(IEnumerable<string> lines)
{
    foreach (string line in lines)
    {
        Console.WriteLine(line);
    }
}
