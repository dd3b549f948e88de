// The start: the phone starts the app as Android does, and prints the screen that it shows.
using System;
using ZennoRen.EasyGrader;
using ZennoRen.EasyGrader.Droid;

Phone.Phone.Start(typeof(AndroidServiceBuilder).Assembly);
var app = new App(new AndroidServiceBuilder(Phone.Phone.Context));
foreach (string line in Phone.Phone.Run(app))
{
    Console.WriteLine(line);
}
