// Stand-in for the ComponentOne C1FlexGrid: an outline node of the grid (a node row: its level, whether it is
// expanded, its parent and children).
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Node
    {
        private int level;
        private bool collapsed;

        internal Node(Row row)
        {
            Row = row;
        }

        public Row Row { get; private set; }

        internal C1FlexGrid Grid => Row.Grid;

        public int Level
        {
            get { return level; }
            set { level = value; Grid?.OutlineChanged(); }
        }

        public bool Expanded
        {
            get { return !collapsed; }
            set { Collapsed = !value; }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed == value) return;
                collapsed = value;
                Grid?.NodeToggled(this);
            }
        }

        internal void SetLevelSilently(int value) => level = value;

        internal void SetCollapsedSilently(bool value) => collapsed = value;

        /// <summary>The value of the node row's tree column.</summary>
        public object Data
        {
            get { return Grid.GetData(Row.Index, Grid.Tree.Column < 0 ? 0 : Grid.Tree.Column); }
            set { Grid.SetData(Row.Index, Grid.Tree.Column < 0 ? 0 : Grid.Tree.Column, value); }
        }

        public string Name
        {
            get { return System.Convert.ToString(Data); }
        }

        public object Key { get; set; }

        /// <summary>Number of child nodes.</summary>
        public int Children => ChildNodes().Count;

        public Node Parent => GetNode(NodeTypeEnum.Parent);

        internal List<Node> ChildNodes()
        {
            var list = new List<Node>();
            var rows = Grid.Rows;
            int childLevel = -1;
            for (int i = Row.Index + 1; i < rows.Count; i++)
            {
                Node n = rows[i].NodeCore;
                if (n == null) continue;
                if (n.level <= level) break;
                if (childLevel < 0 || n.level <= childLevel)
                {
                    childLevel = n.level;
                    list.Add(n);
                }
            }
            return list;
        }

        public Node GetNode(NodeTypeEnum type)
        {
            var rows = Grid.Rows;
            int i = Row.Index;
            switch (type)
            {
                case NodeTypeEnum.Parent:
                    for (int r = i - 1; r >= 0; r--) { Node n = rows[r].NodeCore; if (n != null && n.level < level) return n; }
                    return null;
                case NodeTypeEnum.Root:
                    Node p = this;
                    while (p.Parent != null) p = p.Parent;
                    return p;
                case NodeTypeEnum.FirstChild: { var c = ChildNodes(); return c.Count > 0 ? c[0] : null; }
                case NodeTypeEnum.LastChild: { var c = ChildNodes(); return c.Count > 0 ? c[c.Count - 1] : null; }
                case NodeTypeEnum.NextSibling:
                    for (int r = i + 1; r < rows.Count; r++) { Node n = rows[r].NodeCore; if (n == null) continue; if (n.level < level) return null; if (n.level == level) return n; }
                    return null;
                case NodeTypeEnum.PreviousSibling:
                    for (int r = i - 1; r >= 0; r--) { Node n = rows[r].NodeCore; if (n == null) continue; if (n.level < level) return null; if (n.level == level) return n; }
                    return null;
                case NodeTypeEnum.FirstSibling:
                    { Node n = this, prev; while ((prev = n.GetNode(NodeTypeEnum.PreviousSibling)) != null) n = prev; return n; }
                case NodeTypeEnum.LastSibling:
                    { Node n = this, next; while ((next = n.GetNode(NodeTypeEnum.NextSibling)) != null) n = next; return n; }
            }
            return null;
        }

        public void Select() => Grid.Row = Row.Index;

        public void EnsureVisible()
        {
            for (Node p = Parent; p != null; p = p.Parent) p.Expanded = true;
            Grid.ShowCell(Row.Index, Grid.Col < 0 ? 0 : Grid.Col);
        }
    }
}
