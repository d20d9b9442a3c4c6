// Stand-in for AutoCAD: declares LAYLOCKSEL, fills a drawing, loads LayLockSel.dll and selects all.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

class AcadHost
{
  static void Main(string[] args)
  {
    short value = short.Parse(args[0]);
    Variable sysvar = SystemObjects.Variables["LAYLOCKSEL"] = new Variable { Value = value };
    var db = HostApplicationServices.WorkingDatabase;
    foreach (string layer in args.Skip(2))
    {
      db.ModelSpace.Add(new Entity { Layer = layer });
      db.LayerTableId[layer] = new LayerTableRecord { IsLocked = args[1].Split(',').Contains(layer) };
    }
    DocumentCollection docs = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
    Document first = docs.Open();
    var app = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "LayLockSel.dll").GetTypes().First(t => typeof(IExtensionApplication).IsAssignableFrom(t));
    ((IExtensionApplication)Activator.CreateInstance(app)).Initialize();
    Select("drawing 1", first);
    Select("drawing 2", docs.Open());
    sysvar.Value = (short)(1 - value);
    Select("LAYLOCKSEL " + (1 - value), first);
  }

  static void Select(string title, Document doc)
  {
    Console.WriteLine(title + ": " + string.Join(" ", doc.Editor.SelectAll().Select(e => e.Layer)));
  }
}
