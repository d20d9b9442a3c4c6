/*
 * Keeps entities on locked layers out of AutoCAD selections while the LAYLOCKSEL system variable
 * is 1. Initialize watches for new documents and activates each open one. Activation subscribes to
 * changes of the variable and, when it is 1, attaches a filter to the editor's SelectionAdded
 * event. A change to the variable attaches or detaches that filter across the open documents.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;

namespace LayerLockSelection
{
  class LayLockSelSysVar : IExtensionApplication
  {
    private DocumentCollection docs = Core.Application.DocumentManager;

    public void Initialize()
    {
      docs.DocumentCreated += onDocumentCreated;
      foreach (Document doc in docs)
      {
        Activate(doc);
      }
    }

    public void Terminate() { }

    private void Activate(Document doc)
    {
      if (doc == null) return;
      Variable sysvar = SystemObjects.Variables["LAYLOCKSEL"];
      sysvar.Changed += onVarChanged;
      // The value is read as a short, and only 1 turns filtering on.
      if ((short)sysvar.Value == 1)
        doc.Editor.SelectionAdded += onSelectionAdded;
    }

    private void onDocumentCreated(object sender, DocumentCollectionEventArgs e)
    {
      Activate(e.Document);
    }

    private void onVarChanged(object sender, VariableChangedEventArgs e)
    {
      foreach (Document doc in docs)
      {
        if (doc == null) return;
        // The event's new value decides whether each document's filter handler is attached or
        // detached.
        if ((short)e.NewValue == 1)
          doc.Editor.SelectionAdded += onSelectionAdded;
        else
          doc.Editor.SelectionAdded -= onSelectionAdded;
      }
    }

    private void onSelectionAdded(object sender, SelectionAddedEventArgs e)
    {
      SelectionSet sel = e.AddedObjects;
      Database db = HostApplicationServices.WorkingDatabase;
      using (OpenCloseTransaction ts = db.TransactionManager.StartOpenCloseTransaction())
      {
        LayerTable lyt = (LayerTable)ts.GetObject(db.LayerTableId, OpenMode.ForRead);
        for (int i = 0; i < sel.Count; i++)
        {
          Entity ent = (Entity)ts.GetObject(sel[i].ObjectId, OpenMode.ForRead);
          // The layer record is found through the layer table by the entity's layer name.
          LayerTableRecord lyr = (LayerTableRecord)ts.GetObject(lyt[ent.Layer], OpenMode.ForRead);
          // Entities on a locked layer are removed, by index, from the selection being added.
          if (lyr.IsLocked) e.Remove(i);
        }
        ts.Commit();
      }
    }
  }
}
