// Stand-in for AutoCAD's .NET API: what LayLockSel.dll and AcadHost.exe call.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
  public interface IExtensionApplication { void Initialize(); void Terminate(); }
  public static class SystemObjects { public static Dictionary<string, Variable> Variables = new Dictionary<string, Variable>(); }
  public class VariableChangedEventArgs { public object NewValue; }
  public class Variable
  {
    object value;
    public event EventHandler<VariableChangedEventArgs> Changed;
    public object Value { get { return value; } set { this.value = value; Changed?.Invoke(this, new VariableChangedEventArgs { NewValue = value }); } }
  }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
  public class Document { public EditorInput.Editor Editor = new EditorInput.Editor(); }
  public class DocumentCollectionEventArgs { public Document Document; }
  public class DocumentCollection : List<Document>
  {
    public event EventHandler<DocumentCollectionEventArgs> DocumentCreated;
    public Document Open()
    {
      var doc = new Document();
      Add(doc);
      DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs { Document = doc });
      return doc;
    }
  }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
  public static class Application { public static DocumentCollection DocumentManager = new DocumentCollection(); }
}

namespace Autodesk.AutoCAD.EditorInput
{
  public class SelectionSet : List<Entity> { }
  public class SelectionAddedEventArgs
  {
    public SelectionSet AddedObjects = new SelectionSet();
    public List<Entity> Kept;
    public void Remove(int i) => Kept.Remove(AddedObjects[i]);
  }
  public class Editor
  {
    public event EventHandler<SelectionAddedEventArgs> SelectionAdded;
    public List<Entity> SelectAll()
    {
      var e = new SelectionAddedEventArgs { Kept = new List<Entity>(HostApplicationServices.WorkingDatabase.ModelSpace) };
      e.AddedObjects.AddRange(e.Kept);
      SelectionAdded?.Invoke(this, e);
      return e.Kept;
    }
  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
  public enum OpenMode { ForRead }
  /// <summary>
  /// ObjectId returns the entity itself here, unlike AutoCAD, where it returns an ObjectId handle.
  /// </summary>
  public class Entity { public string Layer; public Entity ObjectId => this; }
  public class LayerTableRecord { public bool IsLocked; }
  public class LayerTable : Dictionary<string, LayerTableRecord> { }
  public class OpenCloseTransaction : IDisposable
  {
    /// <summary>
    /// GetObject returns its argument unchanged in this stub, unlike AutoCAD, which opens the
    /// object the id refers to.
    /// </summary>
    public object GetObject(object id, OpenMode mode) => id;
    public void Commit() { }
    public void Dispose() { }
  }
  public class TransactionManager { public OpenCloseTransaction StartOpenCloseTransaction() => new OpenCloseTransaction(); }
  public class Database
  {
    public List<Entity> ModelSpace = new List<Entity>();
    /// <summary>
    /// This is a dictionary keyed by layer name, unlike AutoCAD, where LayerTableId is the ObjectId
    /// of the layer table.
    /// </summary>
    public LayerTable LayerTableId = new LayerTable();
    public TransactionManager TransactionManager = new TransactionManager();
  }
  public static class HostApplicationServices { public static Database WorkingDatabase = new Database(); }
}
