/*
 * Fills a WinForms TreeNodeCollection from a typed DataSet seen through the nested interfaces.
 * Build first clears the collection. It then makes one top-level node per row of the parent table,
 * with the row's Znacznik as text, and adds one child node per row reached through the given
 * relation. Node keys come from TreeNodeName, and nodes flagged Domyslny get image index 1. The
 * result is true when the whole pass completes and false on any exception.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    /// <summary>
    /// Konstruuje strukturę treenode na podstawie struktury DataSetu
    ///    TreeNodeName=idrodzica.0#idmiejscapracy
    ///    znacznik jako Text
    /// </summary>
    public class XKPTreeNodeCollectionBuilder
    {
        public XKPTreeNodeCollectionBuilder()
        {

        }

        #region MiejscaPracy
        /// <summary>
        /// Konstruuje strukturę treenode na podstawie struktury DataSetu
        ///    TreeNodeName=idrodzica.0#idmiejscapracy
        ///    znacznik jako Text
        /// </summary>
        public class MiejscaPracy
        {
            
            public interface IMiejscaPracyDataTable
            {
                DataColumn IdRodzicaColumn { get;}
                DataColumn ZnacznikColumn { get;}
                DataColumn DomyslnyColumn { get; }
                DataRowCollection Rows { get;}
            }
            public interface IMiejscaPracyRow
            {
                short IdRodzica { get;}
                string Znacznik { get;}
                bool Domyslny { get;}
                DataRow[] GetChildRows(DataRelation relation);
            }
            
            public interface IZnacznikiDataTable
            {
                DataColumn IdRodzicaColumn { get;}
                DataColumn IdMPracyColumn { get;}
                DataColumn ZnacznikColumn { get;}
                DataColumn DomyslnyColumn { get; }
            }
            public interface IZnacznikiRow
            {
                short IdRodzica { get;}
                short IdMPracy { get;}
                string Znacznik { get;}
                bool Domyslny { get;}
            }
            
            /// <summary>
            /// Build reads only the parent table and the relation that links each of its rows to
            /// its child rows.
            /// </summary>
            public interface IMiejscaPracyZnacznikiDataSet
            {
                IMiejscaPracyDataTable RefMiejscaPracy { get;}
                DataRelation RelationMiejscaPracyZnaczniki { get;}
            }
            /// <summary>
            /// Build tree structure from the given dataset.
            /// </summary>
            /// <param name="treenodes">tree to build</param>
            /// <param name="dataset">dataset</param>
            public static bool Build(TreeNodeCollection treenodes, IMiejscaPracyZnacznikiDataSet dataset)
            {
                String tnodename = "";
                TreeNode rootnode = null;
                int i = 0;
                try
                {
                    treenodes.Clear();
                    // Every row of Rows is cast to IMiejscaPracyRow, so the concrete row class
                    // must implement that interface. A failed cast throws inside the try block and
                    // Build returns false.
                    foreach (IMiejscaPracyRow row in dataset.RefMiejscaPracy.Rows)
                    {
                        tnodename = TreeNodeName(row.IdRodzica, row.IdRodzica);
                        // Rows with IdRodzica below 50 are appended to the end. The others are
                        // inserted at i, so they come first and keep their own order. For example,
                        // parents 10, 60, 20, 70 give the order 60, 70, 10, 20.
                        if (row.IdRodzica < 50)
                        {
                            rootnode = treenodes.Add(tnodename, row.Znacznik);
                        }
                        else
                        {
                            rootnode = treenodes.Insert(i, tnodename, row.Znacznik);
                            i++;
                        }
                        // Image index 1 marks a default entry, on parent and child nodes alike.
                        // The image of other nodes is left unset.
                        if (row.Domyslny == true)
                        {
                            rootnode.ImageIndex = 1;
                            rootnode.SelectedImageIndex = 1;
                        }
                        // Each child row becomes a node under its parent. Its key is built from
                        // the child's own IdRodzica and IdMPracy.
                        foreach (IZnacznikiRow r in row.GetChildRows(dataset.RelationMiejscaPracyZnaczniki))
                        {
                            tnodename = TreeNodeName(r.IdRodzica, r.IdMPracy);
                            TreeNode tn = rootnode.Nodes.Add(tnodename, r.Znacznik);
                            if (r.Domyslny == true)
                            {
                                tn.ImageIndex = 1;
                                tn.SelectedImageIndex = 1;
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception ends the build with false. Nodes added before the failure stay
                    // in the collection.
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Both parts are formatted with "0#", which gives at least two digits. For example,
            /// TreeNodeName(3, 12) is "03#12".
            /// </summary>
            public static string TreeNodeName(int idrodzica, int idmpracy)
            {
                return idrodzica.ToString("0#") + "#" + idmpracy.ToString("0#");
            }
     
        }
        #endregion
        
    }
}
