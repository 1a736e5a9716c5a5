// Stands in for the phone: starts the app's launcher activity through the Android stand-in's host
// part on a storage folder (default stubs/sdcard), prints the screen, then takes one command a
// line until input ends and prints the screen after each:
// tap ID, type ID TEXT, item N, hold N (rows count from 0, header first), back, rotate.
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Host.Start(typeof(iscoutfmm2016.MainScoutActivity).Assembly, args.Length > 0 ? args[0] : "stubs/sdcard");
            Print();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                string[] words = line.Split(' ', 3);
                try
                {
                    switch (words[0])
                    {
                        case "tap": Host.Tap(Host.Value("Id", words[1])); break;
                        case "type": Host.Type(Host.Value("Id", words[1]), words.Length > 2 ? words[2] : ""); break;
                        case "item": Host.Item(int.Parse(words[1])); break;
                        case "hold": Host.Hold(int.Parse(words[1])); break;
                        case "back": Host.Back(); break;
                        case "rotate": Host.Rotate(); break;
                        default: throw new ArgumentException("commands: tap ID, type ID TEXT, item N, hold N, back, rotate");
                    }
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
                {
                    Console.WriteLine("? " + e.Message);
                }
                Print();
            }
        }

        private static void Print()
        {
            Console.WriteLine("----");
            Show(Host.Activity.ContentView, "");
            if (Host.Dialog != null)
            {
                Console.WriteLine("dialog:");
                Show(Host.Dialog.ContentView, "  ");
            }
            if (Host.Toast != null)
                Console.WriteLine("toast: " + Host.Toast);
            foreach (var intent in Host.Started)
                Console.WriteLine("browser: " + intent.Data);
        }

        /// <summary>Each shown view's id and text, and a list's rows a line each.</summary>
        private static void Show(View root, string indent)
        {
            foreach (View view in Host.Tree(root, true))
            {
                string id = Host.Name("Id", view.Id);
                if (view is ListView list)
                {
                    Console.WriteLine(indent + "[" + id + "]");
                    int position = 0;
                    foreach (View row in Host.Rows(list))
                        Console.WriteLine(indent + "  " + position++ + ": " + Host.Texts(row));
                }
                else if (Host.Text(view) != null)
                {
                    Console.WriteLine(indent + (id == null ? "" : "[" + id + "] ") + Host.Text(view));
                }
            }
        }
    }
}
