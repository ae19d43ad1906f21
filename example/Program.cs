// The library's caller: settings, a run's session, an OLX user read from the JSON file named as the
// first argument, and the evisos.es settings dialog.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Obsalin;

static class Program
{
    static void Main(string[] args)
    {
        var cfg = new AppSettings();
        var session = new AppSession("olx", "OLX", cfg);

        var user = JsonConvert.DeserializeObject<OlxUser>(File.ReadAllText(args[0])).data;
        Console.WriteLine($"name: {user.name}, phone: {user.phone}, has_phone: {user.has_phone}, images: {user.images.Length}");

        session.SetData(new List<Lead> { new Lead() }, new List<Log>());
        Console.WriteLine($"results: {session.Results.Count}, logs: {session.Logs.Count}, last update: {session.LastUpdate:o}");

        using (var form = new FrmEvisosEsSetting())
            Console.WriteLine($"dialog: {form.ShowDialog()}");
    }
}
